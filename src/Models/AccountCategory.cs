/*
 * Holds an account category's id, name and description as plain properties.
 */
namespace elevator_desktop.Models
{
    public class AccountCategory
    {
        public int id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}
