/*
 * Shows one fiscal year, fetched by id from AccountingService, with its accounting periods listed
 * in a grid. The constructor builds the grid columns and row actions first, then starts an async
 * load that fills the header and detail labels, shows or hides the action buttons by status, and
 * binds the periods to the grid. The edit, close-year and add-period handlers each call the
 * service or open a dialog, and on success call LoadData again, so the screen is redrawn from
 * freshly fetched data rather than patched in place.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Models;
using elevator_desktop.Services;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace elevator_desktop.Forms.Accounting.FiscalYears {
    public partial class FiscalYearDetailsForm : BaseXtraForm {
        /// <summary>
        /// Set once in the constructor; every service call and reload uses this id.
        /// </summary>
        int _fiscalYearId;
        AccountingService _accountingService = new AccountingService();
        RepositoryItemButtonEdit _actionsRepo;
        public FiscalYearDetailsForm(int fiscalYearId) {
            InitializeComponent();
            _fiscalYearId = fiscalYearId;
            // Right-to-left is applied after InitializeComponent so the designer layout is
            // mirrored for the Arabic text.
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            // SetupGrid must run before LoadData, because DisplayFiscalYear binds data to the
            // columns created here. LoadData is async void, so the constructor returns before data
            // arrives and the designer placeholder texts show until then.
            SetupGrid();
            LoadData();
        }
        void SetupGrid() {
            // Editable stays true so in-cell editors such as the action buttons can be activated,
            // while ReadOnly keeps cell values from being changed.
            viewPeriods.OptionsBehavior.Editable = true;
            viewPeriods.OptionsBehavior.ReadOnly = true;
            viewPeriods.OptionsView.ShowGroupPanel = false;
            viewPeriods.OptionsView.ColumnAutoWidth = true;

            // Field names must match the AccountingPeriod property names exactly, or the column
            // binds to nothing and stays blank.
            viewPeriods.Columns.Clear();
            var colName = viewPeriods.Columns.AddVisible("name", "الاسم"); colName.VisibleIndex = 0;
            var colStart = viewPeriods.Columns.AddVisible("start_date", "تاريخ البداية"); colStart.VisibleIndex = 1;
            var colEnd = viewPeriods.Columns.AddVisible("end_date", "تاريخ النهاية"); colEnd.VisibleIndex = 2;
            var colStatus = viewPeriods.Columns.AddVisible("status", "الحالة"); colStatus.VisibleIndex = 3;
            colStatus.AppearanceCell.Options.UseTextOptions = true;
            colStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // Add actions column
            _actionsRepo = new RepositoryItemButtonEdit();
            // Only the buttons are drawn, with no text box. Each button's Tag string is what the
            // click handler uses to tell the three actions apart.
            _actionsRepo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            _actionsRepo.Buttons.Clear();
            var viewBtn = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
            viewBtn.Caption = "عرض"; viewBtn.Tag = "view"; viewBtn.Appearance.ForeColor = System.Drawing.Color.Blue;
            _actionsRepo.Buttons.Add(viewBtn);
            var editBtn = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
            editBtn.Caption = "تعديل"; editBtn.Tag = "edit"; editBtn.Appearance.ForeColor = System.Drawing.Color.Orange;
            _actionsRepo.Buttons.Add(editBtn);
            var lockBtn = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
            lockBtn.Caption = "قفل"; lockBtn.Tag = "lock"; lockBtn.Appearance.ForeColor = System.Drawing.Color.Red;
            _actionsRepo.Buttons.Add(lockBtn);
            _actionsRepo.ButtonClick += (s, e) => {
                // The row is taken from the focused row. If it is not an AccountingPeriod, the
                // click does nothing.
                var period = viewPeriods.GetFocusedRow() as AccountingPeriod;
                if (period != null) {
                    // Only "view" does real work: it opens a modal details dialog for the period
                    // id. "edit" and "lock" both fall to the else branch, which just shows a
                    // message with the period name.
                    string action = e.Button.Tag.ToString();
                    if (action == "view") {
                        using (var detailsForm = new elevator_desktop.Forms.Accounting.AccountingPeriods.AccountingPeriodDetailsForm(period.id)) {
                            detailsForm.ShowDialog();
                        }
                    } else {
                        XtraMessageBox.Show($"إجراء على الفترة: {period.name}");
                    }
                }
            };
            this.gridPeriods.RepositoryItems.Add(_actionsRepo);
            var colActions = viewPeriods.Columns.AddVisible("actions", "الإجراءات");
            colActions.ColumnEdit = _actionsRepo;
            colActions.VisibleIndex = 4;
            colActions.Width = 150;

            // Format dates and status
            viewPeriods.CustomColumnDisplayText += (s, e) => {
                // Dates may arrive as text. For example, "2026-03-01T00:00:00" parses and displays
                // as 2026-03-01, while a value that does not parse keeps its default display text.
                if (e.Column.FieldName == "start_date" || e.Column.FieldName == "end_date") {
                    if (e.Value != null) {
                        DateTime dt;
                        if (DateTime.TryParse(e.Value.ToString(), out dt)) {
                            e.DisplayText = dt.ToString("yyyy-MM-dd");
                        }
                    }
                } else if (e.Column.FieldName == "status") {
                    if (e.Value != null) {
                        // The status is lowercased, so "OPEN", "open" and the Arabic word all show
                        // the same Arabic label. Any other status is shown as it stands.
                        string status = e.Value.ToString().ToLower();
                        if (status == "open" || status == "مفتوحة") e.DisplayText = "مفتوحة";
                        else if (status == "closed" || status == "مغلقة") e.DisplayText = "مغلقة";
                    }
                }
            };
            // Only open periods are painted green; every other status keeps the grid's default
            // colours.
            viewPeriods.CustomDrawCell += (s, e) => {
                if (e.Column.FieldName == "status") {
                    if (e.CellValue == null) return;
                    string status = e.CellValue.ToString().ToLower();
                    if (status == "open" || status == "مفتوحة") {
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 245, 200);
                        e.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
                    }
                }
            };
        }
        async void LoadData() {
            var year = await _accountingService.GetFiscalYear(_fiscalYearId);
            // A null result means the year could not be fetched, so the user is told and the form
            // closes instead of showing placeholder data.
            if (year != null) DisplayFiscalYear(year); else {
                XtraMessageBox.Show("تعذر جلب بيانات السنة المالية");
                this.Close();
            }
        }
        void DisplayFiscalYear(FiscalYear year) {
            lblFiscalYearName.Text = year.name;
            lblNameValue.Text = year.name;
            // "active" and "closed" are translated, and any other status is shown raw. The header
            // badge then copies the same text.
            lblStatusValue.Text = year.status == "active" ? "نشطة" : (year.status == "closed" ? "مغلقة" : year.status);
            lblStatus.Text = lblStatusValue.Text;


            // Editing, closing and adding periods are offered only for an active year, so after a
            // close and reload all three buttons disappear.
            btnEdit.Visible = year.status == "active";
            btnCloseYear.Visible = year.status == "active";
            btnAddPeriod.Visible = year.status == "active";
            DateTime dt;
            // If a date is null or fails to parse, the label keeps its previous text, which starts
            // as the designer placeholder.
            if (year.start_date != null) if (DateTime.TryParse(year.start_date, out dt)) lblStartDateValue.Text = dt.ToString("yyyy-MM-dd");
            if (year.end_date != null) if (DateTime.TryParse(year.end_date, out dt)) lblEndDateValue.Text = dt.ToString("yyyy-MM-dd");
            lblNotesValue.Text = string.IsNullOrEmpty(year.notes) ? "لا توجد ملاحظات" : year.notes;

            // A status other than these two leaves the badge colours as they were before.
            if (year.status == "active") {
                lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 245, 200);
                lblStatus.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            } else if (year.status == "closed") {
                lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 220, 220);
                lblStatus.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            }

            // A null period list becomes an empty list, so the grid shows no rows rather than
            // keeping stale ones.
            gridPeriods.DataSource = year.accounting_periods ?? new List<AccountingPeriod>();
            viewPeriods.BestFitColumns();
        }
        void btnBack_Click(object sender, EventArgs e) => this.Close();
        async void btnEdit_Click(object sender, EventArgs e) {
            // The year is fetched again rather than cached, so the edit dialog gets current data.
            // The form reloads only when the dialog returns OK.
            var year = await _accountingService.GetFiscalYear(_fiscalYearId);
            if (year != null) {
                using (var editForm = new FiscalYearEditForm(year)) {
                    if (editForm.ShowDialog() == DialogResult.OK) {
                        LoadData();
                    }
                }
            }
        }
        async void btnCloseYear_Click(object sender, EventArgs e) {
            if (XtraMessageBox.Show("هل أنت متأكد من إغلاق هذه السنة المالية؟ سيتم إغلاق كافة الفترات التابعة لها.", "تأكيد الإغلاق", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                // On success the reload turns the status to closed and hides the edit, close and
                // add-period buttons. On failure nothing on screen changes except the error
                // message.
                bool success = await _accountingService.UpdateFiscalYearStatus(_fiscalYearId, "closed");
                if (success) {
                    XtraMessageBox.Show("تم إغلاق السنة المالية بنجاح");
                    LoadData();
                } else {
                    XtraMessageBox.Show("حدث خطأ أثناء إغلاق السنة المالية");
                }
            }
        }
        async void btnAddPeriod_Click(object sender, EventArgs e) {
            // As with edit, the year is fetched fresh for the create dialog, and the period grid
            // is refreshed only when the dialog returns OK.
            var year = await _accountingService.GetFiscalYear(_fiscalYearId);
            if (year != null) {
                using (var form = new elevator_desktop.Forms.Accounting.AccountingPeriods.AccountingPeriodCreateForm(year)) {
                    if (form.ShowDialog() == DialogResult.OK) {
                        LoadData();
                    }
                }
            }
        }
    }
}
