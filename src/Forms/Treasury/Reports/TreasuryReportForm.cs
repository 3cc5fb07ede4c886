/*
 * Shows one treasury's transactions between two dates along with its opening and closing balances.
 * The treasury lookup is filled when the form loads. LoadReport requires a chosen treasury,
 * fetches the report, writes the balances into the summary label, and returns the transaction
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Reports
{
    public class TreasuryReportForm : ReportFormBase
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();
        private readonly LookUpEdit lueTreasury;
        private readonly DateEdit deFrom, deTo;

        public TreasuryReportForm() : base("تقارير الخزينة",
            "created_at", "التاريخ", "transaction_type", "نوع العملية", "$amount", "المبلغ", "$balance_before", "الرصيد قبل", "$balance_after", "الرصيد بعد", "description", "الوصف")
        {
            lueTreasury = AddLookup("اختر الخزينة");
            deFrom = AddDate(new DateTime(DateTime.Today.Year, 1, 1));
            deTo = AddDate(DateTime.Today);
            Load += async (s, e) => lueTreasury.Properties.DataSource = await _treasuryService.GetTreasuries();
        }

        protected override async Task<object> LoadReport()
        {
            // A null or non-int selection shows a warning and returns null without calling the
            // service.
            if (!(lueTreasury.EditValue is int treasuryId))
            {
                XtraMessageBox.Show("يرجى اختيار الخزينة", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            var report = await _treasuryService.GetTreasuryReport(treasuryId, deFrom.DateTime, deTo.DateTime);
            if (report == null) return null;
            // The n2 format gives two decimals with group separators; for example, 1234.5 becomes
            // 1,234.50 under an English-style culture. Convert.ToDecimal accepts whatever numeric
            // type the report holds.
            lblSummary.Text = string.Format("الرصيد الافتتاحي: {0:n2} | الرصيد الختامي: {1:n2}",
                Convert.ToDecimal(report["opening_balance"]), Convert.ToDecimal(report["closing_balance"]));
            // The transactions entry is converted into typed TreasuryTransaction rows, which
            // become the report's result.
            return new JavaScriptSerializer().ConvertToType<List<TreasuryTransaction>>(report["transactions"]);
        }
    }
}
