/*
 * Shows inventory documents in a read-only DevExpress grid, loaded from InventoryService and
 * filtered by a document type and an optional issue type given to the constructor. The constructor
 * picks the window title, then SetupGrid builds a column layout that depends on the type, and
 * LoadData fetches the list asynchronously and binds it. Display handlers translate status codes,
 * format dates and color status cells. An actions column offers view, edit and print buttons, and
 * view loads the full document by id into a modal details form.
 */
using DevExpress.XtraEditors;
using elevator_desktop.Models;
using elevator_desktop.Services;
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace elevator_desktop.Forms.Inventory.Documents
{
    /// <summary>
    /// نافذة المستندات المخزنية
    /// </summary>
    public class InventoryDocumentListForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One service instance serves both the list query in LoadData and the per-document lookup
        /// behind the view button.
        /// </summary>
        private InventoryService _inventoryService = new InventoryService();
        /// <summary>
        /// A single button editor shared by every cell of the actions column, so a click is told
        /// apart only by the pressed button's Tag.
        /// </summary>
        private RepositoryItemButtonEdit _actionsRepo;
        /// <summary>
        /// Must be set before SetupGrid runs, because it decides the warehouse field, whether an
        /// extra fourth column appears and the positions of every later column; LoadData also
        /// passes it to the service as a filter.
        /// </summary>
        private String _type;
        /// <summary>
        /// Only changes the window title and the service filter, never the column layout.
        /// </summary>
        private String _issueType;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.ComponentModel.IContainer components = null;

        public InventoryDocumentListForm(String type = null, String issueType = null)
        {
            // Runs first because it creates gridControl1 and gridView1, which every later step
            // uses.
            InitializeComponent();
            gridView1.OptionsBehavior.Editable = false;
            _type = type;
            _issueType = issueType;

            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;

            // A non-empty issueType takes precedence over type for the title; an unrecognised
            // value such as "other" sets no title here, so the default title from
            // InitializeComponent stays.
            if (!string.IsNullOrEmpty(issueType))
            {
                if (issueType == "raw_materials") this.Text = "صرف خامات";
                else if (issueType == "finished_goods") this.Text = "صرف إنتاج تام";
            }
            else
            {
                // A null or unknown type falls to the default case and gets the general documents
                // title.
                switch (type)
                {
                    case "issue": this.Text = "صرف مخزني"; break;
                    case "receipt": this.Text = "إضافة مخزنية"; break;
                    case "transfer": this.Text = "تحويل مخزني"; break;
                    default: this.Text = "المستندات المخزنية"; break;
                }
            }

            // Columns and handlers are built before LoadData binds data; LoadData is async void,
            // so the constructor returns before the list arrives.
            SetupGrid();
            LoadData();
        }

        private void SetupGrid()
        {
            // Clear existing columns
            gridView1.Columns.Clear();

            // Configure grid options
            gridView1.OptionsBehavior.Editable = true;
            // Editable together with ReadOnly lets the cell editors open so the action buttons can
            // be clicked, while no cell value can be changed.
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridView1.OptionsView.ShowIndicator = false;

            // Create repository item for action buttons
            _actionsRepo = new RepositoryItemButtonEdit();
            // Stops text entry so the actions cell shows only its three buttons.
            _actionsRepo.TextEditStyle = TextEditStyles.DisableTextEditor;
            _actionsRepo.Buttons.Clear();

            // Add buttons
            var viewBtn = new EditorButton(ButtonPredefines.Glyph);
            viewBtn.Caption = "عرض";
            // ActionsRepo_ButtonClick switches on this Tag, not on the caption, so the captions
            // can change freely.
            viewBtn.Tag = "view";
            viewBtn.Appearance.ForeColor = System.Drawing.Color.Blue;
            _actionsRepo.Buttons.Add(viewBtn);

            var editBtn = new EditorButton(ButtonPredefines.Glyph);
            editBtn.Caption = "تعديل";
            editBtn.Tag = "edit";
            editBtn.Appearance.ForeColor = System.Drawing.Color.Orange;
            _actionsRepo.Buttons.Add(editBtn);

            var printBtn = new EditorButton(ButtonPredefines.Glyph);
            printBtn.Caption = "طباعة";
            printBtn.Tag = "print";
            printBtn.Appearance.ForeColor = System.Drawing.Color.Green;
            _actionsRepo.Buttons.Add(printBtn);

            _actionsRepo.ButtonClick += ActionsRepo_ButtonClick;
            // The editor is registered with the grid before the actions column references it
            // through ColumnEdit.
            gridControl1.RepositoryItems.Add(_actionsRepo);

            // Add columns in order
            GridColumn colRowIndex = gridView1.Columns.AddVisible("rowIndex", "#");
            // No data field is called rowIndex, so the column is unbound and its values come from
            // the CustomUnboundColumnData handler below.
            colRowIndex.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            colRowIndex.VisibleIndex = 0;
            colRowIndex.Width = 40;
            colRowIndex.OptionsColumn.AllowEdit = false;
            colRowIndex.AppearanceHeader.Options.UseTextOptions = true;
            colRowIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colRowIndex.AppearanceCell.Options.UseTextOptions = true;
            colRowIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn colNumber = gridView1.Columns.AddVisible("document_number", "رقم المستند");
            colNumber.FieldName = "document_number";
            colNumber.VisibleIndex = 1;

            GridColumn colDate = gridView1.Columns.AddVisible("document_date", "التاريخ");
            colDate.FieldName = "document_date";
            colDate.VisibleIndex = 2;

            // Receipts show the destination warehouse; every other type, including null and
            // transfer, shows the source warehouse.
            string warehouseField = _type == "receipt" ? "ToWarehouseName" : "FromWarehouseName";
            GridColumn colWarehouse = gridView1.Columns.AddVisible(warehouseField, "المخزن");
            colWarehouse.FieldName = warehouseField;
            colWarehouse.VisibleIndex = 3;

            if (_type == "transfer")
            {
                GridColumn colToWarehouse = gridView1.Columns.AddVisible("ToWarehouseName", "المخزن المحول إليه");
                colToWarehouse.FieldName = "ToWarehouseName";
                colToWarehouse.VisibleIndex = 4;
            }

            if (_type == "issue")
            {
                GridColumn recipientCol = gridView1.Columns.AddVisible("recipient_name", "المستلم");
                recipientCol.FieldName = "recipient_name";
                recipientCol.VisibleIndex = 4;
            }

            GridColumn colCreator = gridView1.Columns.AddVisible("CreatorName", "المنشئ");
            colCreator.FieldName = "CreatorName";
            // Transfer and issue each add one column at position 4, so the later columns shift by
            // one: for a receipt creator is at 4 and actions at 8, for an issue creator is at 5
            // and actions at 9.
            colCreator.VisibleIndex = (_type == "transfer" || _type == "issue") ? 5 : 4;

            GridColumn colItemsCount = gridView1.Columns.AddVisible("items_count", "عدد الأصناف");
            colItemsCount.FieldName = "items_count";
            colItemsCount.VisibleIndex = (_type == "transfer" || _type == "issue") ? 6 : 5;
            colItemsCount.AppearanceCell.Options.UseTextOptions = true;
            colItemsCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn colStatus = gridView1.Columns.AddVisible("status", "الحالة");
            colStatus.FieldName = "status";
            colStatus.VisibleIndex = (_type == "transfer" || _type == "issue") ? 7 : 6;
            colStatus.AppearanceCell.Options.UseTextOptions = true;
            colStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            GridColumn colNotes = gridView1.Columns.AddVisible("notes", "الملاحظات");
            colNotes.FieldName = "notes";
            colNotes.VisibleIndex = (_type == "transfer" || _type == "issue") ? 8 : 7;

            // No document field is named actions, so these cells carry no data value and exist
            // only to host the button editor.
            GridColumn colActions = gridView1.Columns.AddVisible("actions", "الإجراءات");
            colActions.ColumnEdit = _actionsRepo;
            colActions.VisibleIndex = (_type == "transfer" || _type == "issue") ? 9 : 8;
            colActions.Width = 150;

            // Hook up custom row numbering
            gridView1.CustomUnboundColumnData += (s, e) =>
            {
                if (e.IsGetData && e.Column.FieldName == "rowIndex")
                {
                    // Numbers come from the row's position in the data source plus one, so the
                    // third item in the list shows 3, even after the view is sorted.
                    e.Value = e.ListSourceRowIndex + 1;
                }
            };

            gridView1.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Column.FieldName == "status" && e.Value != null)
                {
                    // Lowercasing makes the match case-insensitive, so "Approved" and "APPROVED"
                    // both show the approved label; any other status is shown unchanged.
                    string val = e.Value.ToString().ToLower();
                    if (val == "draft") e.DisplayText = "مسودة";
                    else if (val == "approved") e.DisplayText = "معتمد";
                    else if (val == "cancelled") e.DisplayText = "ملغي";
                }
                else if (e.Column.FieldName == "document_date" && e.Value != null)
                {
                    DateTime date;
                    // The value is parsed through its string form; a value that doesn't parse
                    // keeps the grid's default text instead of failing.
                    if (DateTime.TryParse(e.Value.ToString(), out date))
                    {
                        e.DisplayText = date.ToString("yyyy-MM-dd");
                    }
                }
            };

            gridView1.CustomDrawCell += GridView1_CustomDrawCell;
        }

        private void GridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "status")
            {
                // A null status gets no custom colors and is drawn in the default way.
                if (e.CellValue == null) return;

                string status = e.CellValue.ToString().ToLower();
                // Gray on black is the fallback for any status other than approved, draft or
                // cancelled.
                System.Drawing.Color bgColor = System.Drawing.Color.LightGray;
                System.Drawing.Color fgColor = System.Drawing.Color.Black;

                if (status == "approved")
                {
                    bgColor = System.Drawing.Color.FromArgb(200, 255, 200);
                    fgColor = System.Drawing.Color.DarkGreen;
                }
                else if (status == "draft")
                {
                    bgColor = System.Drawing.Color.FromArgb(255, 255, 200);
                    fgColor = System.Drawing.Color.DarkOrange;
                }
                else if (status == "cancelled")
                {
                    bgColor = System.Drawing.Color.FromArgb(255, 200, 200);
                    fgColor = System.Drawing.Color.DarkRed;
                }

                e.Appearance.BackColor = bgColor;
                e.Appearance.ForeColor = fgColor;
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                // Draws the cell right away using the changed appearance.
                e.DefaultDraw();
            }
        }

        private async void ActionsRepo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Acts on the focused row; if it isn't an InventoryDocument, or no row is focused, the
            // click does nothing.
            var row = gridView1.GetFocusedRow() as InventoryDocument;
            if (row == null) return;

            string tag = e.Button.Tag.ToString();
            switch (tag)
            {
                case "view":
                    try
                    {
                        // The list row is refetched by id so the details form gets the full
                        // document; a null result shows a warning and any exception shows its
                        // message.
                        var document = await _inventoryService.GetInventoryDocument(row.id);
                        if (document != null)
                        {
                            var detailsForm = new InventoryDocumentDetailsForm(document);
                            // ShowDialog keeps the details form modal until it closes.
                            detailsForm.ShowDialog();
                        }
                        else
                        {
                            XtraMessageBox.Show("لم يتم العثور على تفاصيل المستند", "تنبيه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show("خطأ في تحميل تفاصيل المستند: " + ex.Message, "خطأ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    break;
                case "edit":
                    XtraMessageBox.Show("تعديل بيانات المستند: " + row.document_number);
                    break;
                case "print":
                    XtraMessageBox.Show("طباعة المستند: " + row.document_number);
                    break;
            }
        }

        private async void LoadData()
        {
            try
            {
                // The two filters are passed as given, null included; a failure anywhere in
                // loading shows the exception message instead of binding.
                var list = await _inventoryService.GetInventoryDocuments(_type, _issueType);
                gridControl1.DataSource = list;
                // Column widths are fitted only after the data is bound, so they match the loaded
                // content.
                gridView1.BestFitColumns();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("إضافة مستند جديد - قيد التنفيذ");
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; base.Dispose handles the
            // form's child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the form and its group panel is hidden. The title set
        /// here is the default the constructor may overwrite.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(800, 450);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // InventoryDocumentListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gridControl1);
            this.Name = "InventoryDocumentListForm";
            this.Text = "المستندات المخزنية";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
