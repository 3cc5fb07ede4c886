/*
 * A check drawn on a bank account, with a beneficiary, an amount, a due date kept as a string, and
 * a status.
 */
namespace elevator_desktop.Models
{
    public class BankCheck
    {
        public int id { get; set; }
        public string check_number { get; set; }
        public string beneficiary { get; set; }
        public decimal amount { get; set; }
        public string due_date { get; set; }
        public string status { get; set; }
        public BankAccount bank_account { get; set; }
        /// <summary>
        /// Null when no bank account is attached.
        /// </summary>
        public string AccountNumber => bank_account?.account_number;
    }
}
