/*
 * A supplier invoice with total, paid and remaining amounts stored separately. Nothing here keeps
 * the remaining amount equal to total minus paid.
 */
namespace elevator_desktop.Models
{
    public class SupplierInvoice
    {
        public int id { get; set; }
        public string invoice_number { get; set; }
        public string invoice_date { get; set; }
        public decimal total_amount { get; set; }
        public decimal paid_amount { get; set; }
        public decimal remaining_amount { get; set; }
        public string status { get; set; }
        public Supplier supplier { get; set; }
        public string SupplierName => supplier?.name;
    }
}
