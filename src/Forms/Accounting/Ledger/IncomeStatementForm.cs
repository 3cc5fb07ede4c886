/*
 * Income statement screen on LedgerReportForm: it fetches the statement for the chosen fiscal year
 * and sums up revenues, expenses and net income in one line.
 */
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Forms.Accounting.Ledger
{
    public class IncomeStatementForm : LedgerReportForm
    {
        public IncomeStatementForm() : base("قائمة الدخل") { }

        protected override Task<LedgerReport> LoadReport(int? fiscalYearId) => _accountingService.GetIncomeStatement(fiscalYearId);

        /// <summary>
        /// Net income is read from the report as sent, not computed from the two totals here.
        /// </summary>
        protected override string Summary(LedgerReport r) =>
            string.Format("إجمالي الإيرادات: {0:n2} | إجمالي المصروفات: {1:n2} | صافي الدخل: {2:n2}", r.total_revenues, r.total_expenses, r.net_income);
    }
}
