/*
 * A bank account with its IBAN, currency, opening and current balances, and the bank it belongs
 * to.
 */
namespace elevator_desktop.Models
{
    public class BankAccount
    {
        public int id { get; set; }
        public string account_number { get; set; }
        public string iban { get; set; }
        public string currency { get; set; }
        public decimal opening_balance { get; set; }
        public decimal balance { get; set; }
        public Bank bank { get; set; }
        /// <summary>
        /// Null when bank is missing.
        /// </summary>
        public string BankName => bank?.name;
    }
}
