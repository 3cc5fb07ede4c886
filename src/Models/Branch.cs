namespace elevator_desktop.Models
{
    public class Branch
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
