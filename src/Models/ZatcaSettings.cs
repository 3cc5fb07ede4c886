/*
 * Seller name, VAT number and address. ZatcaService.SaveSettings updates by id when a record
 * exists.
 */
namespace elevator_desktop.Models
{
    public class ZatcaSettings
    {
        public int id { get; set; }
        public string seller_name { get; set; }
        public string vat_number { get; set; }
        public string address { get; set; }
    }
}
