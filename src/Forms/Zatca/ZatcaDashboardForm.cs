/*
 * Shows a right-to-left e-invoicing dashboard: a top strip of four count labels over a grid of
 * recent ZATCA operations. The constructor only builds the controls. The form's Load event starts
 * LoadData, which awaits ZatcaService.GetDashboard once and fills the labels and the grid from
 * that same result. Nothing refreshes later unless LoadData runs again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Zatca
{
    public class ZatcaDashboardForm : BaseXtraForm
    {
        private readonly ZatcaService _zatcaService = new ZatcaService();
        private readonly LabelControl lblTotal = new LabelControl(), lblReported = new LabelControl(), lblCleared = new LabelControl(), lblFailed = new LabelControl();
        private readonly GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new GridView();

        public ZatcaDashboardForm()
        {
            Text = "لوحة تحكم الفوترة الإلكترونية";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            var counters = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 50, Padding = new Padding(10) };
            foreach (var label in new[] { lblTotal, lblReported, lblCleared, lblFailed })
            {
                label.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
                label.Margin = new Padding(20, 5, 20, 5);
                counters.Controls.Add(label);
            }
            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.Columns.AddVisible("invoice_number", "الفاتورة");
            gridView1.Columns.AddVisible("operation_type", "نوع العملية");
            gridView1.Columns.AddVisible("status", "الحالة");
            gridView1.Columns.AddVisible("message", "الرسالة");
            gridView1.Columns.AddVisible("created_at", "التاريخ");
            // The Fill grid is added before the Top panel so that WinForms docking gives the panel
            // its strip and the grid the remaining space. In the other order the grid would lie
            // partly under the panel.
            Controls.Add(gridControl1);
            Controls.Add(counters);
            Load += (s, e) => LoadData();
        }

        /// <summary>
        /// This is async void so the Load lambda can call it. Any exception is caught inside,
        /// because no caller can await this method or observe its errors.
        /// </summary>
        private async void LoadData()
        {
            try
            {
                var data = await _zatcaService.GetDashboard();
                // A null result leaves the labels empty and the grid unbound, and no message is
                // shown.
                if (data == null) return;
                lblTotal.Text = "إجمالي الفواتير: " + data.total_invoices;
                lblReported.Text = "المبلغ عنها: " + data.reported_invoices;
                lblCleared.Text = "المعتمدة: " + data.cleared_invoices;
                lblFailed.Text = "الفاشلة: " + data.failed_invoices;
                gridControl1.DataSource = data.recent_operations;
            }
            catch (Exception ex)
            {
                // A failure in the service call or while filling the controls shows the exception
                // text. The labels keep whatever they showed before.
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }
    }
}
