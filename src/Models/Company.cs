/*
 * A company's identity data: name, tax number, commercial register, contact details and a logo
 * value kept as a string.
 */
namespace elevator_desktop.Models
{
    public class Company
    {
        public int id { get; set; }
        public string name { get; set; }
        public string tax_number { get; set; }
        public string commercial_register { get; set; }
        public string address { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string logo { get; set; }
    }
}
