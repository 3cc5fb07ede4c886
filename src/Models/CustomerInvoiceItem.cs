/*
 * One invoice line with the item and unit by id and name, plus quantity, unit price, discount, tax
 * rate, tax amount and line total. All of these are nullable and none is computed here.
 */
namespace elevator_desktop.Models
{
    public class CustomerInvoiceItem
    {
        public int? item_id { get; set; }
        public int? item_unit_id { get; set; }
        public string item_name { get; set; }
        public string unit_name { get; set; }
        public string description { get; set; }
        public decimal? quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? discount_amount { get; set; }
        public decimal? tax_rate { get; set; }
        public decimal? tax_amount { get; set; }
        public decimal? total { get; set; }
    }
}
