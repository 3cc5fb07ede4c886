using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.Ledger
{
    /// <summary>
    /// أساس القوائم المالية: اختيار السنة المالية، جدول أرصدة الحسابات، وسطر الإجماليات
    /// </summary>
    public abstract class LedgerReportForm : BaseXtraForm
    {
        protected readonly AccountingService _accountingService = new AccountingService();
        private readonly GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new GridView();
        private readonly LookUpEdit lueFiscalYears = new LookUpEdit { Dock = DockStyle.Right, Width = 250 };
        private readonly SimpleButton btnShow = new SimpleButton { Text = "عرض", Dock = DockStyle.Left, Width = 150 };
        private readonly LabelControl lblSummary = new LabelControl { Dock = DockStyle.Bottom, Padding = new Padding(10) };

        protected LedgerReportForm(string title)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            lblSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.Columns.AddVisible("account_code", "كود الحساب");
            gridView1.Columns.AddVisible("account_name", "اسم الحساب");
            gridView1.Columns.AddVisible("TypeName", "النوع");
            gridView1.Columns.AddVisible("balance", "الرصيد").DisplayFormat.FormatString = "n2";
            lueFiscalYears.Properties.DisplayMember = "name";
            lueFiscalYears.Properties.ValueMember = "id";
            lueFiscalYears.Properties.NullText = "السنة المالية";
            var filters = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            filters.Controls.Add(lueFiscalYears);
            filters.Controls.Add(btnShow);
            Controls.Add(gridControl1);
            Controls.Add(filters);
            Controls.Add(lblSummary);
            btnShow.Click += (s, e) => LoadData();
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
                if (years.Count > 0) lueFiscalYears.EditValue = years[0].id;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل السنوات المالية: " + ex.Message);
            }
        }

        private async void LoadData()
        {
            try
            {
                var report = await LoadReport(lueFiscalYears.EditValue as int?);
                if (report == null) return;
                gridControl1.DataSource = report.accounts;
                lblSummary.Text = Summary(report);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل التقرير: " + ex.Message);
            }
        }
    }
}
