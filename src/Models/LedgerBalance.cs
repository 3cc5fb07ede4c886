/*
 * One account balance in a ledger report. TypeName uses the chart-of-accounts type table.
 */
namespace elevator_desktop.Models
{
    public class LedgerBalance
    {
        public string account_code { get; set; }
        public string account_name { get; set; }
        public string type { get; set; }
        public decimal balance { get; set; }
        public string TypeName => ChartOfAccount.TypeNameOf(type);
    }
}
