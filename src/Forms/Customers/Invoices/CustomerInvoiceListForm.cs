/*
 * Lists customer invoices in a grid, keeping only those from the signed-in user's company when the
 * user has one, and gives each row a column of action buttons chosen by the user's permissions.
 * The constructor builds the shared button editor in SetupActionButtons before LoadData, which
 * rebuilds all grid columns and attaches that editor to a new Actions column on every reload.
 * Action clicks and row double-clicks read the focused row, fetch the full invoice from
 * CustomerService where needed, then open CustomerInvoiceForm or call a service operation. A
 * successful add, edit or delete reloads the grid. Both click handlers share the _isOpening flag,
 * so a click made while another one's call or dialog is pending is ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elevator_desktop.Forms.Common;
using elevator_desktop.Helpers;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Customers.Invoices
{
    public class CustomerInvoiceListForm : BaseXtraForm
    {
        /// <summary>
        /// One button editor shared by every row of the Actions column. It is built once, and
        /// LoadData attaches it again each time because that column is recreated on every reload.
        /// </summary>
        private RepositoryItemButtonEdit _repoActions;
        private GridControl gridControl1;
        private GridView gridView1;
        private PanelControl panelControl1;
        private SimpleButton btnAdd;
        private CustomerService _customerService = new CustomerService();
        /// <summary>
        /// Set before the first await and cleared in finally, so it holds for the whole awaited
        /// fetch and any open dialog, in both handlers.
        /// </summary>
        private bool _isOpening = false;
        private IContainer components = null;

        public CustomerInvoiceListForm()
        {
            InitializeComponent();
            
            // The grid must be editable for the button editor to receive clicks; the ShowingEditor
            // handler cancels editing in every other column, so data cells stay read-only.
            this.gridView1.OptionsBehavior.Editable = true; 
            // ShowAlways draws the action buttons in every row, not only in the focused cell.
            this.gridView1.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridView1.ShowingEditor += (s, e) => {
                if (this.gridView1.FocusedColumn.FieldName != "Actions") e.Cancel = true;
            };

            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            // Replaces the caption set in InitializeComponent, which has already run.
            this.Text = "قائمة فواتير العملاء";

            this.btnAdd.Click += btnAdd_Click;
            this.gridView1.DoubleClick += gridView1_DoubleClick;

            // Runs first so _repoActions exists when LoadData binds it to the Actions column.
            SetupActionButtons();
            LoadData();
        }

        /// <summary>
        /// Each granted permission adds one button whose Tag is the command string that
        /// RepoActions_ButtonClick switches on; the order of the checks sets the order of the
        /// buttons.
        /// </summary>
        private void SetupActionButtons()
        {
            _repoActions = new RepositoryItemButtonEdit();
            _repoActions.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            _repoActions.Buttons.Clear();

            if (SessionManager.HasPermission("view-invoice")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "عرض", Tag = "View", ToolTip = "عرض الفاتورة" });
            if (SessionManager.HasPermission("create-return")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "مرتجع", Tag = "Return", ToolTip = "إنشاء مرتجع" });
            if (SessionManager.HasPermission("view-payments")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "الدفعات", Tag = "Payments", ToolTip = "عرض الدفعات" });
            if (SessionManager.HasPermission("edit-invoice")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "تعديل", Tag = "Edit", ToolTip = "تعديل الفاتورة" });
            if (SessionManager.HasPermission("create-journal")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "قيد", Tag = "Journal", ToolTip = "إنشاء قيد محاسبي" });
            if (SessionManager.HasPermission("create-issuance")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "صرف", Tag = "Issuance", ToolTip = "إنشاء صرف مخزني" });
            if (SessionManager.HasPermission("delete-invoice")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "حذف", Tag = "Delete", ToolTip = "حذف الفاتورة" });
            if (SessionManager.HasPermission("send-invoice")) 
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "ارسال", Tag = "Send", ToolTip = "إرسال الفاتورة" });

            // A user holding none of the eight permissions still gets a single View button, so the
            // column is never empty.
            if (_repoActions.Buttons.Count == 0)
            {
                _repoActions.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "عرض", Tag = "View", ToolTip = "عرض الفاتورة" });
            }

            _repoActions.ButtonClick += RepoActions_ButtonClick;
            this.gridControl1.RepositoryItems.Add(_repoActions);
        }

        /// <summary>
        /// Only View and Edit refetch the invoice; every other command uses the id of the grid row
        /// as it is.
        /// </summary>
        private async void RepoActions_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (_isOpening) return;
            _isOpening = true;
            
            try
            {
                var selectedInvoice = this.gridView1.GetFocusedRow() as CustomerInvoice;
                // Returning here still runs the finally block, so the guard is reset.
                if (selectedInvoice == null) return;

                var command = e.Button.Tag.ToString();
                var invoice = selectedInvoice;

            if (command == "View" || command == "Edit")
            {
                try
                {
                    // Replaces the grid row with the invoice returned for the same id. A thrown
                    // error or a null result shows a message and stops before any form opens.
                    invoice = await _customerService.GetCustomerInvoice(selectedInvoice.id);
                }
                catch (Exception ex)
                {
                     XtraMessageBox.Show("خطأ في جلب البيانات: " + ex.Message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                if (invoice == null)
                {
                     XtraMessageBox.Show("فشل في جلب بيانات الفاتورة الكاملة من السيرفر", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            switch (command)
            {
                case "View":
                    // View passes true and Edit passes false as the form's second argument; only
                    // Edit reloads the grid, and only when the dialog returns OK.
                    using (var form = new CustomerInvoiceForm(invoice, true)) form.ShowDialog();
                    break;
                case "Edit":
                    using (var form = new CustomerInvoiceForm(invoice, false)) if (form.ShowDialog() == DialogResult.OK) LoadData();
                    break;
                case "Delete":
                    // Deletes only after the user answers Yes, and reloads only when the service
                    // reports success; a false result leaves the grid as it was and shows no
                    // message.
                    if (XtraMessageBox.Show("هل أنت متأكد من حذف هذه الفاتورة؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bool success = await _customerService.DeleteCustomerInvoice(invoice.id);
                        if (success) LoadData();
                    }
                    break;
                case "Journal":
                    // Journal, Issuance and Send each show a success message only when the service
                    // returns true; a false result shows nothing here.
                    if (await _customerService.CreateInvoiceJournalEntry(invoice.id))
                        XtraMessageBox.Show("تم إنشاء القيد المحاسبي بنجاح", "نجاح", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Issuance":
                    if (await _customerService.CreateInvoiceInventoryIssuance(invoice.id))
                        XtraMessageBox.Show("تم إنشاء الصرف المخزني بنجاح", "نجاح", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Send":
                    if (await _customerService.SendInvoice(invoice.id))
                        XtraMessageBox.Show("تم إرسال الفاتورة بنجاح", "نجاح", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Return":
                    XtraMessageBox.Show("سيتم إضافة شاشة المرتجعات قريباً", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Payments":
                    XtraMessageBox.Show("سيتم إضافة شاشة الدفعات قريباً", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
            }
            finally
            {
                _isOpening = false;
            }
        }

        /// <summary>
        /// A null invoice is passed to CustomerInvoiceForm for a new entry; the list reloads only
        /// when the dialog returns OK.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var form = new CustomerInvoiceForm(null, false))
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Uses the same guard as the action buttons, always fetches the full invoice, opens it
        /// with true as the second argument, and reloads on OK.
        /// </summary>
        private async void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (_isOpening) return;
            _isOpening = true;
            
            try
            {
                var selectedInvoice = this.gridView1.GetFocusedRow() as CustomerInvoice;
                if (selectedInvoice != null)
                {
                    var fullInvoice = await _customerService.GetCustomerInvoice(selectedInvoice.id);
                    if (fullInvoice != null)
                    {
                        using (var form = new CustomerInvoiceForm(fullInvoice, true))
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            LoadData();
                        }
                    }
                }
            }
            finally
            {
                _isOpening = false;
            }
        }

        /// <summary>
        /// Being async void, callers such as the constructor do not wait for it; the grid fills
        /// once GetCustomerInvoices completes.
        /// </summary>
        private async void LoadData()
        {
            var invoices = await _customerService.GetCustomerInvoices();
            
            // When the user has a company_id, only invoices with an equal company_id remain; for
            // example, a user with company 3 sees only rows whose company_id is 3. Users without a
            // company see every invoice returned.
            if (SessionManager.User != null && SessionManager.User.company_id.HasValue)
            {
                invoices = invoices.Where(c => c.company_id == SessionManager.User.company_id.Value).ToList();
            }

            this.gridControl1.DataSource = invoices;
            // Clearing and repopulating makes the columns match the new data but discards the
            // Actions column, hidden flags and captions from the last load, so the steps below
            // apply them again each time.
            this.gridView1.Columns.Clear();
            this.gridView1.PopulateColumns();

            // Added after PopulateColumns so it is not cleared with the data columns; VisibleIndex
            // 0 places it first.
            var colActions = this.gridView1.Columns.AddVisible("Actions", "الإجراءات");
            colActions.ColumnEdit = _repoActions;
            colActions.VisibleIndex = 0;
            colActions.Width = 350;

            // These columns are hidden rather than removed, so their values stay in the bound
            // rows; names not present among the columns are skipped by the null check.
            string[] hiddenCols = { 
                "id", "company_id", "customer_id", "customer_contract_id", 
                "notes", "created_at", "updated_at", "attachment"
            };
            foreach (var col in hiddenCols)
                if (this.gridView1.Columns[col] != null) this.gridView1.Columns[col].Visible = false;

            // Each caption is set only when the column exists, so a property missing from the data
            // does not throw.
            if (this.gridView1.Columns["invoice_number"] != null) this.gridView1.Columns["invoice_number"].Caption = "رقم الفاتورة";
            if (this.gridView1.Columns["customer_name"] != null) this.gridView1.Columns["customer_name"].Caption = "العميل";
            if (this.gridView1.Columns["invoice_date"] != null) this.gridView1.Columns["invoice_date"].Caption = "تاريخ الفاتورة";
            if (this.gridView1.Columns["total_amount"] != null) this.gridView1.Columns["total_amount"].Caption = "الإجمالي";
            if (this.gridView1.Columns["paid_amount"] != null) this.gridView1.Columns["paid_amount"].Caption = "المدفوع";
            if (this.gridView1.Columns["remaining_amount"] != null) this.gridView1.Columns["remaining_amount"].Caption = "المتبقي";
            if (this.gridView1.Columns["status"] != null) this.gridView1.Columns["status"].Caption = "الحالة";

            // Runs last so the widths fit the final captions and the set of visible columns.
            this.gridView1.BestFitColumns();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing and when it exists, then lets
            // the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid to fill the form below a 60-pixel top panel holding the Add button;
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the settings are
        /// applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.panelControl1 = new PanelControl();
            this.btnAdd = new SimpleButton();
            ((ISupportInitialize)this.gridControl1).BeginInit();
            ((ISupportInitialize)this.gridView1).BeginInit();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();

            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 60);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(900, 390);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });

            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;

            this.panelControl1.Controls.Add(this.btnAdd);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(900, 60);
            this.panelControl1.TabIndex = 1;

            this.btnAdd.Location = new Point(12, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(100, 35);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "إضافة";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 450);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "CustomerInvoiceListForm";
            this.Text = "فواتير العملاء";
            ((ISupportInitialize)this.gridControl1).EndInit();
            ((ISupportInitialize)this.gridView1).EndInit();
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
