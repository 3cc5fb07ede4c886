/*
 * A cost center type with an Arabic name and a second name.
 */
namespace elevator_desktop.Models
{
    public class CostCenterType
    {
        public int id { get; set; }
        public string name_ar { get; set; }
        public string name { get; set; }
    }
}
