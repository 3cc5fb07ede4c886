/*
 * One supplier row in a purchasing report, with its order count and order total.
 */
namespace elevator_desktop.Models
{
    public class PurchasingReportLine
    {
        public string supplier_name { get; set; }
        public int orders_count { get; set; }
        public decimal orders_total { get; set; }
    }
}
