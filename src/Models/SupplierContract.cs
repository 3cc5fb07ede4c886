/*
 * A contract with one supplier, with a number, title, start and end dates as strings, a value and
 * a status. SupplierName is null when there is no supplier.
 */
namespace elevator_desktop.Models
{
    public class SupplierContract
    {
        public int id { get; set; }
        public string contract_number { get; set; }
        public string title { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public decimal value { get; set; }
        public string status { get; set; }
        public Supplier supplier { get; set; }
        public string SupplierName => supplier?.name;
    }
}
