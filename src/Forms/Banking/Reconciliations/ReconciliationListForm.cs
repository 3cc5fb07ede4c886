/*
 * Lists bank reconciliations with account, statement date, statement balance, book balance and
 * difference from BankingService; the difference is shown as returned, not recomputed from the two
 * balances.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Banking.Reconciliations
{
    public class ReconciliationListForm : ListFormBase<BankReconciliation>
    {
        private readonly BankingService _service = new BankingService();

        public ReconciliationListForm() : base("التسويات البنكية", "AccountNumber", "الحساب", "statement_date", "تاريخ الكشف", "$statement_balance", "رصيد الكشف", "$book_balance", "الرصيد الدفتري", "$difference", "الفرق")
        {
        }

        protected override Task<List<BankReconciliation>> LoadRecords() => _service.GetReconciliations();
    }
}
