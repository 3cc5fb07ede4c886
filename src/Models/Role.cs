namespace elevator_desktop.Models
{
    public class Role
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
