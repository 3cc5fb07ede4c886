using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace elevator_desktop.Forms.Common
{
    /// <summary>
    /// أساس شاشات القوائم البسيطة: جدول بسجلات الخادم بعناوين أعمدة عربية، يُحمّل عند فتح الشاشة
    /// </summary>
    public abstract class ListFormBase<T> : BaseXtraForm where T : class
    {
        protected GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        protected GridView gridView1 = new GridView();
        protected PanelControl panelTop = new PanelControl { Dock = DockStyle.Top, Height = 50 };

        /// <param name="columns">أزواج من اسم الحقل وعنوان العمود؛ الحقول المسبوقة بـ $ مبالغ</param>
        protected ListFormBase(string title, params string[] columns)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;

            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            // A trailing field name without a caption is ignored.
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                var column = gridView1.Columns.AddVisible(columns[i].TrimStart('$'), columns[i + 1]);
                // "n2" shows two decimals with group separators in the current culture, so 1234.5
                // shows as "1,234.50".
                if (columns[i].StartsWith("$")) { column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric; column.DisplayFormat.FormatString = "n2"; }
            }
            gridView1.DoubleClick += (s, e) =>
            {
                // Does nothing when no row is focused.
                if (gridView1.GetFocusedRow() is T row) OpenRecord(row);
            };

            Controls.Add(gridControl1);
            Controls.Add(panelTop);
            Load += (s, e) => LoadData();
        }

        protected abstract Task<List<T>> LoadRecords();

        /// <summary>
        /// ما يحدث عند النقر المزدوج على سجل
        /// </summary>
        protected virtual void OpenRecord(T record) { }

        protected SimpleButton AddButton(string caption, Action click)
        {
            var button = new SimpleButton { Text = caption, Dock = DockStyle.Right, Width = 120 };
            button.Click += (s, e) => click();
            panelTop.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// عمود أزرار الإجراءات على السجل
        /// </summary>
        protected void AddActions(params (string caption, Action<T> action)[] actions)
        {
            var repo = new RepositoryItemButtonEdit { TextEditStyle = TextEditStyles.HideTextEditor };
            foreach (var (caption, action) in actions)
                repo.Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = caption, Tag = action });
            repo.ButtonClick += (s, e) =>
            {
                // The action receives the focused row. It does not run when no row is focused.
                if (gridView1.GetFocusedRow() is T row) ((Action<T>)e.Button.Tag)(row);
            };
            gridControl1.RepositoryItems.Add(repo);
            // الأزرار تعمل في جدول قابل للتحرير؛ بقية الأعمدة تبقى للقراءة فقط
            gridView1.OptionsBehavior.Editable = true;
            // This locks only the columns that exist now. The actions column added next stays
            // editable so its buttons respond to clicks.
            foreach (var column in gridView1.Columns) column.OptionsColumn.AllowEdit = false;
            gridView1.Columns.AddVisible("actions", "الإجراءات").ColumnEdit = repo;
        }

        /// <summary>
        /// يفتح نافذة حوار ويعيد تحميل القائمة إذا تم الحفظ
        /// </summary>
        protected void OpenDialog(Form form)
        {
            // The form is disposed here, so each call needs a fresh instance.
            using (form)
            {
                if (form.ShowDialog() == DialogResult.OK) LoadData();
            }
        }

        /// <summary>
        /// يعرض تفاصيل سجل في نافذة حوار، ويعيد تحميل القائمة بعد إغلاقها إذا طُلب
        /// </summary>
        protected void ShowDetails(Form form, bool reload)
        {
            using (form)
            {
                form.ShowDialog();
            }
            // Reloads after the dialog is disposed, whatever its result.
            if (reload) LoadData();
        }

        /// <summary>
        /// async void, so load errors must be caught here. On failure the grid keeps its previous
        /// data.
        /// </summary>
        protected async void LoadData()
        {
            try
            {
                gridControl1.DataSource = await LoadRecords();
                // Widths are refitted after each load to suit the new data.
                gridView1.BestFitColumns();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }
    }
}
