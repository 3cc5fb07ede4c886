/*
 * One line of an inventory document with item, unit, quantity, unit cost, total cost and notes.
 * The total cost is stored, not computed.
 */
namespace elevator_desktop.Models
{
    public class InventoryDocumentItem
    {
        public int item_id { get; set; }
        public string item_name { get; set; }
        public string unit_name { get; set; }
        public decimal quantity { get; set; }
        public decimal unit_cost { get; set; }
        public decimal total_cost { get; set; }
        public string notes { get; set; }
    }
}
