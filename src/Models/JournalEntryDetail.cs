/*
 * One journal line with an account, an optional cost center, a description, and debit and credit
 * amounts.
 */
namespace elevator_desktop.Models
{
    public class JournalEntryDetail
    {
        public ChartOfAccount account { get; set; }
        public CostCenter cost_center { get; set; }
        public string description { get; set; }
        public decimal debit_amount { get; set; }
        public decimal credit_amount { get; set; }
    }
}
