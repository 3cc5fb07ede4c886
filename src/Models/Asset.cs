/*
 * A fixed asset with its cost, accumulated depreciation and book value stored as separate
 * decimals. None of them is computed here.
 */
namespace elevator_desktop.Models
{
    public class Asset
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string purchase_date { get; set; }
        public decimal cost { get; set; }
        public decimal accumulated_depreciation { get; set; }
        public decimal book_value { get; set; }
        public AssetCategory category { get; set; }
        /// <summary>
        /// Null when no category is attached.
        /// </summary>
        public string CategoryName => category?.name;
    }
}
