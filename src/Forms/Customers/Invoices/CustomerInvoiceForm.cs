/*
 * Shows a form for creating, editing or viewing one customer invoice, with a header, an editable
 * grid of line items and computed totals. When shown, it builds the grid columns first, then waits
 * for customers, contracts, items and units to load, then fills fields from the supplied invoice
 * or sets defaults for a new one. Each grid edit recalculates that row's tax and total and then
 * the invoice totals, all held in the shared `_invoiceItems` list. Save sends a dictionary to the
 * desktop customer-invoices endpoint, as POST when `_invoice` is null and PUT otherwise. View-only
 * mode hides the editing controls and shows action buttons; the edit button switches the same form
 * back into edit mode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Customers.Invoices
{
    /// <summary>
    /// Has two modes, chosen by the constructor: an editor for a new or existing invoice, and a
    /// read-only view with action buttons. `ToggleEditMode` moves from the view mode to the editor
    /// without reopening the form.
    /// </summary>
    public class CustomerInvoiceForm : BaseXtraForm
    {
        /// <summary>
        /// Each form instance creates its own service objects. They are used for invoices,
        /// contracts, customers, items, units and company data.
        /// </summary>
        private readonly CustomerService _customerService = new CustomerService();
        private readonly InventoryService _inventoryService = new InventoryService();
        private readonly CompanyService _companyService = new CompanyService();
        /// <summary>
        /// Null means a new invoice. This decides the window title, the number generation, and
        /// whether save uses POST or PUT. Delete, print, issuance and journal actions return early
        /// when it is null.
        /// </summary>
        private CustomerInvoice _invoice;
        /// <summary>
        /// The grid's data source. `LoadInvoiceData` replaces it with the invoice's own `items`
        /// list, so grid edits then change that list in place.
        /// </summary>
        private List<CustomerInvoiceItem> _invoiceItems = new List<CustomerInvoiceItem>();
        /// <summary>
        /// Filled by `LoadDropdowns` and read by the display-text handler, the unit filter and the
        /// price defaults. It stays empty until that load finishes.
        /// </summary>
        private List<Item> _availableItems = new List<Item>();
        /// <summary>
        /// Keeps the full contract list so the customer filter can narrow it and later restore it.
        /// </summary>
        private List<CustomerContract> _availableContracts = new List<CustomerContract>();
        private List<Unit> _availableUnits = new List<Unit>();
        private bool _isViewOnly = false;
        /// <summary>
        /// Set for the length of a save request, so a second click on save does nothing while the
        /// first is still awaiting the server.
        /// </summary>
        private bool _isSaving = false;

        /// <summary>
        /// Both parameters are optional, so `new CustomerInvoiceForm()` opens an empty editor. The
        /// customer handler is attached here, before any data is loaded, so setting the customer
        /// later in `LoadInvoiceData` also narrows the contract list.
        /// </summary>
        public CustomerInvoiceForm(CustomerInvoice invoice = null, bool isViewOnly = false)
        {
            InitializeComponent();
            _invoice = invoice;
            _isViewOnly = isViewOnly;
            
            this.lueCustomer.EditValueChanged += lueCustomer_EditValueChanged;
        }

        /// <summary>
        /// The order matters. `SetupGrid` must create the `item_id` and `item_unit_id` columns
        /// before `LoadDropdowns` looks them up to attach editors. The invoice values are applied
        /// only after the lookups have data sources, so the customer and contract ids can show as
        /// names.
        /// </summary>
        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            
            // إعداد الأعمدة والمصادر أولاً (تزامني)
            SetupGrid();
            
            // ثم تحميل البيانات من الـ API (غير متزامن)
            await LoadDropdowns();
            
            if (_invoice != null)
            {
                LoadInvoiceData();
                this.Text = _isViewOnly ? "عرض بيانات الفاتورة" : "تعديل بيانات الفاتورة";
            }
            else
            {
                this.Text = "إضافة فاتورة عميل جديدة";
                // Index 0 of the status items added in `InitializeComponent` is "draft".
                cboStatus.SelectedIndex = 0;
                deInvoiceDate.DateTime = DateTime.Now;
                // New invoices default to being due 30 days after today.
                deDueDate.DateTime = DateTime.Now.AddDays(30);
                // This call is not awaited, so the number box fills in only once the invoice list
                // has come back.
                GenerateInvoiceNumber();
            }

            // Runs after the data is loaded, so the read-only state and the draft check see the
            // final field values.
            if (_isViewOnly)
            {
                SetViewOnly();
            }
        }

        /// <summary>
        /// Builds the next number from the invoices the service returns. It keeps only numbers that
        /// begin with "INV-" plus the current year and month, parses the part after that prefix,
        /// and takes the highest value plus one. Example: if the suffixes 0007 and 0012 exist, the
        /// result ends in 0013. A suffix that fails to parse counts as 0. With no matches,
        /// `DefaultIfEmpty(0)` gives 0, so the result is 0001.
        /// </summary>
        private async void GenerateInvoiceNumber()
        {
            string invoicePrefix = "INV-" + DateTime.Now.ToString("yyyyMM") + "-";
            var existingInvoices = await _customerService.GetCustomerInvoices();
            int nextNumber = existingInvoices.Select(i => i.invoice_number ?? "").Where(n => n.StartsWith(invoicePrefix))
                .Select(n => int.TryParse(n.Substring(invoicePrefix.Length), out int number) ? number : 0).DefaultIfEmpty(0).Max() + 1;
            // "D4" pads to at least four digits; a value of 10000 prints in full with five.
            txtInvoiceNumber.Text = invoicePrefix + nextNumber.ToString("D4");
        }

        /// <summary>
        /// Rebuilds the columns by field name. These names must match the `CustomerInvoiceItem`
        /// properties, because both the display handler and `CellValueChanged` compare `FieldName`
        /// against them.
        /// </summary>
        private void SetupGrid()
        {
            this.gridViewItems.Columns.Clear();
            var colItemId = this.gridViewItems.Columns.AddVisible("item_id", "الصنف");
            var colUnitId = this.gridViewItems.Columns.AddVisible("item_unit_id", "الوحدة");
            var colDesc = this.gridViewItems.Columns.AddVisible("description", "الوصف");
            var colQty = this.gridViewItems.Columns.AddVisible("quantity", "الكمية");
            var colPrice = this.gridViewItems.Columns.AddVisible("unit_price", "سعر الوحدة");
            var colDiscount = this.gridViewItems.Columns.AddVisible("discount_amount", "الخصم");
            var colTax = this.gridViewItems.Columns.AddVisible("tax_rate", "الضريبة %");
            var colTotal = this.gridViewItems.Columns.AddVisible("total", "الإجمالي");

            // معالجة النص المعروض في الخلايا لعرض اسم الصنف والوحدة بدلاً من الأرقام أو النص الشاغر
            this.gridViewItems.CustomColumnDisplayText += (s, e) =>
            {
                // `ListSourceRowIndex` indexes directly into `_invoiceItems`. It is negative for
                // rows that are not data rows, and this guard skips those as well as any index
                // past the list's end.
                if (e.ListSourceRowIndex < 0 || _invoiceItems == null || e.ListSourceRowIndex >= _invoiceItems.Count) return;
                
                var row = _invoiceItems[e.ListSourceRowIndex];
                if (row == null) return;

                if (e.Column.FieldName == "item_id")
                {
                    // Replaces the text only when the grid would show the raw id, nothing, or the
                    // column caption. Text the lookup editor has already resolved is left alone.
                    if (e.Value != null && (e.DisplayText == e.Value.ToString() || string.IsNullOrEmpty(e.DisplayText) || e.DisplayText == "الصنف"))
                    {
                        // محاولة استخراج الاسم من البيانات المخزنة أولاً
                        if (!string.IsNullOrEmpty(row.item_name))
                        {
                            // A name stored on the row is preferred, so items loaded from the
                            // server show a name even if they are missing from `_availableItems`.
                            e.DisplayText = row.item_name;
                        }
                        else if (row.item_id.HasValue && _availableItems != null)
                        {
                            // Falls back to the loaded catalogue by id. If no item matches, the
                            // text is left unchanged.
                            var item = _availableItems.FirstOrDefault(x => x.id == row.item_id.Value);
                            if (item != null) e.DisplayText = item.name;
                        }
                    }
                }
                else if (e.Column.FieldName == "item_unit_id")
                {
                    // Uses the same rule as the item column: the unit name is substituted only for
                    // a raw id, an empty text or the caption.
                    if (e.Value != null && (e.DisplayText == e.Value.ToString() || string.IsNullOrEmpty(e.DisplayText) || e.DisplayText == "الوحدة"))
                    {
                        // محاولة استخراج الاسم من البيانات المخزنة أولاً
                        if (!string.IsNullOrEmpty(row.unit_name))
                        {
                            e.DisplayText = row.unit_name;
                        }
                        else if (row.item_unit_id.HasValue && _availableUnits != null)
                        {
                            var unit = _availableUnits.FirstOrDefault(x => x.id == row.item_unit_id.Value);
                            if (unit != null) e.DisplayText = unit.name;
                        }
                    }
                }
            };

            // Quantity, price, discount and total show two decimals; the tax rate shows as a whole
            // percentage.
            colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQty.DisplayFormat.FormatString = "n2";
            colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrice.DisplayFormat.FormatString = "n2";
            colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscount.DisplayFormat.FormatString = "n2";
            colTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTax.DisplayFormat.FormatString = "n0";
            colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotal.DisplayFormat.FormatString = "n2";
            
            // الإجمالي دائماً محسوب ولا يحتاج تعديل
            colTotal.OptionsColumn.AllowEdit = false;

            // Binds the list object itself. When the list is replaced, the grid must be rebound,
            // as `LoadInvoiceData` does.
            this.gridControlItems.DataSource = _invoiceItems;
            this.gridViewItems.CellValueChanged += GridViewItems_CellValueChanged;
            this.gridViewItems.ShownEditor += GridViewItems_ShownEditor;
        }

        /// <summary>
        /// When the unit cell's editor opens, it limits the dropdown to the units of the row's
        /// item. The handler returns early for any other column.
        /// </summary>
        private void GridViewItems_ShownEditor(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            if (view.FocusedColumn.FieldName == "item_unit_id")
            {
                // The focused row may have no item yet; in that case the dropdown gets an empty
                // list below.
                var item = view.GetRow(view.FocusedRowHandle) as CustomerInvoiceItem;
                LookUpEdit luedit = view.ActiveEditor as LookUpEdit;

                if (luedit != null)
                {
                    if (item != null && item.item_id.HasValue)
                    {
                        var selectedItem = _availableItems.FirstOrDefault(x => x.id == item.item_id.Value);
                        if (selectedItem != null)
                        {
                            var filteredUnits = new List<Unit>();

                            // إضافة الوحدات المرتبطة بالصنف
                            if (selectedItem.units != null && selectedItem.units.Any())
                            {
                                // Entries of the item's `units` collection wrap a unit object, and
                                // entries with a null unit are skipped.
                                filteredUnits.AddRange(selectedItem.units
                                    .Where(x => x.unit != null)
                                    .Select(x => x.unit));
                            }

                            // إضافة الوحدة الرئيسية للصنف
                            if (selectedItem.primary_unit != null)
                            {
                                // The primary unit is added only if its id is not already in the
                                // list, so it never appears twice.
                                if (!filteredUnits.Any(u => u.id == selectedItem.primary_unit.id))
                                    filteredUnits.Add(selectedItem.primary_unit);
                            }
                            else if (selectedItem.primary_unit_id.HasValue)
                            {
                                // When only `primary_unit_id` is present, the unit object is
                                // looked up in the full unit list. It is skipped if it is not
                                // found there.
                                if (!filteredUnits.Any(u => u.id == selectedItem.primary_unit_id.Value))
                                {
                                    var primaryUnit = _availableUnits.FirstOrDefault(u => u.id == selectedItem.primary_unit_id.Value);
                                    if (primaryUnit != null)
                                        filteredUnits.Add(primaryUnit);
                                }
                            }

                            // Assigned on the active editor, not on the column's repository item.
                            // The shared unit editor keeps the full list for showing other rows'
                            // units.
                            luedit.Properties.DataSource = filteredUnits.Any() ? filteredUnits : new List<Unit>();
                            return;
                        }
                    }

                    // في حالة لم يجد الصنف
                    luedit.Properties.DataSource = new List<Unit>();
                }
            }
        }

        /// <summary>
        /// Runs after a cell is committed. It first applies item or unit defaults, then recomputes
        /// this row, then the invoice totals.
        /// </summary>
        private void GridViewItems_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var item = gridViewItems.GetRow(e.RowHandle) as CustomerInvoiceItem;
            if (item == null) return;

            // عند تغيير الصنف
            if (e.Column.FieldName == "item_id")
            {
                if (item.item_id.HasValue)
                {
                    var selectedItem = _availableItems.FirstOrDefault(x => x.id == item.item_id.Value);
                    if (selectedItem != null)
                    {
                        // Choosing an item resets the row's unit to the primary unit, its price to
                        // the item's sale price (or 0), its description to the item name, and its
                        // tax rate to 15. This overwrites any values typed earlier for the row.
                        item.item_unit_id = selectedItem.primary_unit_id;
                        item.unit_price = selectedItem.sale_price ?? 0;
                        item.description = selectedItem.name;
                        item.tax_rate = 15; // Default VAT
                    }
                }
            }
            
            // عند تغيير الوحدة - تحديث السعر حسب سعر الوحدة
            if (e.Column.FieldName == "item_unit_id")
            {
                // Choosing a unit takes the price from the matching `units` entry. Otherwise, when
                // the unit is the primary one, it uses the item's sale price. Any other unit
                // leaves the price as it was.
                if (item.item_id.HasValue && item.item_unit_id.HasValue)
                {
                    var selectedItem = _availableItems.FirstOrDefault(x => x.id == item.item_id.Value);
                    if (selectedItem != null && selectedItem.units != null)
                    {
                        // البحث عن الوحدة في قائمة وحدات الصنف
                        var itemUnit = selectedItem.units.FirstOrDefault(x => x.unit_id == item.item_unit_id.Value);
                        if (itemUnit != null)
                        {
                            // استخدام سعر الوحدة من جدول item_units
                            item.unit_price = itemUnit.sale_price;
                        }
                        else
                        {
                            // إذا لم توجد الوحدة في القائمة، استخدم سعر البيع الافتراضي للصنف
                            // (يعني الوحدة الرئيسية)
                            if (item.item_unit_id == selectedItem.primary_unit_id)
                            {
                                item.unit_price = selectedItem.sale_price ?? 0;
                            }
                        }
                    }
                }
            }

            // Recomputes the row after any column except total. Missing values count as zero.
            // Example: quantity 3, price 100, discount 20 and tax 15 give a subtotal of 300, a net
            // of 280, tax of 42 and a total of 322.
            if (e.Column.FieldName != "total")
            {
                decimal qty = item.quantity ?? 0;
                decimal price = item.unit_price ?? 0;
                decimal discount = item.discount_amount ?? 0;
                decimal taxRate = item.tax_rate ?? 0;

                decimal rowSubtotal = qty * price;
                decimal rowNet = rowSubtotal - discount;
                // The tax is applied after the discount, to the net amount, not to the gross
                // subtotal.
                decimal rowTax = rowNet * taxRate / 100;
                
                item.tax_amount = rowTax;
                item.total = rowNet + rowTax;
                
                CalculateTotals();
                // The properties were set in code rather than through the editor, so the row is
                // redrawn to show the new price, tax and total.
                gridViewItems.RefreshRow(e.RowHandle);
            }
        }

        /// <summary>
        /// Adds up every row, treating nulls as zero: grand total = sum(quantity × price) −
        /// sum(discount) + sum(stored tax_amount). Example: rows (2 × 50, discount 0, tax 15) and
        /// (1 × 200, discount 20, tax 27) give 300 − 20 + 42 = 322. The tax uses each row's stored
        /// `tax_amount`, not its rate.
        /// </summary>
        private void CalculateTotals()
        {
            if (_invoiceItems == null) return;

            decimal subtotal = _invoiceItems.Sum(x => (x.quantity ?? 0) * (x.unit_price ?? 0));
            decimal discountTotal = _invoiceItems.Sum(x => x.discount_amount ?? 0);
            decimal taxTotal = _invoiceItems.Sum(x => x.tax_amount ?? 0);
            
            decimal grandTotal = subtotal - discountTotal + taxTotal;

            txtSubtotal.Text = subtotal.ToString("n2");
            txtDiscountAmount.Text = discountTotal.ToString("n2");
            txtTaxAmount.Text = taxTotal.ToString("n2");
            txtTotalAmount.Text = grandTotal.ToString("n2");
        }

        /// <summary>
        /// Loads four lists one after another, each awaited. For customers, items and units, it
        /// drops null entries, non-positive ids, empty names, and names equal to the placeholder
        /// caption.
        /// </summary>
        private async Task LoadDropdowns()
        {
            // تحميل العملاء
            var customersData = await _customerService.GetCustomers();
            var availableCustomers = customersData ?? new List<Customer>();
            availableCustomers = availableCustomers.Where(c => c != null && c.id > 0 && !string.IsNullOrEmpty(c.name) && c.name != "اسم العميل").ToList();
            
            lueCustomer.Properties.DataSource = availableCustomers;
            lueCustomer.Properties.DisplayMember = "name";
            lueCustomer.Properties.ValueMember = "id";
            lueCustomer.Properties.Columns.Clear();
            lueCustomer.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "اسم العميل", 200));
            lueCustomer.Properties.NullText = "-- اختر العميل --";
            lueCustomer.Properties.ShowHeader = true;
            lueCustomer.Properties.BestFit();

            // The contract list is stored as returned, and only a filtered copy is bound. The
            // customer handler later filters from the stored list.
            _availableContracts = await _customerService.GetCustomerContracts();
            var filteredContracts = (_availableContracts ?? new List<CustomerContract>()).Where(c => c != null && c.id > 0).ToList();
            
            lueContract.Properties.DataSource = filteredContracts;
            lueContract.Properties.DisplayMember = "contract_number";
            lueContract.Properties.ValueMember = "id";
            lueContract.Properties.Columns.Clear();
            lueContract.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("contract_number", "رقم العقد", 100));
            lueContract.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("title", "العنوان", 150));
            lueContract.Properties.NullText = "-- اختر العقد --";
            lueContract.Properties.BestFit();

            // تحميل الأصناف
            var itemsData = await _inventoryService.GetItems(null, null, null);
            _availableItems = itemsData ?? new List<Item>();
            // The field is reassigned to the filtered list, which is the list the item editor and
            // the later lookups use.
            _availableItems = _availableItems.Where(i => i != null && i.id > 0 && !string.IsNullOrEmpty(i.name) && i.name != "اسم الصنف").ToList();
            
            // إنشاء محرر مخصص للأصناف مع بحث
            var itemEditor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            itemEditor.DataSource = _availableItems;
            itemEditor.DisplayMember = "name";
            itemEditor.ValueMember = "id";
            itemEditor.NullText = "اختر الصنف";
            itemEditor.Columns.Clear();
            itemEditor.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("code", "الكود", 60));
            itemEditor.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "اسم الصنف", 150));
            itemEditor.PopupWidth = 250;
            
            this.gridControlItems.RepositoryItems.Add(itemEditor);
            // The null check relies on `SetupGrid` having created the column; without it, the
            // editor is simply not attached.
            if (this.gridViewItems.Columns["item_id"] != null)
                this.gridViewItems.Columns["item_id"].ColumnEdit = itemEditor;

            // تحميل الوحدات
            var unitsData = await _inventoryService.GetUnits();
            _availableUnits = unitsData ?? new List<Unit>();
            _availableUnits = _availableUnits.Where(u => u != null && u.id > 0 && !string.IsNullOrEmpty(u.name) && u.name != "الوحدة").ToList();
            
            // إنشاء محرر مخصص للوحدات
            var unitEditor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            unitEditor.DataSource = _availableUnits;
            unitEditor.DisplayMember = "name";
            unitEditor.ValueMember = "id";
            unitEditor.NullText = "الوحدة";
            unitEditor.Columns.Clear();
            unitEditor.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "الوحدة", 100));
            this.gridControlItems.RepositoryItems.Add(unitEditor);
            if (this.gridViewItems.Columns["item_unit_id"] != null)
                this.gridViewItems.Columns["item_unit_id"].ColumnEdit = unitEditor;
        }

        /// <summary>
        /// Limits the contract dropdown to the chosen customer's contracts. The filter applies only
        /// when `EditValue` is a boxed `int`; any other value, including null, restores the full
        /// stored list.
        /// </summary>
        private void lueCustomer_EditValueChanged(object sender, EventArgs e)
        {
            if (lueCustomer.EditValue != null && lueCustomer.EditValue is int customerId)
            {
                var customerContracts = _availableContracts.Where(c => c.customer_id == customerId).ToList();
                lueContract.Properties.DataSource = customerContracts;
            }
            else
            {
                lueContract.Properties.DataSource = _availableContracts;
            }
        }

        /// <summary>
        /// Fills the header from `_invoice`, then, if the invoice carries items, binds them and
        /// recomputes the totals. That overwrites the amounts shown from the invoice header.
        /// </summary>
        private void LoadInvoiceData()
        {
            // تعبئة البيانات الأولية
            lueCustomer.EditValue = _invoice.customer_id;
            // The customer is set before this line, so the contract list is already narrowed to
            // that customer's contracts.
            lueContract.EditValue = _invoice.customer_contract_id;
            
            txtInvoiceNumber.Text = _invoice.invoice_number;
            deInvoiceDate.DateTime = _invoice.invoice_date ?? DateTime.Now;
            // The due date falls back in order: the stored due date, then the invoice date plus 30
            // days, then today plus 30 days.
            deDueDate.DateTime = _invoice.due_date ?? _invoice.invoice_date?.AddDays(30) ?? DateTime.Now.AddDays(30);
            
            // عرض المبالغ
            txtTotalAmount.Text = _invoice.total_amount?.ToString("n2") ?? "0.00";
            txtSubtotal.Text = _invoice.subtotal?.ToString("n2") ?? "0.00";
            txtTaxAmount.Text = _invoice.tax_amount?.ToString("n2") ?? "0.00";
            // The discount is derived rather than read: subtotal + tax − total. Example: 1000 +
            // 150 − 1100 shows 50.00.
            txtDiscountAmount.Text = ((_invoice.subtotal ?? 0) + (_invoice.tax_amount ?? 0) - (_invoice.total_amount ?? 0)).ToString("n2");

            cboStatus.EditValue = _invoice.status;
            txtNotes.Text = _invoice.notes;
            txtAttachment.Text = _invoice.attachment;

            // تحميل الأصناف فقط إذا كانت موجودة في البيانات
            if (_invoice.items != null && _invoice.items.Any())
            {
                // The grid now edits the invoice object's own list. Clearing `DataSource` to null
                // before assigning the new list makes the grid bind to the new object.
                _invoiceItems = _invoice.items;
                gridControlItems.DataSource = null;
                gridControlItems.DataSource = _invoiceItems;
                gridViewItems.RefreshData();

                // إعادة حساب الإجماليات من الأصناف بعد تحميلها
                CalculateTotals();
            }
        }

        /// <summary>
        /// Makes every header field read-only, locks the grid, hides the editing buttons, and shows
        /// the action buttons, each enabled by a session permission.
        /// </summary>
        private void SetViewOnly()
        {
            lueCustomer.ReadOnly = true;
            lueContract.ReadOnly = true;
            txtInvoiceNumber.ReadOnly = true;
            deInvoiceDate.ReadOnly = true;
            deDueDate.ReadOnly = true;
            txtTotalAmount.ReadOnly = true;
            txtSubtotal.ReadOnly = true;
            txtTaxAmount.ReadOnly = true;
            txtDiscountAmount.ReadOnly = true;
            cboStatus.ReadOnly = true;
            txtNotes.ReadOnly = true;
            txtAttachment.ReadOnly = true;
            btnAttach.Enabled = false;

            gridViewItems.OptionsBehavior.Editable = false;
            
            // إخفاء أزرار الحفظ
            btnSave.Visible = false;
            btnAddRow.Visible = false;
            btnRemoveRow.Visible = false;

            // إظهار أزرار الإجراءات
            btnEdit.Visible = true;
            btnDelete.Visible = true;
            btnReturn.Visible = true;
            btnPrint.Visible = true;
            btnPayment.Visible = true;
            btnInventoryIssue.Visible = true;
            btnJournalEntry.Visible = true;

            // تعطيل الأزرار بناءً على الصلاحيات
            btnEdit.Enabled = Helpers.SessionManager.HasPermission("edit-invoice");
            btnDelete.Enabled = Helpers.SessionManager.HasPermission("delete-invoice");
            btnReturn.Enabled = Helpers.SessionManager.HasPermission("create-return");
            btnPayment.Enabled = Helpers.SessionManager.HasPermission("view-payments");
            btnInventoryIssue.Enabled = Helpers.SessionManager.HasPermission("create-issuance");
            btnJournalEntry.Enabled = Helpers.SessionManager.HasPermission("create-journal");

            // تعطيل خاصية التعديل إذا لم تكن مسودة
            if (_invoice != null && _invoice.status != "draft")
            {
                btnEdit.Enabled = false;
            }

            // ربط الإحداث
            btnEdit.Click += btnEdit_Click;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ToggleEditMode();
        }

        /// <summary>
        /// Asks for confirmation, then sends a delete for this invoice's id. On success it closes
        /// with `DialogResult.OK`; otherwise it shows the server error or a default message.
        /// </summary>
        private async void btnDelete_Click(object sender, EventArgs e)
        {
            if (_invoice == null) return;

            if (XtraMessageBox.Show("هل أنت متأكد من حذف هذه الفاتورة؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var response = await _customerService.DeleteDataV2($"desktop/customer-invoices/{_invoice.id}");

                if (response.success)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    XtraMessageBox.Show(response.error ?? "فشل في حذف الفاتورة", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fetches the invoice again by id, rather than using `_invoice`, so the preview is built
        /// from the server's full copy. It then gets the seller company, builds a QR payload and an
        /// HTML page, and shows that page in a modal preview with a print button.
        /// </summary>
        private async void btnPrint_Click(object sender, EventArgs e)
        {
            if (_invoice == null)
            {
                return;
            }

            try
            {
                // 1. جلب البيانات الكاملة للفاتورة
                var fullInvoice = await _customerService.GetCustomerInvoice(_invoice.id);
                if (fullInvoice == null)
                {
                    XtraMessageBox.Show("تعذر جلب بيانات الفاتورة للطباعة", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 2. جلب بيانات الشركة
                int? sellerCompanyId = Helpers.SessionManager.User?.company_id;
                if (!sellerCompanyId.HasValue && fullInvoice.company_id.HasValue)
                {
                    sellerCompanyId = fullInvoice.company_id.Value;
                }

                if (!sellerCompanyId.HasValue)
                {
                    XtraMessageBox.Show("بيانات الشركة غير متوفرة", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var sellerCompany = await _companyService.GetCompany(sellerCompanyId.Value);
                if (sellerCompany == null)
                {
                    XtraMessageBox.Show("تعذر جلب بيانات الشركة", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 3. توليد QR Code (ZATCA)
                string sellerName = sellerCompany.name ?? "";
                string taxNumber = sellerCompany.tax_number ?? "";
                // The QR timestamp prefers `created_at`, then `invoice_date`, then the current
                // time.
                DateTime invoiceDate = fullInvoice.created_at ?? fullInvoice.invoice_date ?? DateTime.Now;
                decimal total = fullInvoice.total_amount ?? 0;
                decimal vatAmount = fullInvoice.tax_amount ?? 0;

                // Empty strings replace a missing seller name or tax number, so the helper always
                // receives non-null text.
                string qrCode = Helpers.ZatcaQRCodeHelper.GenerateQRCode(sellerName, taxNumber, invoiceDate, total, vatAmount);

                // 4. توليد HTML Preview
                string htmlContent = Helpers.InvoicePrintHelper.GenerateInvoiceHtml(fullInvoice, sellerCompany, qrCode, Helpers.SessionManager.ApiBaseUrl);

                // 5. عرض شاشة المعاينة (WebBrowser)
                Form previewForm = new Form();
                previewForm.Text = "معاينة الطباعة - " + fullInvoice.invoice_number;
                previewForm.Size = new System.Drawing.Size(950, 800);
                previewForm.StartPosition = FormStartPosition.CenterScreen;

                WebBrowser webBrowser = new WebBrowser();
                webBrowser.Dock = DockStyle.Fill;
                // The HTML is loaded straight from memory; the API base URL passed to the helper
                // is all that links it back to the server.
                webBrowser.DocumentText = htmlContent;

                // إضافة زر طباعة داخل المعاينة
                Panel panel = new Panel();
                panel.Dock = DockStyle.Bottom;
                panel.Height = 50;
                
                DevExpress.XtraEditors.SimpleButton btnPrintConfirm = new DevExpress.XtraEditors.SimpleButton();
                btnPrintConfirm.Text = "طباعة الآن";
                btnPrintConfirm.Size = new System.Drawing.Size(120, 35);
                // Centers the button horizontally: 950 / 2 − 60 = 415, half the form width minus
                // half the button's 120 width.
                btnPrintConfirm.Location = new System.Drawing.Point(previewForm.Width / 2 - 60, 7);
                btnPrintConfirm.Click += (s, args) => 
                {
                    webBrowser.ShowPrintDialog();
                };

                panel.Controls.Add(btnPrintConfirm);
                previewForm.Controls.Add(webBrowser);
                previewForm.Controls.Add(panel);

                // `ShowDialog` blocks until the preview closes, and the `using` then disposes the
                // form and its browser.
                using (previewForm) previewForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from the fetches, the helpers or the preview is shown as a message
                // instead of escaping the async void handler.
                XtraMessageBox.Show("خطأ أثناء التحضير للطباعة: " + ex.Message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("سيتم إضافة شاشة المرتجعات قريباً", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private async void btnPayment_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("سيتم إضافة شاشة الدفعات قريباً", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks the server to create an issuance for this invoice. A message appears only on
        /// success; a false result shows nothing.
        /// </summary>
        private async void btnInventoryIssue_Click(object sender, EventArgs e)
        {
            if (_invoice == null) return;
            
            // استدعاء API لإنشاء إذن صرف
            var success = await _customerService.CreateInvoiceInventoryIssuance(_invoice.id);
            if (success)
            {
                XtraMessageBox.Show("تم إنشاء الصرف المخزني بنجاح", "نجاح", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same pattern for the journal entry: a server call, with feedback only on success.
        /// </summary>
        private async void btnJournalEntry_Click(object sender, EventArgs e)
        {
            if (_invoice == null) return;

            // استدعاء API لإنشاء قيد محاسبي
            var success = await _customerService.CreateInvoiceJournalEntry(_invoice.id);
            if (success)
            {
                XtraMessageBox.Show("تم إنشاء القيد المحاسبي بنجاح", "نجاح", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Unlocks the fields a user may change, but the invoice number and the total boxes stay
        /// read-only. The attachment box stays read-only too, so `btnAttach` becomes the only way
        /// to set it.
        /// </summary>
        private void ToggleEditMode()
        {
            // تفعيل الحقول للتعديل
            _isViewOnly = false;
            
            lueCustomer.ReadOnly = false;
            lueContract.ReadOnly = false;
            deInvoiceDate.ReadOnly = false;
            deDueDate.ReadOnly = false;
            cboStatus.ReadOnly = false;
            txtNotes.ReadOnly = false;
            btnAttach.Enabled = true;

            gridViewItems.OptionsBehavior.Editable = true;

            // تبديل الأزرار وإظهارها
            btnSave.Visible = true;
            btnAddRow.Visible = true;
            btnRemoveRow.Visible = true;
                        
            // إخفاء أزرار الإجراءات الأخرى في وضع التحرير
            btnEdit.Visible = false;
            btnDelete.Visible = false;
            btnReturn.Visible = false;
            btnPrint.Visible = false;
            btnPayment.Visible = false;
            btnInventoryIssue.Visible = false;
            btnJournalEntry.Visible = false;

            this.Text = "تعديل بيانات الفاتورة";
        }

        /// <summary>
        /// Commits the grid edit, checks the required input, builds the payload from the rows, and
        /// sends it. It closes on success and shows the collected errors on failure.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_isSaving) return;
            
            // Commits a cell still being edited into `_invoiceItems`, which also runs
            // `CellValueChanged`. Otherwise the last typed value would be missing from the check
            // and the payload.
            this.gridViewItems.PostEditor();
            this.gridViewItems.UpdateCurrentRow();

            // Requires a customer, an invoice number and at least one row. The rows themselves are
            // not checked, so an empty added row still counts.
            if (lueCustomer.EditValue == null || string.IsNullOrEmpty(txtInvoiceNumber.Text) || _invoiceItems.Count == 0)
            {
                XtraMessageBox.Show("يرجى إكمال البيانات المطلوبة وإضافة أصناف", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                _isSaving = true;
                
                // A missing status is sent as "draft".
                string status = cboStatus.EditValue != null ? cboStatus.EditValue.ToString() : "draft";

                // The totals are recomputed from the rows here, not read from the text boxes. Each
                // row sends its tax rate but not its tax amount, and its discount is sent as a
                // fixed "amount" type.
                var invoiceData = new Dictionary<string, object>
                {
                    { "customer_id", lueCustomer.EditValue },
                    { "customer_contract_id", lueContract.EditValue },
                    { "invoice_number", txtInvoiceNumber.Text },
                    { "invoice_date", deInvoiceDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                    { "due_date", deDueDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                    { "subtotal", _invoiceItems.Sum(x => (x.quantity ?? 0) * (x.unit_price ?? 0)) },
                    { "tax_amount", _invoiceItems.Sum(x => x.tax_amount ?? 0) },
                    { "total_amount", _invoiceItems.Sum(x => (x.quantity ?? 0) * (x.unit_price ?? 0)) - _invoiceItems.Sum(x => x.discount_amount ?? 0) + _invoiceItems.Sum(x => x.tax_amount ?? 0) },
                    { "status", status },
                    { "notes", txtNotes.Text },
                    { "attachment", txtAttachment.Text },
                    { "items", _invoiceItems.Select(x => new Dictionary<string, object>
                        {
                            { "item_id", x.item_id },
                            { "item_unit_id", x.item_unit_id },
                            { "description", x.description },
                            { "quantity", x.quantity },
                            { "unit_price", x.unit_price },
                            { "discount_amount", x.discount_amount ?? 0 },
                            { "discount_type", "amount" },
                            { "tax_rate", x.tax_rate ?? 0 }
                        }).ToList()
                    }
                };

                // إضافة company_id فقط إذا كان متوفرًا
                if (Helpers.SessionManager.User != null && Helpers.SessionManager.User.company_id.HasValue)
                {
                    // `company_id` is added only when the session user has one; otherwise the key
                    // is omitted altogether.
                    invoiceData["company_id"] = Helpers.SessionManager.User.company_id.Value;
                }

                ApiResponse response;
                // `_invoice` being null selects POST to the collection; otherwise it uses PUT to
                // this invoice's id.
                if (_invoice == null)
                {
                    response = await _customerService.PostDataV2("desktop/customer-invoices", invoiceData);
                }
                else
                {
                    response = await _customerService.PutDataV2($"desktop/customer-invoices/{_invoice.id}", invoiceData);
                }

                if (response.success)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    string errorMessage = response.error ?? "فشل في حفظ الفاتورة";
                    
                    // When a field error collection is present, it replaces the general error.
                    // Each entry contributes its messages joined by commas, without the field key.
                    if (response.errors != null && response.errors.Count > 0)
                    {
                        errorMessage = "يرجى تصحيح الأخطاء التالية:\n";
                        foreach (var error in response.errors)
                        {
                            errorMessage += $"- {string.Join(", ", error.Value)}\n";
                        }
                    }
                    
                    // Matches on the text of the composed message. It must contain both
                    // "invoice_number" and "taken" to be replaced by the duplicate-number message.
                    if (errorMessage.Contains("invoice_number") && errorMessage.Contains("taken"))
                        errorMessage = "رقم الفاتورة مستخدم بالفعل، يرجى استخدام رقم آخر";
                    
                    XtraMessageBox.Show(errorMessage, "خطأ في حفظ الفاتورة", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs even if the request throws, so the save button works again afterward.
                _isSaving = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// `List&lt;T&gt;` raises no change notifications, so the grid is told to reload after the
        /// blank row is added.
        /// </summary>
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            _invoiceItems.Add(new CustomerInvoiceItem());
            gridControlItems.RefreshDataSource();
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, and nothing is removed.
            if (gridViewItems.FocusedRowHandle >= 0)
            {
                var item = gridViewItems.GetRow(gridViewItems.FocusedRowHandle) as CustomerInvoiceItem;
                if (item != null)
                {
                    _invoiceItems.Remove(item);
                    gridControlItems.RefreshDataSource();
                    // Totals are recomputed so the removed row's amounts drop out right away.
                    CalculateTotals();
                }
            }
        }

        /// <summary>
        /// Stores only the chosen local file path in the text box. That string is what the save
        /// payload sends as `attachment`.
        /// </summary>
        private void btnAttach_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtAttachment.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// The designer container. `Dispose` releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LookUpEdit lueCustomer;
        private DevExpress.XtraEditors.LookUpEdit lueContract;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
        private DevExpress.XtraEditors.DateEdit deInvoiceDate;
        private DevExpress.XtraEditors.DateEdit deDueDate;
        private DevExpress.XtraEditors.TextEdit txtTotalAmount;
        private DevExpress.XtraEditors.TextEdit txtSubtotal;
        private DevExpress.XtraEditors.TextEdit txtTaxAmount;
        private DevExpress.XtraEditors.TextEdit txtDiscountAmount;
        private DevExpress.XtraEditors.ComboBoxEdit cboStatus;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraEditors.TextEdit txtAttachment;
        private DevExpress.XtraEditors.SimpleButton btnAttach;
        private DevExpress.XtraEditors.SimpleButton btnAddRow;
        private DevExpress.XtraEditors.SimpleButton btnRemoveRow;
        private DevExpress.XtraGrid.GridControl gridControlItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnReturn;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnPayment;
        private DevExpress.XtraEditors.SimpleButton btnInventoryIssue;
        private DevExpress.XtraEditors.SimpleButton btnJournalEntry;
        /// <summary>
        /// A right-to-left flow panel that arranges the action, save and cancel buttons. Inside it,
        /// the buttons' own `Location` values are overridden by the flow.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlActions;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;

        /// <summary>
        /// Disposes the components container only when called from `Dispose()`, then lets the base
        /// form release its controls.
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
        /// Creates and places the controls, fills the status list, and wires most button clicks.
        /// `btnEdit` gets its click handler in `SetViewOnly` instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lueCustomer = new DevExpress.XtraEditors.LookUpEdit();
            this.lueContract = new DevExpress.XtraEditors.LookUpEdit();
            this.txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            this.deInvoiceDate = new DevExpress.XtraEditors.DateEdit();
            this.deDueDate = new DevExpress.XtraEditors.DateEdit();
            this.txtTotalAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtSubtotal = new DevExpress.XtraEditors.TextEdit();
            this.txtTaxAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtDiscountAmount = new DevExpress.XtraEditors.TextEdit();
            this.cboStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.txtAttachment = new DevExpress.XtraEditors.TextEdit();
            this.btnAttach = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlItems = new DevExpress.XtraGrid.GridControl();
            this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnPayment = new DevExpress.XtraEditors.SimpleButton();
            this.btnInventoryIssue = new DevExpress.XtraEditors.SimpleButton();
            this.btnJournalEntry = new DevExpress.XtraEditors.SimpleButton();
            this.pnlActions = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lueCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueContract.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInvoiceDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInvoiceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDueDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttachment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).BeginInit();
            this.SuspendLayout();
            // 
            // lueCustomer
            // 
            this.lueCustomer.Location = new System.Drawing.Point(50, 40);
            this.lueCustomer.Name = "lueCustomer";
            this.lueCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "اسم العميل")});
            this.lueCustomer.Properties.DisplayMember = "name";
            this.lueCustomer.Properties.NullText = "-- اختر العميل --";
            this.lueCustomer.Properties.ValueMember = "id";
            this.lueCustomer.Size = new System.Drawing.Size(380, 20);
            this.lueCustomer.TabIndex = 1;
            // 
            // lueContract
            // 
            this.lueContract.Location = new System.Drawing.Point(470, 40);
            this.lueContract.Name = "lueContract";
            this.lueContract.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueContract.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("contract_number", "رقم العقد"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("title", "العنوان")});
            this.lueContract.Properties.DisplayMember = "contract_number";
            this.lueContract.Properties.NullText = "-- اختر العقد --";
            this.lueContract.Properties.ValueMember = "id";
            this.lueContract.Size = new System.Drawing.Size(380, 20);
            this.lueContract.TabIndex = 0;
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.Location = new System.Drawing.Point(50, 90);
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.Properties.ReadOnly = true;
            this.txtInvoiceNumber.Size = new System.Drawing.Size(380, 20);
            this.txtInvoiceNumber.TabIndex = 3;
            // 
            // deInvoiceDate
            // 
            this.deInvoiceDate.EditValue = null;
            this.deInvoiceDate.Location = new System.Drawing.Point(470, 90);
            this.deInvoiceDate.Name = "deInvoiceDate";
            this.deInvoiceDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deInvoiceDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deInvoiceDate.Size = new System.Drawing.Size(180, 20);
            this.deInvoiceDate.TabIndex = 4;
            // 
            // deDueDate
            // 
            this.deDueDate.EditValue = null;
            this.deDueDate.Location = new System.Drawing.Point(250, 140);
            this.deDueDate.Name = "deDueDate";
            this.deDueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDueDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDueDate.Size = new System.Drawing.Size(180, 20);
            this.deDueDate.TabIndex = 5;
            // 
            // cboStatus
            // 
            this.cboStatus.Location = new System.Drawing.Point(50, 140);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStatus.Properties.Items.AddRange(new object[] {
            "draft",
            "sent",
            "paid",
            "cancelled"});
            this.cboStatus.Size = new System.Drawing.Size(180, 20);
            this.cboStatus.TabIndex = 6;
            // 
            // gridControlItems
            // 
            this.gridControlItems.Location = new System.Drawing.Point(50, 190);
            this.gridControlItems.MainView = this.gridViewItems;
            this.gridControlItems.Name = "gridControlItems";
            this.gridControlItems.Size = new System.Drawing.Size(800, 250);
            this.gridControlItems.TabIndex = 7;
            this.gridControlItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItems});
            // 
            // gridViewItems
            // 
            this.gridViewItems.GridControl = this.gridControlItems;
            this.gridViewItems.Name = "gridViewItems";
            this.gridViewItems.OptionsView.ShowGroupPanel = false;
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(750, 445);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(100, 30);
            this.btnAddRow.TabIndex = 8;
            this.btnAddRow.Text = "+ إضافة صنف";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.Location = new System.Drawing.Point(640, 445);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Size = new System.Drawing.Size(100, 30);
            this.btnRemoveRow.TabIndex = 9;
            this.btnRemoveRow.Text = "- حذف صنف";
            this.btnRemoveRow.Click += new System.EventHandler(this.btnRemoveRow_Click);
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.Location = new System.Drawing.Point(50, 490);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.Properties.ReadOnly = true;
            this.txtSubtotal.Size = new System.Drawing.Size(150, 20);
            this.txtSubtotal.TabIndex = 10;
            // 
            // txtDiscountAmount
            // 
            this.txtDiscountAmount.Location = new System.Drawing.Point(50, 520);
            this.txtDiscountAmount.Name = "txtDiscountAmount";
            this.txtDiscountAmount.Properties.ReadOnly = true;
            this.txtDiscountAmount.Size = new System.Drawing.Size(150, 20);
            this.txtDiscountAmount.TabIndex = 11;
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.Location = new System.Drawing.Point(50, 550);
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Properties.ReadOnly = true;
            this.txtTaxAmount.Size = new System.Drawing.Size(150, 20);
            this.txtTaxAmount.TabIndex = 12;
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Location = new System.Drawing.Point(50, 580);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Properties.ReadOnly = true;
            this.txtTotalAmount.Size = new System.Drawing.Size(150, 20);
            this.txtTotalAmount.TabIndex = 13;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(470, 500);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(380, 60);
            this.txtNotes.TabIndex = 14;
            // 
            // txtAttachment
            // 
            this.txtAttachment.Location = new System.Drawing.Point(470, 570);
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.Properties.ReadOnly = true;
            this.txtAttachment.Size = new System.Drawing.Size(280, 20);
            this.txtAttachment.TabIndex = 15;
            // 
            // btnAttach
            // 
            this.btnAttach.Location = new System.Drawing.Point(760, 570);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(90, 20);
            this.btnAttach.TabIndex = 16;
            this.btnAttach.Text = "اختيار ملف";
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(640, 610);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "حفظ";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(50, 610);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "إغلاق";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(750, 610);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 35);
            this.btnEdit.TabIndex = 22;
            this.btnEdit.Text = "تعديل";
            this.btnEdit.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(640, 610);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 35);
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "حذف";
            this.btnDelete.Appearance.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(530, 610);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 35);
            this.btnReturn.TabIndex = 24;
            this.btnReturn.Text = "مرتجع";
            this.btnReturn.Visible = false;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(420, 610);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 35);
            this.btnPrint.TabIndex = 25;
            this.btnPrint.Text = "طباعة";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPayment
            // 
            this.btnPayment.Location = new System.Drawing.Point(310, 610);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(100, 35);
            this.btnPayment.TabIndex = 26;
            this.btnPayment.Text = "دفع";
            this.btnPayment.Visible = false;
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // btnInventoryIssue
            // 
            this.btnInventoryIssue.Location = new System.Drawing.Point(200, 610);
            this.btnInventoryIssue.Name = "btnInventoryIssue";
            this.btnInventoryIssue.Size = new System.Drawing.Size(100, 35);
            this.btnInventoryIssue.TabIndex = 27;
            this.btnInventoryIssue.Text = "إذن صرف";
            this.btnInventoryIssue.Visible = false;
            this.btnInventoryIssue.Click += new System.EventHandler(this.btnInventoryIssue_Click);
            // 
            // btnJournalEntry
            // 
            this.btnJournalEntry.Location = new System.Drawing.Point(160, 610);
            this.btnJournalEntry.Name = "btnJournalEntry";
            this.btnJournalEntry.Size = new System.Drawing.Size(100, 35);
            this.btnJournalEntry.TabIndex = 28;
            this.btnJournalEntry.Text = "قيد";
            this.btnJournalEntry.Visible = false;
            this.btnJournalEntry.Click += new System.EventHandler(this.btnJournalEntry_Click);
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.btnEdit);
            this.pnlActions.Controls.Add(this.btnDelete);
            this.pnlActions.Controls.Add(this.btnReturn);
            this.pnlActions.Controls.Add(this.btnPrint);
            this.pnlActions.Controls.Add(this.btnPayment);
            this.pnlActions.Controls.Add(this.btnInventoryIssue);
            this.pnlActions.Controls.Add(this.btnJournalEntry);
            this.pnlActions.Controls.Add(this.btnSave);
            this.pnlActions.Controls.Add(this.btnCancel);
            this.pnlActions.Location = new System.Drawing.Point(50, 605);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(850, 45);
            this.pnlActions.TabIndex = 30;
            this.pnlActions.WrapContents = false;
            this.pnlActions.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(440, 43);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 13);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "العميل";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(860, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(26, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "العقد";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(440, 93);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(56, 13);
            this.labelControl4.TabIndex = 21;
            this.labelControl4.Text = "رقم الفاتورة";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(660, 93);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "تاريخ الفاتورة";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(440, 143);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(62, 13);
            this.labelControl6.TabIndex = 23;
            this.labelControl6.Text = "تاريخ الاستحقاق";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(240, 143);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(28, 13);
            this.labelControl7.TabIndex = 24;
            this.labelControl7.Text = "الحالة";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(210, 493);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(73, 13);
            this.labelControl8.TabIndex = 25;
            this.labelControl8.Text = "الإجمالي الفرعي";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(210, 523);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(31, 13);
            this.labelControl9.TabIndex = 26;
            this.labelControl9.Text = "الخصم";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(210, 553);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(39, 13);
            this.labelControl10.TabIndex = 27;
            this.labelControl10.Text = "الضريبة";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(210, 583);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(42, 13);
            this.labelControl11.TabIndex = 28;
            this.labelControl11.Text = "الإجمالي";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(860, 503);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(41, 13);
            this.labelControl12.TabIndex = 29;
            this.labelControl12.Text = "ملاحظات";
            // 
            // CustomerInvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 660);
            this.Controls.Add(this.pnlActions);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnAttach);
            this.Controls.Add(this.txtAttachment);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.txtTotalAmount);
            this.Controls.Add(this.txtTaxAmount);
            this.Controls.Add(this.txtDiscountAmount);
            this.Controls.Add(this.txtSubtotal);
            this.Controls.Add(this.btnRemoveRow);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.gridControlItems);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.deDueDate);
            this.Controls.Add(this.deInvoiceDate);
            this.Controls.Add(this.txtInvoiceNumber);
            this.Controls.Add(this.lueContract);
            this.Controls.Add(this.lueCustomer);
            this.Name = "CustomerInvoiceForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "فاتورة عميل";
            ((System.ComponentModel.ISupportInitialize)(this.lueCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueContract.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInvoiceDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInvoiceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDueDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttachment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
