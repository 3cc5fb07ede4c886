/*
 * Shows the inventory's units of measure in a read-only, right-to-left DevExpress grid, with a row
 * number, name, code, description, active status and edit and delete buttons on each row. The
 * constructor builds the controls, SetupGrid then defines the columns and grid event handlers, and
 * LoadData fetches the list from InventoryService and binds it. The status text and colours come
 * from handlers that match on the is_active field name. Deleting asks for confirmation, calls the
 * service and reloads the whole list when the service reports success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Inventory.Units
{
    public class UnitListForm : XtraForm
    {
        /// <summary>
        /// Holds the button editor behind the actions column, so one instance carries both buttons
        /// and the single click handler.
        /// </summary>
        private RepositoryItemButtonEdit _actionsRepo;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private GridView gridView1;
        private readonly InventoryService _inventoryService = new InventoryService();
        private System.ComponentModel.IContainer components = null;

        public UnitListForm()
        {
            InitializeComponent();
            
            // Setup View
            gridView1.OptionsBehavior.Editable = false;
            
            // RTL
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "وحدات القياس";

            SetupGrid();
            LoadData();
        }

        private void SetupGrid()
        {
            // Removing existing columns leaves only the columns defined below in the view.
            gridView1.Columns.Clear();
            // Editable stays on so the button editor in the actions cell can open and take clicks,
            // while ReadOnly stops any cell value from being changed.
            gridView1.OptionsBehavior.Editable = true;
            gridView1.OptionsBehavior.ReadOnly = true;
            
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridView1.OptionsView.ShowIndicator = false;

            // Row Index
            var colIndex = gridView1.Columns.AddVisible("rowIndex", "#");
            // An unbound integer column has no data field, so the grid asks
            // CustomUnboundColumnData for each of its values.
            colIndex.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            colIndex.VisibleIndex = 0;
            colIndex.Width = 40;
            colIndex.OptionsColumn.AllowEdit = false;
            colIndex.AppearanceHeader.Options.UseTextOptions = true;
            colIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIndex.AppearanceCell.Options.UseTextOptions = true;
            colIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // Name
            var colName = gridView1.Columns.AddVisible("name", "اسم الوحدة");
            // FieldName binds the column to the property of the same name on each bound item.
            colName.FieldName = "name";
            colName.VisibleIndex = 1;

            // Code
            var colCode = gridView1.Columns.AddVisible("code", "الرمز");
            colCode.FieldName = "code";
            colCode.VisibleIndex = 2;

            // Description
            var colDesc = gridView1.Columns.AddVisible("description", "الوصف");
            colDesc.FieldName = "description";
            colDesc.VisibleIndex = 3;

            // Is Active
            var colActive = gridView1.Columns.AddVisible("is_active", "الحالة");
            colActive.FieldName = "is_active";
            colActive.VisibleIndex = 4;
            colActive.AppearanceCell.Options.UseTextOptions = true;
            colActive.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // Actions
            _actionsRepo = new RepositoryItemButtonEdit();
            // Hiding the text box leaves only the two buttons visible in the cell.
            _actionsRepo.TextEditStyle = TextEditStyles.HideTextEditor;
            _actionsRepo.Buttons.Clear();

            // The Tag string, not the caption, is what the click handler switches on.
            var btnEdit = new EditorButton(ButtonPredefines.Glyph)
            {
                Caption = "تعديل",
                Tag = "edit"
            };
            btnEdit.Appearance.ForeColor = Color.Orange;
            _actionsRepo.Buttons.Add(btnEdit);

            var btnDelete = new EditorButton(ButtonPredefines.Glyph)
            {
                Caption = "حذف",
                Tag = "delete"
            };
            btnDelete.Appearance.ForeColor = Color.Red;
            _actionsRepo.Buttons.Add(btnDelete);

            _actionsRepo.ButtonClick += ActionsRepo_ButtonClick;
            // Registering the item with the grid control lets the actions column use it as its
            // editor.
            gridControl1.RepositoryItems.Add(_actionsRepo);

            var colActions = gridView1.Columns.AddVisible("actions", "الإجراءات");
            colActions.ColumnEdit = _actionsRepo;
            colActions.VisibleIndex = 5;
            colActions.Width = 100;

            // Custom Unbound Data for Index
            gridView1.CustomUnboundColumnData += (s, e) =>
            {
                if (e.IsGetData && e.Column.FieldName == "rowIndex")
                {
                    // ListSourceRowIndex is the item's position in the data source, not on screen,
                    // so the third item in the list shows 3 even after the grid is re-sorted.
                    e.Value = e.ListSourceRowIndex + 1;
                }
            };

            // Custom Display Text for Boolean
            gridView1.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Column.FieldName == "is_active")
                {
                    // A null value keeps the grid's default text.
                    if (e.Value != null)
                    {
                        e.DisplayText = (bool)e.Value ? "نشط" : "غير نشط";
                    }
                }
            };

            // Custom Draw for Status Color
            gridView1.CustomDrawCell += GridView1_CustomDrawCell;
        }

        private void GridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "is_active")
            {
                // Null cells are left to the default drawing.
                if (e.CellValue == null) return;
                
                bool isActive = (bool)e.CellValue;
                Color bgColor = isActive ? Color.FromArgb(200, 255, 200) : Color.FromArgb(255, 200, 200);
                Color fgColor = isActive ? Color.DarkGreen : Color.DarkRed;

                e.Appearance.BackColor = bgColor;
                e.Appearance.ForeColor = fgColor;
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                // DefaultDraw paints the cell using the colours and alignment set just above.
                e.DefaultDraw();
            }
        }

        private async void ActionsRepo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The clicked button sits in the focused row, so the focused row is the unit being
            // acted on; anything that is not a Unit ends the handler.
            var row = gridView1.GetFocusedRow() as Models.Unit;
            if (row == null) return;
            
            string action = e.Button.Tag.ToString();
            switch (action)
            {
                case "edit":
                    XtraMessageBox.Show($"تعديل بيانات الوحدة: {row.name}");
                    break;
                case "delete":
                    if (XtraMessageBox.Show($"هل أنت متأكد من حذف الوحدة: {row.name}؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The list is reloaded only when DeleteUnit returns true; otherwise the
                        // grid is left as it is and nothing is shown.
                        if (await _inventoryService.DeleteUnit(row.id)) LoadData();
                    }
                    break;
            }
        }

        /// <summary>
        /// Being async void, this method returns at the first await and binds the data later;
        /// exceptions are caught here, because nothing outside can observe them.
        /// </summary>
        private async void LoadData()
        {
            try
            {
                var units = await _inventoryService.GetUnits();
                gridControl1.DataSource = units;
                // Columns are re-fitted after each bind so their widths match the loaded values.
                gridView1.BestFitColumns();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("إضافة وحدة جديدة - قيد التنفيذ");
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grid itself is released through
            // the form's Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the grid settings so the control applies them together
        /// rather than one at a time.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new GridView();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();

            gridControl1.Dock = DockStyle.Fill;
            gridControl1.Location = new Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(800, 450);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(gridControl1);
            Name = "UnitListForm";
            this.Text = "وحدات القياس";
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
