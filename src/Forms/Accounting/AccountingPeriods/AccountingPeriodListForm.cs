/*
 * Lists accounting periods with fiscal year, start and end dates and status, loaded through
 * AccountingService; opening a row shows a details form built from that period's id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.AccountingPeriods
{
    public class AccountingPeriodListForm : ListFormBase<AccountingPeriod>
    {
        private readonly AccountingService _accountingService = new AccountingService();

        public AccountingPeriodListForm() : base("الفترات المحاسبية",
            "name", "الاسم", "FiscalYearName", "السنة المالية", "start_date", "تاريخ البداية", "end_date", "تاريخ النهاية", "status", "الحالة")
        {
        }

        protected override Task<List<AccountingPeriod>> LoadRecords() => _accountingService.GetAccountingPeriods();

        /// <summary>
        /// Only the id is handed to the details form, and true is passed to ShowDetails as it
        /// stands.
        /// </summary>
        protected override void OpenRecord(AccountingPeriod period) => ShowDetails(new AccountingPeriodDetailsForm(period.id), true);
    }
}
