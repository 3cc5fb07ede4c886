/*
 * One report row per cost center, with revenues, expenses and profit as supplied values.
 */
namespace elevator_desktop.Models
{
    public class CostCenterProfitLoss
    {
        public string cost_center_code { get; set; }
        public string cost_center_name { get; set; }
        public decimal revenues { get; set; }
        public decimal expenses { get; set; }
        public decimal profit { get; set; }
    }
}
