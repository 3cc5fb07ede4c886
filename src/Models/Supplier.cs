/*
 * A supplier's contact person, phone and mobile, email, address and city, tax and commercial
 * register numbers, status and notes.
 */
namespace elevator_desktop.Models
{
    public class Supplier
    {
        public int id { get; set; }
        public string name { get; set; }
        public string contact_person { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string mobile { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string tax_number { get; set; }
        public string commercial_register { get; set; }
        public string status { get; set; }
        public string notes { get; set; }
    }
}
