/*
 * One requested line with an item, a unit, its own cost center, a quantity and an optional
 * estimated unit price.
 */
namespace elevator_desktop.Models
{
    public class PurchaseRequisitionItem
    {
        public Item item { get; set; }
        public Unit unit { get; set; }
        public CostCenter cost_center { get; set; }
        public decimal quantity { get; set; }
        public decimal? estimated_unit_price { get; set; }
    }
}
