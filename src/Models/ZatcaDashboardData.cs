using System.Collections.Generic;

namespace elevator_desktop.Models
{
    /// <summary>
    /// Holds dashboard figures: invoice counts by status plus a list of recent ZATCA operations.
    /// </summary>
    public class ZatcaDashboardData
    {
        public int total_invoices { get; set; }
        public int reported_invoices { get; set; }
        public int cleared_invoices { get; set; }
        public int failed_invoices { get; set; }
        public List<ZatcaOperation> recent_operations { get; set; }
    }
}
