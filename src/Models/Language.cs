/*
 * A selectable language with an id, code and display name.
 */
namespace elevator_desktop.Models
{
    public class Language
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
    }
}
