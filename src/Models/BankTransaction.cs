/*
 * One bank account movement with a date, amount, reference and description.
 */
namespace elevator_desktop.Models
{
    public class BankTransaction
    {
        public int id { get; set; }
        public string transaction_date { get; set; }
        public decimal amount { get; set; }
        public string reference { get; set; }
        public string description { get; set; }
        public BankAccount bank_account { get; set; }
        /// <summary>
        /// Yields null rather than throwing when bank_account is missing.
        /// </summary>
        public string AccountNumber => bank_account?.account_number;
    }
}
