/*
 * The totals per account class and the net income are stored as sent. Nothing here sums the
 * account balances or checks the totals against them.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    /// <summary>
    /// قائمة مالية: أرصدة الحسابات حسب نوعها مع إجمالياتها
    /// </summary>
    public class LedgerReport
    {
        public List<LedgerBalance> accounts { get; set; }
        public decimal total_assets { get; set; }
        public decimal total_liabilities { get; set; }
        public decimal total_equity { get; set; }
        public decimal total_revenues { get; set; }
        public decimal total_expenses { get; set; }
        public decimal net_income { get; set; }
    }
}
