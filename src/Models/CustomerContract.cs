namespace elevator_desktop.Models
{
    public class CustomerContract
    {
        public int id { get; set; }
        public int? customer_id { get; set; }
        public string contract_number { get; set; }
        public string title { get; set; }
    }
}
