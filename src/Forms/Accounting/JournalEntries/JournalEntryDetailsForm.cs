/*
 * Shows one journal entry in a read-only window and lets the user move it through its workflow:
 * post, approve, reject, delete or print. The constructor builds the layout, configures the
 * line-item grid, then starts an asynchronous load from AccountingService keyed by the stored
 * entry id. DisplayEntry fills the labels, grid and totals, and enables or shows only the action
 * buttons that match the entry's status. Each successful post, approve or reject reloads the
 * entry, which re-runs DisplayEntry so the buttons follow the new status. Printing fetches the
 * entry again and prints the on-screen grid inside a header and footer built in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Models;
using elevator_desktop.Services;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace elevator_desktop.Forms.Accounting.JournalEntries
{
    /// <summary>
    /// Every action and every reload targets the single entry whose id is passed to the
    /// constructor.
    /// </summary>
    public class JournalEntryDetailsForm : BaseXtraForm
    {
        /// <summary>
        /// Set once in the constructor. It is the only key used for fetch, post, approve, reject,
        /// delete and print.
        /// </summary>
        private int _entryId;
        private AccountingService _accountingService = new AccountingService();

        #region Designer Controls

        /// <summary>
        /// Container released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraEditors.SimpleButton btnPost;
        private DevExpress.XtraEditors.SimpleButton btnApprove;
        private DevExpress.XtraEditors.SimpleButton btnReject;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.PanelControl panelInfo;
        private DevExpress.XtraEditors.GroupControl groupBasics;
        private DevExpress.XtraEditors.LabelControl lblRef;
        private DevExpress.XtraEditors.LabelControl lblRefValue;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.LabelControl lblDateValue;
        private DevExpress.XtraEditors.GroupControl groupPeriod;
        private DevExpress.XtraEditors.LabelControl lblYear;
        private DevExpress.XtraEditors.LabelControl lblYearValue;
        private DevExpress.XtraEditors.LabelControl lblPeriod;
        private DevExpress.XtraEditors.LabelControl lblPeriodValue;
        private DevExpress.XtraEditors.GroupControl groupReview;
        private DevExpress.XtraEditors.LabelControl lblCreator;
        private DevExpress.XtraEditors.LabelControl lblCreatorValue;
        private DevExpress.XtraEditors.GroupControl groupItems;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelTotals;
        private DevExpress.XtraEditors.LabelControl lblFinalTotal;
        private DevExpress.XtraEditors.LabelControl lblTotalDebit;
        private DevExpress.XtraEditors.LabelControl lblTotalCredit;

        #endregion

        /// <summary>
        /// InitializeComponent must run first so gridView1 exists for SetupGrid. SetupGrid must run
        /// before LoadData so the columns and the unbound-data handler are in place before
        /// DataSource is set. LoadData is async void, so the form can be shown with the designer
        /// placeholder texts until the fetch completes.
        /// </summary>
        public JournalEntryDetailsForm(int entryId)
        {
            InitializeComponent();
            _entryId = entryId;
            
            SetupGrid();
            LoadData();
        }

        /// <summary>
        /// Defines the six grid columns. Three are unbound and filled from nested objects on each
        /// row. Three are bound directly to JournalEntryDetail properties.
        /// </summary>
        private void SetupGrid()
        {
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            // Removes any existing columns so only the columns defined below appear, in the order
            // set by VisibleIndex.
            gridView1.Columns.Clear();

            // Code column (code)
            var colCode = gridView1.Columns.AddVisible("account_code", "الحساب");
            // Marking the column unbound makes the grid ask the CustomUnboundColumnData handler
            // for its value. This is needed because the code lives on the nested account object,
            // not on the detail row itself.
            colCode.UnboundType = DevExpress.Data.UnboundColumnType.String;
            colCode.VisibleIndex = 0;
            
            // Name column (name)
            var colName = gridView1.Columns.AddVisible("account_name", "الاسم");
            colName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            colName.VisibleIndex = 1;
            
            // Cost Center
            var colCC = gridView1.Columns.AddVisible("cost_center_display", "مركز التكلفة");
            colCC.UnboundType = DevExpress.Data.UnboundColumnType.String;
            colCC.VisibleIndex = 2;
            
            // Description
            var colDesc = gridView1.Columns.AddVisible("description", "الوصف");
            // Bound columns read the named property straight from each row, so no handler is
            // needed for them.
            colDesc.FieldName = "description";
            colDesc.VisibleIndex = 3;
            
            // Debit (debit_amount)
            var colDebit = gridView1.Columns.AddVisible("debit_amount", "مدين");
            colDebit.FieldName = "debit_amount";
            colDebit.VisibleIndex = 4;
            colDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // The "n2" format gives two decimals with group separators, so 1234.5 shows as
            // 1,234.50 in an English culture.
            colDebit.DisplayFormat.FormatString = "n2";
            
            // Credit (credit_amount)
            var colCredit = gridView1.Columns.AddVisible("credit_amount", "دائن");
            colCredit.FieldName = "credit_amount";
            colCredit.VisibleIndex = 5;
            colCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCredit.DisplayFormat.FormatString = "n2";
            
            // Fill unbound columns
            gridView1.CustomUnboundColumnData += (s, e) => {
                // Only read requests are handled. Because the grid is not editable, set requests
                // are not expected.
                if (e.IsGetData)
                {
                    // If DataSource is not a List<JournalEntryDetail>, the cast yields null and
                    // all three unbound columns stay blank.
                    var list = gridControl1.DataSource as List<JournalEntryDetail>;
                    if (list != null && e.ListSourceRowIndex < list.Count)
                    {
                        var item = list[e.ListSourceRowIndex];
                        // If a row has a null account or cost_center, no value is assigned and
                        // that cell is left empty.
                        if (e.Column.FieldName == "account_code" && item.account != null)
                            e.Value = item.account.code;
                        else if (e.Column.FieldName == "account_name" && item.account != null)
                            e.Value = item.account.name;
                        else if (e.Column.FieldName == "cost_center_display" && item.cost_center != null)
                            e.Value = item.cost_center.name;
                    }
                }
            };
        }

        /// <summary>
        /// The same method serves the first load and every refresh after a status change.
        /// </summary>
        private async void LoadData()
        {
            var entry = await _accountingService.GetJournalEntry(_entryId);
            // A null result is treated as a failed fetch. The user sees a message and the form
            // closes instead of showing empty data.
            if (entry == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("تعذر جلب بيانات القيد");
                Close();
                return;
            }

            DisplayEntry(entry);
        }

        /// <summary>
        /// Copies the entry into the controls. Where an optional field is null or unparsable, its
        /// label keeps whatever text it already had, which on the first load is the designer
        /// placeholder.
        /// </summary>
        private void DisplayEntry(JournalEntry entry)
        {
            // Header & Status
            lblReference.Text = entry.reference_number;
            // The reference number appears twice, once in the header and once in the basics group.
            lblRefValue.Text = entry.reference_number;
            
            if (entry.entry_date != null)
            {
                DateTime dt;
                // Any string DateTime can parse is reformatted as yyyy-MM-dd. For example,
                // "2025-03-07T00:00:00" becomes 2025-03-07.
                if (DateTime.TryParse(entry.entry_date, out dt))
                    lblDateValue.Text = dt.ToString("yyyy-MM-dd");
            }
            
            if (entry.fiscal_year != null) lblYearValue.Text = entry.fiscal_year.name;
            if (entry.accounting_period != null) lblPeriodValue.Text = entry.accounting_period.name;
            if (entry.creator != null) lblCreatorValue.Text = entry.creator.name;
            
            // The four known statuses map to Arabic captions. Any other status string is shown as
            // it is.
            lblStatus.Text = entry.status == "draft" ? "مسودة" : 
                             entry.status == "posted" ? "مرحل" : 
                             entry.status == "approved" ? "معتمد" : 
                             entry.status == "rejected" ? "مرفوض" : entry.status;

            // Visibility
            btnPost.Enabled = false;
            // All actions are reset before the status branch. Without this, a reload after posting
            // would leave Post and Delete enabled from the earlier draft state.
            btnDelete.Enabled = false;
            // Approve and Reject are hidden entirely, while Post and Delete are only disabled.
            // That is why the posted branch must set both Visible and Enabled.
            btnApprove.Visible = false;
            btnReject.Visible = false;

            // Decide Actions
            if (entry.status == "draft")
            {
                // Draft is the only state that allows posting or deleting.
                lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                lblStatus.Appearance.ForeColor = System.Drawing.Color.Gray;
                btnPost.Enabled = true;
                btnDelete.Enabled = true;
            }
            else if (entry.status == "posted")
            {
                lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 230, 255);
                lblStatus.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
                // Posted is the only state that offers approve and reject. Approved and rejected
                // entries only change the status colours and leave every action off.
                btnApprove.Visible = true;
                btnReject.Visible = true;
                btnApprove.Enabled = true;
                btnReject.Enabled = true;
            }
            else if (entry.status == "approved")
            {
                lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(212, 237, 218);
                lblStatus.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 87, 36);
            }
            else if (entry.status == "rejected")
            {
                lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 215, 218);
                lblStatus.Appearance.ForeColor = System.Drawing.Color.FromArgb(114, 28, 36);
            }

            // Grid
            gridControl1.DataSource = entry.details;
            
            // Totals
            lblTotalDebit.Text = entry.total_debit.ToString("n2");
            // The totals come from the entry's own total fields and are not summed from the grid
            // rows.
            lblTotalCredit.Text = entry.total_credit.ToString("n2");
            
            // This runs after the data is bound, so the column widths fit the actual content.
            gridView1.BestFitColumns();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void btnPost_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with Yes.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("هل أنت متأكد من ترحيل هذا القيد؟", "تأكيد", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var result = await _accountingService.PostJournalEntry(_entryId);
                if (result)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("تم ترحيل القيد بنجاح");
                    // Reloading moves the form into the posted state, which disables Post and
                    // Delete and shows Approve and Reject.
                    LoadData();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("فشل ترحيل القيد");
                }
            }
        }

        private async void btnApprove_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("هل أنت متأكد من اعتماد هذا القيد؟", "تأكيد", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Same pattern as posting: confirm, call the service, then reload on success so
                // the status and buttons update.
                var result = await _accountingService.ApproveJournalEntry(_entryId);
                if (result)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("تم اعتماد القيد بنجاح");
                    LoadData();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("فشل اعتماد القيد");
                }
            }
        }

        private async void btnReject_Click(object sender, EventArgs e)
        {
            // Uses an exclamation icon, as Delete does, rather than the question icon used for
            // post and approve.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("هل أنت متأكد من رفض هذا القيد؟", "تأكيد", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                var result = await _accountingService.RejectJournalEntry(_entryId);
                if (result)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("تم رفض القيد بنجاح");
                    LoadData();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("فشل رفض القيد");
                }
            }
        }

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("هل أنت متأكد من حذف هذا القيد؟", "تأكيد", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                var result = await _accountingService.DeleteJournalEntry(_entryId);
                if (result)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("تم حذف القيد بنجاح");
                    // The entry no longer exists, so the form closes instead of reloading.
                    // DialogResult.OK tells a caller that used ShowDialog that a deletion
                    // happened.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("فشل حذف القيد");
                }
            }
        }

        private async void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The entry is fetched again so the header reflects the current server data, not
                // only what the labels show.
                var entry = await _accountingService.GetJournalEntry(_entryId);
                if (entry == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("تعذر جلب بيانات القيد للطباعة. يرجى التحقق من الاتصال بالإنترنت.");
                    return;
                }

                // تصميم التقرير برمجياً لضمان الاستجابة الفورية
                using (PrintingSystem ps = new PrintingSystem())
                using (PrintableComponentLink link = new PrintableComponentLink(ps))
                {
                    // The printed body is the live grid control itself, so it has the same
                    // columns, formats and unbound values as the screen.
                    link.Component = gridControl1;
                    
                    // إعدادات الصفحة
                    link.PaperKind = System.Drawing.Printing.PaperKind.A4;
                    link.Landscape = false;
                    // Margins are in hundredths of an inch, so 50 on every side is half an inch.
                    link.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);

                    // ترويسة الشركة
                    link.CreateReportHeaderArea += (s, args) =>
                    {
                        var company = entry.company;
                        // If the company object or its name is missing, a fixed fallback name is
                        // printed. A missing address or phone prints as empty text.
                        var companyName = (company != null && !string.IsNullOrEmpty(company.name)) ? company.name : "المؤسسة التجريبية";
                        var address = (company != null && !string.IsNullOrEmpty(company.address)) ? company.address : "";
                        var phone = (company != null && !string.IsNullOrEmpty(company.phone)) ? company.phone : "";

                        // The title is centred across the full printable width at y 0. The company
                        // lines that follow are right-aligned, with rows at y 0, 20 and 40.
                        args.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
                        args.Graph.Font = new Font("Tahoma", 16, FontStyle.Bold);
                        args.Graph.DrawString("سند قيد يومية", Color.Navy, new RectangleF(0, 0, args.Graph.ClientPageSize.Width, 30), DevExpress.XtraPrinting.BorderSide.None);
                        
                        args.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Far);
                        args.Graph.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        args.Graph.DrawString(companyName, Color.Black, new RectangleF(0, 0, args.Graph.ClientPageSize.Width, 20), DevExpress.XtraPrinting.BorderSide.None);
                        args.Graph.Font = new Font("Tahoma", 9, FontStyle.Regular);
                        args.Graph.DrawString(address, Color.Gray, new RectangleF(0, 20, args.Graph.ClientPageSize.Width, 20), DevExpress.XtraPrinting.BorderSide.None);
                        args.Graph.DrawString("هاتف: " + phone, Color.Gray, new RectangleF(0, 40, args.Graph.ClientPageSize.Width, 20), DevExpress.XtraPrinting.BorderSide.None);
                        
                        args.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Near);
                        args.Graph.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        // The entry details are left-aligned in 200-unit-wide boxes at y 70 and
                        // 90, and the description gets a 40-unit-tall box at y 120.
                        args.Graph.DrawString("رقم القيد: " + entry.reference_number, Color.Black, new RectangleF(0, 70, 200, 20), DevExpress.XtraPrinting.BorderSide.None);
                        // The date prints as the raw string from the entry, unlike the on-screen
                        // label, which is reformatted.
                        args.Graph.DrawString("التاريخ: " + entry.entry_date, Color.Black, new RectangleF(0, 90, 200, 20), DevExpress.XtraPrinting.BorderSide.None);
                        
                        args.Graph.DrawString("وصف القيد: " + entry.description, Color.Black, new RectangleF(0, 120, args.Graph.ClientPageSize.Width, 40), DevExpress.XtraPrinting.BorderSide.None);
                    };

                    // تذييل الصفحة (رقم الصفحة)
                    link.CreateMarginalFooterArea += (s, args) =>
                    {
                        args.Graph.Font = new Font("Tahoma", 8);
                        string pageInfo = "الصفحة {0} من {1}";
                        // NumberOfTotal fills {0} with the current page and {1} with the page
                        // count, giving text such as page 2 of 5.
                        args.Graph.DrawPageInfo(DevExpress.XtraPrinting.PageInfo.NumberOfTotal, pageInfo, Color.Black, new RectangleF(0, 0, args.Graph.ClientPageSize.Width, 20), DevExpress.XtraPrinting.BorderSide.None);
                    };

                    // توقيعات في النهاية
                    link.CreateReportFooterArea += (s, args) =>
                    {
                        args.Graph.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        // The width is split into three equal slots. For a 700-unit page, each is
                        // about 233.3 wide, placed at x 0, 233.3 and 466.7.
                        float signWidth = args.Graph.ClientPageSize.Width / 3;
                        
                        // BorderSide.Top draws a line above each caption that serves as the
                        // signature line.
                        args.Graph.DrawString("توقيع المحاسب", Color.Black, new RectangleF(0, 30, signWidth, 20), DevExpress.XtraPrinting.BorderSide.Top);
                        args.Graph.DrawString("توقيع المراجع", Color.Black, new RectangleF(signWidth, 30, signWidth, 20), DevExpress.XtraPrinting.BorderSide.Top);
                        args.Graph.DrawString("توقيع المدير المالي", Color.Black, new RectangleF(signWidth * 2, 30, signWidth, 20), DevExpress.XtraPrinting.BorderSide.Top);
                    };

                    // The document must be built before the preview is opened. The header and
                    // footer handlers run during this call.
                    link.CreateDocument();
                    // The preview is modal, so the using blocks dispose the printing system and
                    // link only after the user closes it.
                    link.ShowPreviewDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or previewing is reported with its message instead of
                // being raised from the async void handler.
                DevExpress.XtraEditors.XtraMessageBox.Show("خطأ أثناء التحضير للطباعة: " + ex.Message);
            }
        }

        /// <summary>
        /// Releases the components container when one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the button click handlers. The form adds
        /// groupItems first and panelHeader last. Since docking is applied from the last-added
        /// control backwards, panelHeader takes the top edge, panelInfo docks below it, and
        /// groupItems fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            panelHeader = new DevExpress.XtraEditors.PanelControl();
            lblStatus = new DevExpress.XtraEditors.LabelControl();
            lblReference = new DevExpress.XtraEditors.LabelControl();
            lblTitle = new DevExpress.XtraEditors.LabelControl();
            btnBack = new DevExpress.XtraEditors.SimpleButton();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnDelete = new DevExpress.XtraEditors.SimpleButton();
            btnPost = new DevExpress.XtraEditors.SimpleButton();
            btnApprove = new DevExpress.XtraEditors.SimpleButton();
            btnReject = new DevExpress.XtraEditors.SimpleButton();
            panelInfo = new DevExpress.XtraEditors.PanelControl();
            groupReview = new DevExpress.XtraEditors.GroupControl();
            lblCreatorValue = new DevExpress.XtraEditors.LabelControl();
            lblCreator = new DevExpress.XtraEditors.LabelControl();
            groupPeriod = new DevExpress.XtraEditors.GroupControl();
            lblPeriodValue = new DevExpress.XtraEditors.LabelControl();
            lblPeriod = new DevExpress.XtraEditors.LabelControl();
            lblYearValue = new DevExpress.XtraEditors.LabelControl();
            lblYear = new DevExpress.XtraEditors.LabelControl();
            groupBasics = new DevExpress.XtraEditors.GroupControl();
            lblDateValue = new DevExpress.XtraEditors.LabelControl();
            lblDate = new DevExpress.XtraEditors.LabelControl();
            lblRefValue = new DevExpress.XtraEditors.LabelControl();
            lblRef = new DevExpress.XtraEditors.LabelControl();
            groupItems = new DevExpress.XtraEditors.GroupControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelTotals = new DevExpress.XtraEditors.PanelControl();
            lblTotalCredit = new DevExpress.XtraEditors.LabelControl();
            lblTotalDebit = new DevExpress.XtraEditors.LabelControl();
            lblFinalTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)panelHeader).BeginInit();
            panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelInfo).BeginInit();
            panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupReview).BeginInit();
            groupReview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupPeriod).BeginInit();
            groupPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBasics).BeginInit();
            groupBasics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupItems).BeginInit();
            groupItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelTotals).BeginInit();
            panelTotals.SuspendLayout();
            SuspendLayout();

            // panelHeader
            panelHeader.Controls.Add(lblStatus);
            panelHeader.Controls.Add(lblReference);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Controls.Add(btnBack);
            panelHeader.Controls.Add(btnPrint);
            panelHeader.Controls.Add(btnReject);
            panelHeader.Controls.Add(btnApprove);
            panelHeader.Controls.Add(btnDelete);
            panelHeader.Controls.Add(btnPost);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(900, 100);
            panelHeader.TabIndex = 0;

            // lblStatus
            lblStatus.Appearance.BackColor = Color.LightGray;
            lblStatus.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblStatus.Appearance.Options.UseBackColor = true;
            lblStatus.Appearance.Options.UseFont = true;
            lblStatus.Appearance.Options.UseTextOptions = true;
            lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblStatus.Location = new Point(680, 55);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(80, 25);
            lblStatus.TabIndex = 6;
            lblStatus.Text = "مسودة";

            // lblReference
            lblReference.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblReference.Appearance.ForeColor = Color.Gray;
            lblReference.Appearance.Options.UseFont = true;
            lblReference.Appearance.Options.UseForeColor = true;
            lblReference.Location = new Point(680, 35);
            lblReference.Name = "lblReference";
            lblReference.Size = new Size(76, 18);
            lblReference.TabIndex = 5;
            lblReference.Text = "JE-000001";

            // lblTitle
            lblTitle.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblTitle.Appearance.Options.UseFont = true;
            lblTitle.Location = new Point(680, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(202, 28);
            lblTitle.TabIndex = 4;
            lblTitle.Text = "تفاصيل قيد اليومية";

            // btnBack
            btnBack.Location = new Point(12, 12);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(100, 35);
            btnBack.TabIndex = 3;
            btnBack.Text = "العودة";
            btnBack.Click += new EventHandler(btnBack_Click);

            // btnPrint
            btnPrint.ImageOptions.ImageUri.Uri = "Print";
            btnPrint.Location = new Point(120, 12);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(100, 35);
            btnPrint.TabIndex = 2;
            btnPrint.Text = "طباعة";
            btnPrint.Click += new EventHandler(btnPrint_Click);

            // btnDelete
            btnDelete.Appearance.ForeColor = Color.Red;
            btnDelete.Appearance.Options.UseForeColor = true;
            btnDelete.Location = new Point(226, 12);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(100, 35);
            btnDelete.TabIndex = 1;
            btnDelete.Text = "حذف";
            btnDelete.Click += new EventHandler(btnDelete_Click);

            // btnPost
            btnPost.Location = new Point(332, 12);
            btnPost.Name = "btnPost";
            btnPost.Size = new Size(100, 35);
            btnPost.TabIndex = 0;
            btnPost.Text = "ترحيل";
            btnPost.Click += new EventHandler(btnPost_Click);

            // btnApprove
            btnApprove.Appearance.BackColor = Color.FromArgb(40, 167, 69);
            btnApprove.Appearance.ForeColor = Color.White;
            btnApprove.Appearance.Options.UseBackColor = true;
            btnApprove.Appearance.Options.UseForeColor = true;
            btnApprove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnApprove.Location = new Point(438, 12);
            btnApprove.Name = "btnApprove";
            btnApprove.Size = new Size(100, 35);
            btnApprove.TabIndex = 7;
            btnApprove.Text = "اعتماد";
            btnApprove.Click += new EventHandler(btnApprove_Click);

            // btnReject
            btnReject.Appearance.BackColor = Color.FromArgb(220, 53, 69);
            btnReject.Appearance.ForeColor = Color.White;
            btnReject.Appearance.Options.UseBackColor = true;
            btnReject.Appearance.Options.UseForeColor = true;
            btnReject.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnReject.Location = new Point(544, 12);
            btnReject.Name = "btnReject";
            btnReject.Size = new Size(100, 35);
            btnReject.TabIndex = 8;
            btnReject.Text = "رفض";
            btnReject.Click += new EventHandler(btnReject_Click);

            // panelInfo
            panelInfo.Controls.Add(groupReview);
            panelInfo.Controls.Add(groupPeriod);
            panelInfo.Controls.Add(groupBasics);
            panelInfo.Dock = DockStyle.Top;
            panelInfo.Location = new Point(0, 100);
            panelInfo.Name = "panelInfo";
            panelInfo.Size = new Size(900, 180);
            panelInfo.TabIndex = 1;

            // groupReview
            groupReview.Controls.Add(lblCreatorValue);
            groupReview.Controls.Add(lblCreator);
            groupReview.Location = new Point(12, 10);
            groupReview.Name = "groupReview";
            groupReview.Size = new Size(280, 160);
            groupReview.TabIndex = 2;
            groupReview.Text = "المراجعة";

            // lblCreatorValue
            lblCreatorValue.Location = new Point(10, 40);
            lblCreatorValue.Name = "lblCreatorValue";
            lblCreatorValue.Size = new Size(39, 19);
            lblCreatorValue.TabIndex = 1;
            lblCreatorValue.Text = "test7";

            // lblCreator
            lblCreator.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblCreator.Appearance.ForeColor = Color.Gray;
            lblCreator.Appearance.Options.UseFont = true;
            lblCreator.Appearance.Options.UseForeColor = true;
            lblCreator.Location = new Point(180, 40);
            lblCreator.Name = "lblCreator";
            lblCreator.Size = new Size(89, 17);
            lblCreator.TabIndex = 0;
            lblCreator.Text = "أنشأ بواسطة";

            // groupPeriod
            groupPeriod.Controls.Add(lblPeriodValue);
            groupPeriod.Controls.Add(lblPeriod);
            groupPeriod.Controls.Add(lblYearValue);
            groupPeriod.Controls.Add(lblYear);
            groupPeriod.Location = new Point(310, 10);
            groupPeriod.Name = "groupPeriod";
            groupPeriod.Size = new Size(280, 160);
            groupPeriod.TabIndex = 1;
            groupPeriod.Text = "الفترة";

            // lblPeriodValue
            lblPeriodValue.Location = new Point(10, 70);
            lblPeriodValue.Name = "lblPeriodValue";
            lblPeriodValue.Size = new Size(107, 19);
            lblPeriodValue.TabIndex = 3;
            lblPeriodValue.Text = "فترة سنة 2026";

            // lblPeriod
            lblPeriod.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblPeriod.Appearance.ForeColor = Color.Gray;
            lblPeriod.Appearance.Options.UseFont = true;
            lblPeriod.Appearance.Options.UseForeColor = true;
            lblPeriod.Location = new Point(163, 70);
            lblPeriod.Name = "lblPeriod";
            lblPeriod.Size = new Size(106, 17);
            lblPeriod.TabIndex = 2;
            lblPeriod.Text = "الفترة المحاسبية";

            // lblYearValue
            lblYearValue.Location = new Point(10, 40);
            lblYearValue.Name = "lblYearValue";
            lblYearValue.Size = new Size(65, 19);
            lblYearValue.TabIndex = 1;
            lblYearValue.Text = "سنة 2026";

            // lblYear
            lblYear.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblYear.Appearance.ForeColor = Color.Gray;
            lblYear.Appearance.Options.UseFont = true;
            lblYear.Appearance.Options.UseForeColor = true;
            lblYear.Location = new Point(180, 40);
            lblYear.Name = "lblYear";
            lblYear.Size = new Size(89, 17);
            lblYear.TabIndex = 0;
            lblYear.Text = "السنة المالية";

            // groupBasics
            groupBasics.Controls.Add(lblDateValue);
            groupBasics.Controls.Add(lblDate);
            groupBasics.Controls.Add(lblRefValue);
            groupBasics.Controls.Add(lblRef);
            groupBasics.Location = new Point(608, 10);
            groupBasics.Name = "groupBasics";
            groupBasics.Size = new Size(280, 160);
            groupBasics.TabIndex = 0;
            groupBasics.Text = "الأساسيات";

            // lblDateValue
            lblDateValue.Location = new Point(10, 70);
            lblDateValue.Name = "lblDateValue";
            lblDateValue.Size = new Size(84, 19);
            lblDateValue.TabIndex = 3;
            lblDateValue.Text = "2026-02-26";

            // lblDate
            lblDate.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblDate.Appearance.ForeColor = Color.Gray;
            lblDate.Appearance.Options.UseFont = true;
            lblDate.Appearance.Options.UseForeColor = true;
            lblDate.Location = new Point(226, 70);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(43, 17);
            lblDate.TabIndex = 2;
            lblDate.Text = "التاريخ";

            // lblRefValue
            lblRefValue.Location = new Point(10, 40);
            lblRefValue.Name = "lblRefValue";
            lblRefValue.Size = new Size(76, 19);
            lblRefValue.TabIndex = 1;
            lblRefValue.Text = "JE-000001";

            // lblRef
            lblRef.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblRef.Appearance.ForeColor = Color.Gray;
            lblRef.Appearance.Options.UseFont = true;
            lblRef.Appearance.Options.UseForeColor = true;
            lblRef.Location = new Point(230, 40);
            lblRef.Name = "lblRef";
            lblRef.Size = new Size(39, 17);
            lblRef.TabIndex = 0;
            lblRef.Text = "الرقم";

            // groupItems
            groupItems.Controls.Add(gridControl1);
            groupItems.Controls.Add(panelTotals);
            groupItems.Dock = DockStyle.Fill;
            groupItems.Location = new Point(0, 280);
            groupItems.Name = "groupItems";
            groupItems.Size = new Size(900, 370);
            groupItems.TabIndex = 2;
            groupItems.Text = "تفاصيل البنود";

            // gridControl1
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.Location = new Point(2, 28);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(896, 290);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

            // gridView1
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;

            // panelTotals
            panelTotals.Appearance.BackColor = Color.FromArgb(20, 30, 50);
            panelTotals.Appearance.Options.UseBackColor = true;
            panelTotals.Controls.Add(lblTotalCredit);
            panelTotals.Controls.Add(lblTotalDebit);
            panelTotals.Controls.Add(lblFinalTotal);
            panelTotals.Dock = DockStyle.Bottom;
            panelTotals.Location = new Point(2, 318);
            panelTotals.Name = "panelTotals";
            panelTotals.Size = new Size(896, 50);
            panelTotals.TabIndex = 1;

            // lblTotalCredit
            lblTotalCredit.Appearance.BackColor = Color.RoyalBlue;
            lblTotalCredit.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblTotalCredit.Appearance.ForeColor = Color.White;
            lblTotalCredit.Appearance.Options.UseBackColor = true;
            lblTotalCredit.Appearance.Options.UseFont = true;
            lblTotalCredit.Appearance.Options.UseForeColor = true;
            lblTotalCredit.Appearance.Options.UseTextOptions = true;
            lblTotalCredit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTotalCredit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTotalCredit.Location = new Point(10, 10);
            lblTotalCredit.Name = "lblTotalCredit";
            lblTotalCredit.Size = new Size(100, 30);
            lblTotalCredit.TabIndex = 2;
            lblTotalCredit.Text = "115.00";

            // lblTotalDebit
            lblTotalDebit.Appearance.BackColor = Color.Crimson;
            lblTotalDebit.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblTotalDebit.Appearance.ForeColor = Color.White;
            lblTotalDebit.Appearance.Options.UseBackColor = true;
            lblTotalDebit.Appearance.Options.UseFont = true;
            lblTotalDebit.Appearance.Options.UseForeColor = true;
            lblTotalDebit.Appearance.Options.UseTextOptions = true;
            lblTotalDebit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTotalDebit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTotalDebit.Location = new Point(120, 10);
            lblTotalDebit.Name = "lblTotalDebit";
            lblTotalDebit.Size = new Size(100, 30);
            lblTotalDebit.TabIndex = 1;
            lblTotalDebit.Text = "115.00";

            // lblFinalTotal
            lblFinalTotal.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblFinalTotal.Appearance.ForeColor = Color.White;
            lblFinalTotal.Appearance.Options.UseFont = true;
            lblFinalTotal.Appearance.Options.UseForeColor = true;
            lblFinalTotal.Location = new Point(780, 15);
            lblFinalTotal.Name = "lblFinalTotal";
            lblFinalTotal.Size = new Size(101, 18);
            lblFinalTotal.TabIndex = 0;
            lblFinalTotal.Text = "الإجمالي النهائي";

            // JournalEntryDetailsForm
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 650);
            Controls.Add(groupItems);
            Controls.Add(panelInfo);
            Controls.Add(panelHeader);
            Name = "JournalEntryDetailsForm";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Text = "تفاصيل قيد اليومية";
            ((System.ComponentModel.ISupportInitialize)panelHeader).EndInit();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelInfo).EndInit();
            panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupReview).EndInit();
            groupReview.ResumeLayout(false);
            groupReview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupPeriod).EndInit();
            groupPeriod.ResumeLayout(false);
            groupPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupBasics).EndInit();
            groupBasics.ResumeLayout(false);
            groupBasics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupItems).EndInit();
            groupItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelTotals).EndInit();
            panelTotals.ResumeLayout(false);
            panelTotals.PerformLayout();
            ResumeLayout(false);
        }
    }
}
