/*
 * A customer with an optional company id, contact details, a tax number and an address.
 */
namespace elevator_desktop.Models
{
    public class Customer
    {
        public int id { get; set; }
        public string name { get; set; }
        public int? company_id { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string tax_number { get; set; }
        public string address { get; set; }
    }
}
