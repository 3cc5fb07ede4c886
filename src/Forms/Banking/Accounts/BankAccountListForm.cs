/*
 * Lists bank accounts with bank, number, IBAN, currency, opening balance and current balance from
 * BankingService; both balances are shown as the service returns them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Banking.Accounts
{
    public class BankAccountListForm : ListFormBase<BankAccount>
    {
        private readonly BankingService _service = new BankingService();

        public BankAccountListForm() : base("الحسابات البنكية", "BankName", "البنك", "account_number", "رقم الحساب", "iban", "IBAN", "currency", "العملة", "$opening_balance", "الرصيد الافتتاحي", "$balance", "الرصيد")
        {
        }

        protected override Task<List<BankAccount>> LoadRecords() => _service.GetBankAccounts();
    }
}
