/*
 * A customer payment with a date, amount and method, linked to a customer and an invoice. The
 * customer name and invoice number are read without throwing when those objects are missing.
 */
namespace elevator_desktop.Models
{
    public class CustomerPayment
    {
        public int id { get; set; }
        public string payment_date { get; set; }
        public decimal amount { get; set; }
        public string method { get; set; }
        public Customer customer { get; set; }
        public CustomerInvoice customer_invoice { get; set; }
        public string CustomerName => customer?.name;
        public string InvoiceNumber => customer_invoice?.invoice_number;
    }
}
