/*
 * An asset category with a code, a depreciation rate and a useful life in years held as a decimal.
 */
namespace elevator_desktop.Models
{
    public class AssetCategory
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public decimal depreciation_rate { get; set; }
        public decimal useful_life_years { get; set; }
    }
}
