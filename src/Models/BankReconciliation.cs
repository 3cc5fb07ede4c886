/*
 * Compares a statement balance with the book balance of one bank account. The difference is a
 * stored value and is not computed here.
 */
namespace elevator_desktop.Models
{
    public class BankReconciliation
    {
        public int id { get; set; }
        public string statement_date { get; set; }
        public decimal statement_balance { get; set; }
        public decimal book_balance { get; set; }
        public decimal difference { get; set; }
        public BankAccount bank_account { get; set; }
        public string AccountNumber => bank_account?.account_number;
    }
}
