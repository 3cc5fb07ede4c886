using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Reports
{
    public class TreasuryReportForm : BaseXtraForm
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();
        private readonly GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new GridView();
        private readonly LookUpEdit lueTreasury = new LookUpEdit { Dock = DockStyle.Right, Width = 220 };
        private readonly DateEdit deFrom = new DateEdit { Dock = DockStyle.Right, Width = 150 };
        private readonly DateEdit deTo = new DateEdit { Dock = DockStyle.Right, Width = 150 };
        private readonly SimpleButton btnShow = new SimpleButton { Text = "عرض التقرير", Dock = DockStyle.Left, Width = 150 };
        private readonly LabelControl lblSummary = new LabelControl { Dock = DockStyle.Bottom, Padding = new Padding(10) };

        public TreasuryReportForm()
        {
            Text = "تقارير الخزينة";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            deFrom.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            deTo.DateTime = DateTime.Today;
            lueTreasury.Properties.DisplayMember = "name";
            lueTreasury.Properties.ValueMember = "id";
            lueTreasury.Properties.NullText = "اختر الخزينة";
            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.Columns.AddVisible("created_at", "التاريخ");
            gridView1.Columns.AddVisible("transaction_type", "نوع العملية");
            foreach (var (field, caption) in new[] { ("amount", "المبلغ"), ("balance_before", "الرصيد قبل"), ("balance_after", "الرصيد بعد") })
                gridView1.Columns.AddVisible(field, caption).DisplayFormat.FormatString = "n2";
            gridView1.Columns.AddVisible("description", "الوصف");
            var filters = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            filters.Controls.AddRange(new Control[] { deTo, deFrom, lueTreasury, btnShow });
            Controls.Add(gridControl1);
            Controls.Add(filters);
            Controls.Add(lblSummary);
            btnShow.Click += (s, e) => LoadReport();
            Load += async (s, e) => lueTreasury.Properties.DataSource = await _treasuryService.GetTreasuries();
        }

        private async void LoadReport()
        {
            if (!(lueTreasury.EditValue is int treasuryId))
            {
                XtraMessageBox.Show("يرجى اختيار الخزينة", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                var report = await _treasuryService.GetTreasuryReport(treasuryId, deFrom.DateTime, deTo.DateTime);
                if (report == null) return;
                var serializer = new JavaScriptSerializer();
                gridControl1.DataSource = serializer.ConvertToType<List<TreasuryTransaction>>(report["transactions"]);
                lblSummary.Text = string.Format("الرصيد الافتتاحي: {0:n2} | الرصيد الختامي: {1:n2}",
                    Convert.ToDecimal(report["opening_balance"]), Convert.ToDecimal(report["closing_balance"]));
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل التقرير: " + ex.Message);
            }
        }
    }
}
