/*
 * A unit an item is sold in, with that unit's sale price.
 */
namespace elevator_desktop.Models
{
    public class ItemUnit
    {
        public int unit_id { get; set; }
        public Unit unit { get; set; }
        public decimal sale_price { get; set; }
    }
}
