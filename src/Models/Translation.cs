/*
 * One translated value for a key in a given language.
 */
namespace elevator_desktop.Models
{
    public class Translation
    {
        public string language { get; set; }
        public string key { get; set; }
        public string value { get; set; }
    }
}
