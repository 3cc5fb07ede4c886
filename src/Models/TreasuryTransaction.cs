/*
 * One treasury ledger row with the transaction type and id, the amount, and the balance before and
 * after it, all as supplied values.
 */
namespace elevator_desktop.Models
{
    public class TreasuryTransaction
    {
        public string created_at { get; set; }
        public string transaction_type { get; set; }
        public int transaction_id { get; set; }
        public decimal amount { get; set; }
        public decimal balance_before { get; set; }
        public decimal balance_after { get; set; }
        public string description { get; set; }
    }
}
