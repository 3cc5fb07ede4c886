using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterProfitLossReportForm : BaseXtraForm
    {
        private readonly CostCenterService _costCenterService = new CostCenterService();
        private readonly GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new GridView();
        private readonly DateEdit deFrom = new DateEdit { Dock = DockStyle.Right, Width = 150 };
        private readonly DateEdit deTo = new DateEdit { Dock = DockStyle.Right, Width = 150 };
        private readonly SimpleButton btnShow = new SimpleButton { Text = "عرض التقرير", Dock = DockStyle.Left, Width = 150 };

        public CostCenterProfitLossReportForm()
        {
            Text = "تقرير الربح والخسارة لمراكز التكلفة";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            deFrom.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            deTo.DateTime = DateTime.Today;
            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.Columns.AddVisible("cost_center_code", "الكود");
            gridView1.Columns.AddVisible("cost_center_name", "مركز التكلفة");
            foreach (var (field, caption) in new[] { ("revenues", "الإيرادات"), ("expenses", "المصروفات"), ("profit", "الربح / الخسارة") })
                gridView1.Columns.AddVisible(field, caption).DisplayFormat.FormatString = "n2";
            var filters = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            filters.Controls.AddRange(new Control[] { deTo, deFrom, btnShow });
            Controls.Add(gridControl1);
            Controls.Add(filters);
            btnShow.Click += async (s, e) =>
            {
                try
                {
                    gridControl1.DataSource = await _costCenterService.GetProfitLossReport(deFrom.DateTime, deTo.DateTime);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("خطأ في تحميل التقرير: " + ex.Message);
                }
            };
        }
    }
}
