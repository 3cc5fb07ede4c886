/*
 * An item category with only an id and a name.
 */
namespace elevator_desktop.Models
{
    public class ItemCategory
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
