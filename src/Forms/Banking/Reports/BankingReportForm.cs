/*
 * Builds the banking report for a date range: two date editors set the range, and LoadReport
 * passes it to BankingService and returns the result as grid rows with opening, deposit,
 * withdrawal and closing columns per account.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Banking.Reports
{
    public class BankingReportForm : ReportFormBase
    {
        private readonly BankingService _bankingService = new BankingService();
        private readonly DateEdit deFrom, deTo;

        public BankingReportForm() : base("تقارير البنوك",
            "bank_name", "البنك", "account_number", "رقم الحساب", "$opening_balance", "الرصيد الافتتاحي",
            "$deposits", "الإيداعات", "$withdrawals", "المسحوبات", "$closing_balance", "الرصيد الختامي")
        {
            // Defaults run from January 1 of the current year to today.
            deFrom = AddDate(new DateTime(DateTime.Today.Year, 1, 1));
            deTo = AddDate(DateTime.Today);
        }

        protected override async Task<object> LoadReport() => await _bankingService.GetBankingReport(deFrom.DateTime, deTo.DateTime);
    }
}
