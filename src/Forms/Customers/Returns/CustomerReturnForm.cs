/*
 * Creates, edits or displays a customer invoice return. The constructor fills the customer lookup.
 * It then either copies an existing return into the editors or sets defaults for a new one, and
 * locks the editors when the form is view-only. Choosing a customer loads that customer's invoices
 * into the invoice lookup. Saving checks the required fields and builds a field dictionary whose
 * total is summed from the item list. It then posts a new return or puts to the existing one's id,
 * and closes with OK only when the service reports success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elevator_desktop.Helpers;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Customers.Returns
{
    public partial class CustomerReturnForm : BaseXtraForm
    {
        private CustomerService _customerService = new CustomerService();
        private CustomerInvoiceReturn _return;
        private bool _isViewOnly;
        /// <summary>
        /// Item list bound to the grid and summed for total_amount; LoadReturnData replaces it with
        /// the loaded return's items when those exist.
        /// </summary>
        private List<CustomerInvoiceReturnItem> _returnItems = new List<CustomerInvoiceReturnItem>();

        public CustomerReturnForm(CustomerInvoiceReturn returnObj = null, bool isViewOnly = false)
        {
            InitializeComponent();
            _return = returnObj;
            _isViewOnly = isViewOnly;
            // LoadInitialData is async void, so the constructor continues once its first await
            // yields, and the customer data source may be assigned after LoadReturnData has set
            // the editor values.
            LoadInitialData();

            if (_return != null)
            {
                LoadReturnData();
                this.Text = _isViewOnly ? "عرض بيانات المرتجع" : "تعديل بيانات المرتجع";
            }
            else
            {
                this.Text = "إضافة مرتجع جديد";
                deReturnDate.DateTime = DateTime.Now;
                // Index 0 is "draft", the first status added to the combo in the designer.
                cboStatus.SelectedIndex = 0;
            }

            if (_isViewOnly)
            {
                SetViewOnly();
            }
        }

        private async void LoadInitialData()
        {
            var customers = await _customerService.GetCustomers();
            // When the signed-in user has a company id, only customers with that same company id
            // are kept.
            if (SessionManager.User != null && SessionManager.User.company_id.HasValue)
            {
                customers = customers.Where(c => c.company_id == SessionManager.User.company_id.Value).ToList();
            }
            lueCustomer.Properties.DataSource = customers;
            lueCustomer.Properties.DisplayMember = "name";
            lueCustomer.Properties.ValueMember = "id";
            
            gridControlItems.DataSource = _returnItems;
        }

        private async void lueCustomer_EditValueChanged(object sender, EventArgs e)
        {
            // The pattern match already rejects null; clearing the customer leaves the previous
            // invoice list in place.
            if (lueCustomer.EditValue != null && lueCustomer.EditValue is int customerId)
            {
                var invoices = await _customerService.GetCustomerInvoices(customerId);
                lueInvoice.Properties.DataSource = invoices;
            }
        }

        private void LoadReturnData()
        {
            // Setting the customer raises EditValueChanged, which loads that customer's invoices
            // for the invoice lookup.
            lueCustomer.EditValue = _return.customer_id;
            lueInvoice.EditValue = _return.customer_invoice_id;
            txtReturnNumber.Text = _return.return_number;
            deReturnDate.DateTime = _return.return_date;
            cboStatus.EditValue = _return.status;
            txtNotes.Text = _return.notes;
            // When items is null, the empty list from the field initializer stays bound to the
            // grid.
            if (_return.items != null)
            {
                _returnItems = _return.items;
                gridControlItems.DataSource = _returnItems;
            }
        }

        private void SetViewOnly()
        {
            lueCustomer.ReadOnly = true;
            lueInvoice.ReadOnly = true;
            txtReturnNumber.ReadOnly = true;
            deReturnDate.ReadOnly = true;
            cboStatus.ReadOnly = true;
            txtNotes.ReadOnly = true;
            btnSave.Visible = false;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Date and status are not checked here; a new form gets defaults for both in the
            // constructor.
            if (lueCustomer.EditValue == null || lueInvoice.EditValue == null || string.IsNullOrEmpty(txtReturnNumber.Text))
            {
                XtraMessageBox.Show("يرجى إكمال البيانات المطلوبة", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var apiData = new Dictionary<string, object>
            {
                { "customer_id", lueCustomer.EditValue },
                { "customer_invoice_id", lueInvoice.EditValue },
                { "return_number", txtReturnNumber.Text },
                { "return_date", deReturnDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "status", cboStatus.EditValue },
                { "notes", txtNotes.Text },
                { "total_amount", _returnItems.Sum(x => x.total) }
            };

            if (SessionManager.User != null && SessionManager.User.company_id.HasValue)
            {
                // The company_id key is added only when the user has a company; otherwise it is
                // absent from the request.
                apiData["company_id"] = SessionManager.User.company_id.Value;
            }

            bool success;
            // Disabling Save during the request blocks repeat submissions until the call returns.
            btnSave.Enabled = false;
            // No loaded return means a new record, so it is posted; otherwise the return's id goes
            // into the PUT path.
            if (_return == null)
            {
                success = await _customerService.PostData("desktop/customer-returns", apiData);
            }
            else
            {
                success = await _customerService.PutData($"desktop/customer-returns/{_return.id}", apiData);
            }
            btnSave.Enabled = true;

            // On failure the form stays open with its entries kept, and no message is shown here.
            if (success)
            {
                XtraMessageBox.Show("تم حفظ البيانات بنجاح");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
