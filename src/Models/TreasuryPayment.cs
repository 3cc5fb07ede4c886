/*
 * A treasury payment to a beneficiary, booked against a chart account, with a date, amount, method
 * and description. The name helpers are null when the treasury or account is missing.
 */
namespace elevator_desktop.Models
{
    public class TreasuryPayment
    {
        public int id { get; set; }
        public string payment_date { get; set; }
        public decimal amount { get; set; }
        public string method { get; set; }
        public string beneficiary { get; set; }
        public string description { get; set; }
        public Treasury treasury { get; set; }
        public ChartOfAccount account { get; set; }
        public string TreasuryName => treasury?.name;
        public string AccountName => account?.name;
    }
}
