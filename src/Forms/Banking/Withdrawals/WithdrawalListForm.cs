/*
 * Lists bank withdrawals as BankTransaction rows with account, date, amount, reference and
 * description, fetched by BankingService.GetWithdrawals.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Banking.Withdrawals
{
    public class WithdrawalListForm : ListFormBase<BankTransaction>
    {
        private readonly BankingService _service = new BankingService();

        public WithdrawalListForm() : base("عمليات السحب", "AccountNumber", "الحساب", "transaction_date", "التاريخ", "$amount", "المبلغ", "reference", "المرجع", "description", "الوصف")
        {
        }

        protected override Task<List<BankTransaction>> LoadRecords() => _service.GetWithdrawals();
    }
}
