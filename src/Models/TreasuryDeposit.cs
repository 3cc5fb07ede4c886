/*
 * A deposit into a treasury against a chart account, with a reference, date, amount, description
 * and status. The name helpers are null when the treasury or account is missing.
 */
namespace elevator_desktop.Models
{
    public class TreasuryDeposit
    {
        public int id { get; set; }
        public string reference_number { get; set; }
        public string deposit_date { get; set; }
        public decimal amount { get; set; }
        public string description { get; set; }
        public string status { get; set; }
        public string created_at { get; set; }
        public Treasury treasury { get; set; }
        public ChartOfAccount account { get; set; }
        public string TreasuryName => treasury?.name;
        public string AccountName => account?.name;
    }
}
