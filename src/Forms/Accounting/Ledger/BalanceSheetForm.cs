/*
 * Balance sheet screen: LedgerReportForm supplies the fiscal year picker and account grid, and
 * this class only picks the service call and the summary line.
 */
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Forms.Accounting.Ledger
{
    public class BalanceSheetForm : LedgerReportForm
    {
        public BalanceSheetForm() : base("الميزانية العمومية") { }

        protected override Task<LedgerReport> LoadReport(int? fiscalYearId) => _accountingService.GetBalanceSheet(fiscalYearId);

        /// <summary>
        /// n2 prints two decimals with group separators, e.g. 1234.5 shows as 1,234.50 under an
        /// English-style culture.
        /// </summary>
        protected override string Summary(LedgerReport r) =>
            string.Format("إجمالي الأصول: {0:n2} | إجمالي الخصوم: {1:n2} | إجمالي حقوق الملكية: {2:n2}", r.total_assets, r.total_liabilities, r.total_equity);
    }
}
