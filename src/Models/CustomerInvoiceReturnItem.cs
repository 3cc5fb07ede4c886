/*
 * One returned line with an item, quantity, unit price and total, all supplied rather than
 * computed.
 */
namespace elevator_desktop.Models
{
    public class CustomerInvoiceReturnItem
    {
        public int? item_id { get; set; }
        public string item_name { get; set; }
        public decimal quantity { get; set; }
        public decimal unit_price { get; set; }
        public decimal total { get; set; }
    }
}
