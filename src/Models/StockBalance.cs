/*
 * The current stock of one item: quantity, primary unit, unit cost and total value, as supplied.
 */
namespace elevator_desktop.Models
{
    public class StockBalance
    {
        public int item_id { get; set; }
        public string name { get; set; }
        public decimal current_quantity { get; set; }
        public string primary_unit_name { get; set; }
        public decimal unit_cost { get; set; }
        public decimal total_value { get; set; }
    }
}
