/*
 * Shows one treasury's details and its transaction history in a right-to-left form. The
 * constructor stores the id, configures the grid's columns and display handlers, then starts
 * LoadData. LoadData fetches the treasury, fills the header labels through DisplayTreasury, then
 * fetches the report and binds its transactions to the grid. The edit, deposit, payment and
 * transfer buttons open modal forms and call LoadData again when the dialog returns OK.
 * _currentTreasury is set only after a successful fetch, and edit and delete do nothing until
 * then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Treasuries
{
    public partial class TreasuryDetailsForm : BaseXtraForm
    {
        /// <summary>
        /// Id supplied by the caller; every service call and every child create form uses it, and
        /// it never changes after construction.
        /// </summary>
        private int _treasuryId;
        /// <summary>
        /// Null until LoadData's first successful fetch, so the edit and delete handlers return
        /// early while it is null.
        /// </summary>
        private Models.Treasury _currentTreasury;
        private TreasuryService _treasuryService = new TreasuryService();

        public TreasuryDetailsForm(int treasuryId)
        {
            // Must run first, because SetupGrid and DisplayTreasury use controls that the designer
            // code creates.
            InitializeComponent();
            _treasuryId = treasuryId;

            // تفعيل RTL
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;

            // إعداد الجدول
            SetupGrid();

            // تحميل البيانات
            LoadData();
        }

        private void SetupGrid()
        {
            viewTransactions.OptionsBehavior.Editable = false;
            viewTransactions.OptionsView.ShowGroupPanel = false;
            viewTransactions.OptionsView.ColumnAutoWidth = true;

            // Removes any existing columns so none are duplicated. Bound columns take their values
            // from TreasuryTransaction properties whose names match the field names below.
            viewTransactions.Columns.Clear();

            var indexColumn = viewTransactions.Columns.AddVisible("rowIndex", "#");
            // No property is named rowIndex, so this column has no bound data and gets its values
            // from the CustomUnboundColumnData handler.
            indexColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            indexColumn.VisibleIndex = 0;
            indexColumn.Width = 40;

            viewTransactions.Columns.AddVisible("created_at", "التاريخ").VisibleIndex = 1;
            viewTransactions.Columns.AddVisible("transaction_type", "نوع العملية").VisibleIndex = 2;
            viewTransactions.Columns.AddVisible("transaction_id", "المرجع").VisibleIndex = 3;
            viewTransactions.Columns.AddVisible("amount", "المبلغ").VisibleIndex = 4;
            viewTransactions.Columns.AddVisible("balance_before", "الرصيد قبل").VisibleIndex = 5;
            viewTransactions.Columns.AddVisible("balance_after", "الرصيد بعد").VisibleIndex = 6;
            viewTransactions.Columns.AddVisible("description", "الوصف").VisibleIndex = 7;

            // تنسيق الأعمدة
            viewTransactions.Columns["amount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // "n2" means a group separator and two decimals in the current culture, so 1500 shows
            // as 1,500.00.
            viewTransactions.Columns["amount"].DisplayFormat.FormatString = "n2";
            viewTransactions.Columns["balance_before"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            viewTransactions.Columns["balance_before"].DisplayFormat.FormatString = "n2";
            viewTransactions.Columns["balance_after"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            viewTransactions.Columns["balance_after"].DisplayFormat.FormatString = "n2";

            // معالجة unbound columns
            viewTransactions.CustomUnboundColumnData += (s, e) =>
            {
                // The grid raises this event for both reading and writing. Only reads of rowIndex
                // are handled here.
                if (e.IsGetData && e.Column.FieldName == "rowIndex")
                {
                    // ListSourceRowIndex is zero-based, so the first item in the bound list shows
                    // 1 and the third shows 3.
                    e.Value = e.ListSourceRowIndex + 1;
                }
            };

            viewTransactions.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Column.FieldName == "transaction_type")
                {
                    if (e.Value != null)
                    {
                        // Lowercasing lets "Deposit" and "DEPOSIT" match. A value outside the five
                        // known types keeps its raw text, because DisplayText is left unchanged.
                        string val = e.Value.ToString().ToLower();
                        if (val == "deposit") e.DisplayText = "إيداع";
                        else if (val == "payment") e.DisplayText = "صرف";
                        else if (val == "transfer_in") e.DisplayText = "تحويل وارد";
                        else if (val == "transfer_out") e.DisplayText = "تحويل صادر";
                        else if (val == "initial") e.DisplayText = "رصيد افتتاحي";
                    }
                }
                else if (e.Column.FieldName == "created_at" && e.Value != null)
                {
                    DateTime date;
                    // If parsing fails, the cell keeps the text it already has. Otherwise it shows
                    // year-month-day and a 24-hour time down to the minute.
                    if (DateTime.TryParse(e.Value.ToString(), out date))
                        e.DisplayText = date.ToString("yyyy-MM-dd HH:mm");
                }
            };
        }

        private async void LoadData()
        {
            try
            {
                // LoadData is async void, so the constructor returns and the form shows before
                // this await completes.
                var treasury = await _treasuryService.GetTreasury(_treasuryId);

                if (treasury == null)
                {
                    XtraMessageBox.Show("تعذر جلب بيانات الخزينة");
                    // If no treasury comes back, the form closes and the transaction report is
                    // never requested.
                    this.Close();
                    return;
                }

                _currentTreasury = treasury;

                // عرض بيانات الخزينة
                DisplayTreasury(treasury);

                // تحميل المعاملات
                var response = await _treasuryService.GetTreasuryReport(_treasuryId, null, null);
                // If the key is missing, the grid keeps whatever data source it already had.
                if (response != null && response.ContainsKey("transactions"))
                {
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // Serializing the untyped value and deserializing it again turns the loosely
                    // typed content into a typed List<TreasuryTransaction> that the grid can bind
                    // to.
                    var transJson = serializer.Serialize(response["transactions"]);
                    var transactions = serializer.Deserialize<List<TreasuryTransaction>>(transJson);
                    gridTransactions.DataSource = transactions;
                }
            }
            catch (Exception ex)
            {
                // An error from either fetch or from the conversion ends up here. The form stays
                // open, showing whatever had already loaded.
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }

        private void DisplayTreasury(Models.Treasury treasury)
        {
            lblTitle.Text = "تفاصيل الخزينة: " + treasury.name;
            lblCodeValue.Text = treasury.code;
            lblNameValue.Text = treasury.name;
            // A missing branch, and below a missing responsible user, both show "-". An empty
            // location shows a "not specified" text instead.
            lblBranchValue.Text = treasury.branch != null ? treasury.branch.name : "-";
            lblLocationValue.Text = string.IsNullOrEmpty(treasury.location) ? "غير محدد" : treasury.location;
            lblResponsibleValue.Text = treasury.responsible_user != null ? treasury.responsible_user.name : "-";
            lblInitialBalanceValue.Text = treasury.initial_balance.ToString("n2");
            lblCurrentBalanceValue.Text = treasury.current_balance.ToString("n2");
            lblStatusValue.Text = treasury.is_active ? "نشط" : "غير نشط";
            if (treasury.is_active)
                lblStatusValue.ForeColor = System.Drawing.Color.Green;
            else
                lblStatusValue.ForeColor = System.Drawing.Color.Red;

            DateTime date;
            // If a timestamp is empty or won't parse, the label keeps its previous text. Only the
            // date part is shown.
            if (!string.IsNullOrEmpty(treasury.created_at) && DateTime.TryParse(treasury.created_at, out date))
                lblCreatedAtValue.Text = date.ToString("yyyy-MM-dd");
            if (!string.IsNullOrEmpty(treasury.updated_at) && DateTime.TryParse(treasury.updated_at, out date))
                lblUpdatedAtValue.Text = date.ToString("yyyy-MM-dd");
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Until the first load succeeds, there is no treasury object to pass to the edit form.
            if (_currentTreasury == null) return;

            // The using block disposes the dialog once ShowDialog returns. Any result other than
            // OK leaves this form as it is.
            using (var form = new TreasuryCreateForm(_currentTreasury))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Reloads both the header labels and the grid, so changes made in the dialog
                    // appear here.
                    LoadData();
                }
            }
        }

        private void btnAddDeposit_Click(object sender, EventArgs e)
        {
            using (var form = new Deposits.DepositCreateForm(_treasuryId))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // A new deposit changes the current balance and adds a transaction, so the
                    // whole form is refreshed. The payment and transfer handlers below do the
                    // same.
                    LoadData();
                }
            }
        }

        private void btnAddPayment_Click(object sender, EventArgs e)
        {
            using (var form = new Payments.PaymentCreateForm(_treasuryId))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            using (var form = new Transfers.TransferCreateForm(_treasuryId))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            if (_currentTreasury == null) return;

            // The service is called only if the user answers Yes.
            if (XtraMessageBox.Show("هل أنت متأكد من حذف هذه الخزينة؟", "تأكيد الحذف",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // If the service returns false, no message is shown and the form stays open.
                bool result = await _treasuryService.DeleteTreasury(_treasuryId);
                if (result)
                {
                    XtraMessageBox.Show("تم حذف الخزينة بنجاح");
                    // Returns OK to whoever opened this form with ShowDialog, before closing.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void btnViewAllTransactions_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("عرض جميع المعاملات (قيد التطوير)");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
