/*
 * Lists fiscal years with name, start and end dates and status from AccountingService; opening a
 * row shows a FiscalYearDetailsForm built from that year's id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.FiscalYears
{
    public class FiscalYearListForm : ListFormBase<FiscalYear>
    {
        private readonly AccountingService _accountingService = new AccountingService();

        public FiscalYearListForm() : base("السنوات المالية",
            "name", "الاسم", "start_date", "تاريخ البداية", "end_date", "تاريخ النهاية", "status", "الحالة")
        {
        }

        protected override Task<List<FiscalYear>> LoadRecords() => _accountingService.GetFiscalYears();

        /// <summary>
        /// As in the other accounting lists, only the id is passed and true goes to ShowDetails as
        /// it stands.
        /// </summary>
        protected override void OpenRecord(FiscalYear year) => ShowDetails(new FiscalYearDetailsForm(year.id), true);
    }
}
