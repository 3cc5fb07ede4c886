/*
 * A cost center category with an Arabic name and a second name.
 */
namespace elevator_desktop.Models
{
    public class CostCenterCategory
    {
        public int id { get; set; }
        public string name_ar { get; set; }
        public string name { get; set; }
    }
}
