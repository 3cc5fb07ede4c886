/*
 * A payment to a supplier, optionally against one invoice. The name and number helpers return null
 * when those objects are missing.
 */
namespace elevator_desktop.Models
{
    public class SupplierPayment
    {
        public int id { get; set; }
        public string payment_date { get; set; }
        public decimal amount { get; set; }
        public string method { get; set; }
        public Supplier supplier { get; set; }
        public SupplierInvoice supplier_invoice { get; set; }
        public string SupplierName => supplier?.name;
        public string InvoiceNumber => supplier_invoice?.invoice_number;
    }
}
