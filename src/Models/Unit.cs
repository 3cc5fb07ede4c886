/*
 * A unit record from the inventory units list, with a name, a code, a description and an active
 * flag.
 */
namespace elevator_desktop.Models
{
    public class Unit
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string description { get; set; }
        public bool is_active { get; set; }
    }
}
