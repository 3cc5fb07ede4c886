/*
 * One row of a banking report: an account's opening balance, deposits, withdrawals and closing
 * balance, all supplied as data.
 */
namespace elevator_desktop.Models
{
    public class BankingReportLine
    {
        public string account_number { get; set; }
        public string bank_name { get; set; }
        public decimal opening_balance { get; set; }
        public decimal deposits { get; set; }
        public decimal withdrawals { get; set; }
        public decimal closing_balance { get; set; }
    }
}
