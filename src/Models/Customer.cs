namespace elevator_desktop.Models
{
    public class Customer
    {
        public int id { get; set; }
        public string name { get; set; }
        public int? company_id { get; set; }
    }
}
