using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace elevator_desktop.Forms.Common
{
    /// <summary>
    /// أساس شاشات التقارير: شريط المرشحات وزر العرض، جدول النتائج، وسطر الإجماليات
    /// </summary>
    public abstract class ReportFormBase : BaseXtraForm
    {
        /// <summary>
        /// The fill grid is added before the top and bottom bars. WinForms docks in reverse order
        /// of addition, so the filter panel and summary line are laid out first and the grid takes
        /// only the space left between them.
        /// </summary>
        protected GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        protected GridView gridView1 = new GridView();
        protected PanelControl panelFilters = new PanelControl { Dock = DockStyle.Top, Height = 45 };
        protected SimpleButton btnShow = new SimpleButton { Text = "عرض التقرير", Dock = DockStyle.Left, Width = 150 };
        protected LabelControl lblSummary = new LabelControl { Dock = DockStyle.Bottom, Padding = new Padding(10) };

        /// <param name="columns">أزواج من اسم الحقل وعنوان العمود؛ الحقول المسبوقة بـ $ مبالغ</param>
        protected ReportFormBase(string title, params string[] columns)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            lblSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            // Columns come in (field, caption) pairs. A trailing unpaired element is ignored, and
            // an empty array gives a grid with no columns.
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                var column = gridView1.Columns.AddVisible(columns[i].TrimStart('$'), columns[i + 1]);
                if (columns[i].StartsWith("$")) { column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric; column.DisplayFormat.FormatString = "n2"; }
            }
            panelFilters.Controls.Add(btnShow);
            Controls.Add(gridControl1);
            Controls.Add(panelFilters);
            Controls.Add(lblSummary);
            btnShow.Click += (s, e) => ShowReport();
        }

        /// <summary>
        /// يعيد صفوف التقرير، أو null إذا لم يكتمل الاختيار
        /// </summary>
        protected abstract Task<object> LoadReport();

        protected T AddFilter<T>(T control) where T : Control
        {
            control.Dock = DockStyle.Right;
            control.Width = 180;
            panelFilters.Controls.Add(control);
            // BringToFront moves each new filter to the front of the collection, so docking lays
            // it out after the filters added before it, and they stay in call order.
            control.BringToFront();
            return control;
        }

        protected DateEdit AddDate(DateTime value) => AddFilter(new DateEdit { DateTime = value });

        protected LookUpEdit AddLookup(string nullText)
        {
            var lookup = AddFilter(new LookUpEdit());
            lookup.Properties.DisplayMember = "name";
            lookup.Properties.ValueMember = "id";
            lookup.Properties.NullText = nullText;
            return lookup;
        }

        private async void ShowReport()
        {
            try
            {
                // A null result leaves the grid showing the previous rows. This is the way for a
                // subclass to decline when the selection is incomplete.
                var rows = await LoadReport();
                if (rows != null) gridControl1.DataSource = rows;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل التقرير: " + ex.Message);
            }
        }
    }
}
