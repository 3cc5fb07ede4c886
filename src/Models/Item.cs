/*
 * A stock item with a code, sale price, primary unit, category, and the list of units it is sold
 * in.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class Item
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public bool is_active { get; set; }
        public decimal? sale_price { get; set; }
        public int? primary_unit_id { get; set; }
        public Unit primary_unit { get; set; }
        public ItemCategory category { get; set; }
        public List<ItemUnit> units { get; set; }
        public string CategoryName => category?.name;
        public string UnitName => primary_unit?.name;
        /// <summary>
        /// Maps is_active to one of two fixed Arabic labels. CategoryName and UnitName are null
        /// when those objects are missing.
        /// </summary>
        public string StatusName => is_active ? "نشط" : "غير نشط";
    }
}
