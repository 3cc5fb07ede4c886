/*
 * The subclass supplies the fetch for a fiscal year and the summary text; this class owns the year
 * lookup and the shared account columns. Years load when the form's Load event fires, and the
 * parameterless LoadReport reads the selected year, calls the subclass fetch, sets the summary
 * label and returns the account rows.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.Ledger
{
    /// <summary>
    /// أساس القوائم المالية: اختيار السنة المالية، جدول أرصدة الحسابات، وسطر الإجماليات
    /// </summary>
    public abstract class LedgerReportForm : ReportFormBase
    {
        /// <summary>
        /// Protected so subclasses can call their own statement methods on it.
        /// </summary>
        protected readonly AccountingService _accountingService = new AccountingService();
        private readonly LookUpEdit lueFiscalYears;

        protected LedgerReportForm(string title)
            : base(title, "account_code", "كود الحساب", "account_name", "اسم الحساب", "TypeName", "النوع", "$balance", "الرصيد")
        {
            lueFiscalYears = AddLookup("السنة المالية");
            Load += (s, e) => LoadFilters();
        }

        protected abstract Task<LedgerReport> LoadReport(int? fiscalYearId);
        protected abstract string Summary(LedgerReport report);

        private async void LoadFilters()
        {
            try
            {
                var years = await _accountingService.GetFiscalYears();
                lueFiscalYears.Properties.DataSource = years;
                // The first year returned is selected by default; an empty list leaves the lookup
                // blank.
                if (years.Count > 0) lueFiscalYears.EditValue = years[0].id;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل السنوات المالية: " + ex.Message);
            }
        }

        protected override async Task<object> LoadReport()
        {
            // as int? gives null when nothing is selected, so the subclass fetch gets no year id.
            var report = await LoadReport(lueFiscalYears.EditValue as int?);
            // A null report leaves the previous summary text unchanged.
            if (report == null) return null;
            lblSummary.Text = Summary(report);
            return report.accounts;
        }
    }
}
