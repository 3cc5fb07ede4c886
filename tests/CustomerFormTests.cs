/*
 * Tests the customer forms (invoices, returns, contracts, payments and the customer list) against
 * a fresh local server for each test. Each test first seeds records through the API with Post and
 * the Invoice helper, then builds and drives the forms inside Ui. In Ui it reads controls by field
 * name, clicks grid cells and action buttons, and answers dialogs through OnDialog. Pump waits for
 * asynchronous loads before each assertion. Some tests then read the server's records back to
 * confirm what the forms saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Forms.Customers;
using elevator_desktop.Forms.Customers.Contracts;
using elevator_desktop.Forms.Customers.Invoices;
using elevator_desktop.Forms.Customers.Payments;
using elevator_desktop.Forms.Customers.Returns;
using elevator_desktop.Helpers;
using elevator_desktop.Models;
using Xunit;

namespace elevator_desktop.Tests
{
    public class CustomerFormTests : FormTest
    {
        /// <summary>
        /// Fetches a list endpoint and gives each record as a dictionary; the response's data must
        /// be a JSON array, or the cast fails.
        /// </summary>
        private List<Dictionary<string, object>> List(string resource) => ((IEnumerable)Call("GET", "desktop/" + resource)).Cast<Dictionary<string, object>>().ToList();

        /// <summary>
        /// Seeds an invoice with fixed totals (100 subtotal, 15 tax, 115 total), dated 2026-05-01
        /// and in draft. With no items passed, the params array is empty and is posted as an empty
        /// items list, and company_id is sent as null.
        /// </summary>
        private int Invoice(string number, int customer, int? company = null, params object[] items) => Id(Post("desktop/customer-invoices", new
        {
            invoice_number = number, customer_id = customer, company_id = company, invoice_date = "2026-05-01", status = "draft",
            subtotal = 100, tax_amount = 15, total_amount = 115, items,
        }));

        [Fact]
        public void InvoiceListShowsTheCompanysInvoicesAndItsActionsReachTheServer()
        {
            // The three chart-of-accounts codes and the two accounting periods below are seeded so
            // the invoice's journal-entry action has accounts and a period to post into.
            int company = Id(Post("desktop/companies", new { name = "شركة المصاعد" }));
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة", company_id = company }));
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int motor = Id(Post("desktop/items", new { name = "محرك", primary_unit_id = unit }));
            Post("desktop/warehouses", new { name = "الرئيسي" });
            foreach (var (code, name) in new[] { ("1103", "العملاء"), ("4101", "المبيعات"), ("2103", "ضريبة القيمة المضافة") })
                Post("desktop/chart-of-accounts", new { code, name });
            int year = Id(Post("desktop/fiscal-years", new { name = "سنة 2026", start_date = "2026-01-01", end_date = "2026-12-31" }));
            Post("desktop/accounting-periods", new { fiscal_year_id = year, name = "أبريل", start_date = "2026-04-01", end_date = "2026-04-30" });
            int may = Id(Post("desktop/accounting-periods", new { fiscal_year_id = year, name = "مايو", start_date = "2026-05-01", end_date = "2026-05-31" }));
            // Only INV-1 carries the company, and INV-2 has none, so the company-filtered list
            // shows a single row.
            int mine = Invoice("INV-1", customer, company, new { item_id = motor, item_unit_id = unit, quantity = 1, unit_price = 100, tax_rate = 15, total = 115 });
            Invoice("INV-2", customer);
            // Set before the list form is created, because the list filters its invoices by this
            // company when it loads.
            SessionManager.User.company_id = company;

            Ui(() =>
            {
                var form = new CustomerInvoiceListForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                Assert.True(Pump(() => Rows(grid).Count == 1));
                Assert.Contains("INV-1", Rows(grid)[0]);
                Assert.Contains("برج المملكة", Rows(grid)[0]);

                string shown = null;
                // The view dialog is closed only once it shows INV-1; returning true from OnDialog
                // closes the dialog.
                OnDialog = dialog => (shown = Field<TextEdit>(dialog, "txtInvoiceNumber").Text) == "INV-1";
                // The actions cell holds 8 buttons, and button 0 opens the invoice for viewing.
                // Click aims at the middle of the n-th slot: x = width × (2·n+1) / 16, so with a
                // column 160 wide, button 0 is at x 10 and button 4 at x 90.
                Click(grid, 0, "الإجراءات", 0, 8);
                Assert.True(Pump(() => shown == "INV-1"));
                // Buttons 4, 5 and 7 create the journal entry, create the inventory issue and send
                // the invoice. Each pairs with the Arabic success message its message box must
                // show, and the message box is answered by the base class.
                foreach (var (button, message) in new[] { (4, "تم إنشاء القيد المحاسبي بنجاح"), (5, "تم إنشاء الصرف المخزني بنجاح"), (7, "تم إرسال الفاتورة بنجاح") })
                {
                    Click(grid, 0, "الإجراءات", button, 8);
                    Assert.True(Pump(() => Messages.Contains(message)));
                }
                // Sending has to move the server record to sent, not just show the message.
                Assert.Equal("sent", Get($"desktop/customer-invoices/{mine}")["status"]);
                // Button 6 deletes the invoice, and Answer defaults to Yes, so the confirmation is
                // accepted and the only row leaves the list.
                Click(grid, 0, "الإجراءات", 6, 8);
                Assert.True(Pump(() => Rows(grid).Count == 0));
            });

            var entry = List("journal-entries").Single();
            // The invoice date 2026-05-01 falls in the May period, not April, so the entry must
            // carry May's id along with the year's id.
            Assert.Equal($"{year} {may}", $"{entry["fiscal_year_id"]} {entry["accounting_period_id"]}");
            // The entry balances: 115 debit for the total, then credits of 100 for the subtotal
            // and 15 for the tax, in that order.
            Assert.Equal(new[] { "115:0", "0:100", "0:15" }, ((IEnumerable)entry["details"]).Cast<Dictionary<string, object>>().Select(d => $"{d["debit_amount"]}:{d["credit_amount"]}"));
            var issue = List("inventory-documents").Single();
            // The issue document holds the invoice's single motor line, and its items_count is 1.
            Assert.Equal($"issue {motor} 1", $"{issue["type"]} {((IEnumerable)issue["items"]).Cast<Dictionary<string, object>>().Single()["item_id"]} {issue["items_count"]}");
            // Only the invoice without a company survives, which shows that the delete reached the
            // server.
            Assert.Equal(new[] { "INV-2" }, List("customer-invoices").Select(i => i["invoice_number"]));
        }

        /// <summary>
        /// Opens an empty invoice form and waits for both of its asynchronous loads: the customer
        /// lookup's items and the generated invoice number. Until both arrive, setting the customer
        /// or saving would act on an incomplete form.
        /// </summary>
        private (CustomerInvoiceForm form, GridView view, GridControl grid) OpenNewInvoice()
        {
            var form = new CustomerInvoiceForm();
            form.Show();
            Assert.True(Pump(() => Field<LookUpEdit>(form, "lueCustomer").Items.Count > 0 && Field<TextEdit>(form, "txtInvoiceNumber").Text != ""));
            return (form, Field<GridView>(form, "gridViewItems"), Field<GridControl>(form, "gridControlItems"));
        }

        [Fact]
        public void NewInvoiceComputesLineAndInvoiceTotalsAndSaves()
        {
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة" }));
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int motor = Id(Post("desktop/items", new { name = "محرك", primary_unit_id = unit, sale_price = 100 }));
            int rope = Id(Post("desktop/items", new { name = "حبل", primary_unit_id = unit, sale_price = 50 }));

            Ui(() =>
            {
                var (form, view, grid) = OpenNewInvoice();
                Field<LookUpEdit>(form, "lueCustomer").EditValue = customer;
                // Clicking the cell opens its in-place editor. PostEditor then commits the value
                // to the row so the line and invoice totals are recalculated before the next cell.
                void Cell(int row, string caption, Action<System.Windows.Forms.Control> set)
                {
                    Click(grid, row, caption);
                    set(view.ActiveEditor);
                    view.PostEditor();
                }
                Field<SimpleButton>(form, "btnAddRow").PerformClick();
                Field<SimpleButton>(form, "btnAddRow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 2));
                // Choosing an item fills its unit and sale price, so only quantity and discount
                // are typed in.
                Cell(0, "الصنف", e => ((LookUpEdit)e).EditValue = motor);
                Cell(0, "الكمية", e => e.Text = "2");
                Cell(1, "الصنف", e => ((LookUpEdit)e).EditValue = rope);
                Cell(1, "الكمية", e => e.Text = "3");
                Cell(1, "الخصم", e => e.Text = "10");

                // Row 0 is 2 × 100 = 200 with the 15% tax giving 230.00. Column 5 is the empty
                // discount and column 6 the tax rate.
                Assert.Equal(new[] { "محرك", "قطعة", "محرك", "2.00", "100.00", "", "15", "230.00" }, Rows(grid)[0]);
                // Row 1 is 3 × 50 = 150, less the 10 discount = 140, plus 15% = 161.00.
                Assert.Equal("161.00", Rows(grid)[1][7]);
                // The subtotal adds lines before discount (200 + 150 = 350). The tax is 30 + 21 =
                // 51, and the total is 350 − 10 + 51 = 391.
                Assert.Equal("350.00", Field<TextEdit>(form, "txtSubtotal").Text);
                Assert.Equal("51.00", Field<TextEdit>(form, "txtTaxAmount").Text);
                Assert.Equal("391.00", Field<TextEdit>(form, "txtTotalAmount").Text);
                Field<SimpleButton>(form, "btnSave").PerformClick();
                // A successful save closes and disposes the form.
                Assert.True(Pump(() => form.IsDisposed));

                // Opened again from the list, to view and then to edit and save unchanged, it keeps its line totals, tax and total.
                var list = new CustomerInvoiceListForm();
                // The list shows the one invoice just saved.
                Shown(list, 1);
                string[] seen = null;
                OnDialog = dialog =>
                {
                    var items = Field<GridControl>(dialog, "gridControlItems");
                    // Collects the tax, the total and each line's total. The length reaches 4 only
                    // once both item rows have loaded, and the dialog closes once they have.
                    seen = new[] { Field<TextEdit>(dialog, "txtTaxAmount").Text, Field<TextEdit>(dialog, "txtTotalAmount").Text }.Concat(Rows(items).Select(r => r[7])).ToArray();
                    return Rows(items).Count == 2;
                };
                Click(Field<GridControl>(list, "gridControl1"), 0, "الإجراءات", 0, 8);
                Assert.True(Pump(() => seen?.Length == 4));
                Assert.Equal(new[] { "51.00", "391.00", "230.00", "161.00" }, seen);
                bool saved = false;
                // OnceEach keeps the handler from saving the same dialog again on later watcher
                // ticks. It returns true after Save has already closed the dialog.
                OnDialog = OnceEach(dialog =>
                {
                    Assert.True(Pump(() => Rows(Field<GridControl>(dialog, "gridControlItems")).Count == 2));
                    Save(dialog);
                    return saved = true;
                });
                // Button 3 of the 8 opens the invoice for editing.
                Click(Field<GridControl>(list, "gridControl1"), 0, "الإجراءات", 3, 8);
                Assert.True(Pump(() => saved));
            });

            var invoice = List("customer-invoices").Single();
            // After the unchanged edit is saved, the server still holds the same customer, the
            // totals 350/51/391 and both lines.
            Assert.Equal($"{customer} 350 51 391 2", $"{invoice["customer_id"]} {invoice["subtotal"]} {invoice["tax_amount"]} {invoice["total_amount"]} {((IList)invoice["items"]).Count}");
        }

        [Fact]
        public void NewInvoiceTakesTheMonthsNextNumberAndATakenNumberShowsTheArabicMessage()
        {
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة" }));
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int motor = Id(Post("desktop/items", new { name = "محرك", primary_unit_id = unit, sale_price = 100 }));
            // Invoice numbers are INV-yyyyMM-nnnn. Last month's two numbers must not count toward
            // this month's sequence.
            string month = "INV-" + DateTime.Now.ToString("yyyyMM") + "-", before = "INV-" + DateTime.Now.AddMonths(-1).ToString("yyyyMM") + "-";
            foreach (var number in new[] { before + "0001", before + "0002", month + "0001" }) Invoice(number, customer);

            Ui(() =>
            {
                var (form, view, grid) = OpenNewInvoice();
                // With only 0001 taken this month, the form proposes 0002.
                Assert.Equal(month + "0002", Field<TextEdit>(form, "txtInvoiceNumber").Text);
                // Taking 0002 on the server after the form proposed it makes the save collide.
                Invoice(month + "0002", customer);
                Field<LookUpEdit>(form, "lueCustomer").EditValue = customer;
                Field<SimpleButton>(form, "btnAddRow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 1));
                Click(grid, 0, "الصنف");
                ((LookUpEdit)view.ActiveEditor).EditValue = motor;
                Field<SimpleButton>(form, "btnSave").PerformClick();
                // The server refuses the duplicate and the form shows the Arabic "number already
                // used" message, but it stays open so the user can change the number.
                Assert.True(Pump(() => Messages.Contains("رقم الفاتورة مستخدم بالفعل، يرجى استخدام رقم آخر")));
                Assert.False(form.IsDisposed);
            });
            // Three seeded invoices plus the one posted inside the test; the refused save added
            // none.
            Assert.Equal(4, List("customer-invoices").Count);
        }

        [Fact]
        public void ViewedInvoiceCannotBeEditedUntilEdit()
        {
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة" }));
            // The form takes a typed invoice, so the server record's dictionary is converted into
            // that model.
            var invoice = new JavaScriptSerializer().ConvertToType<CustomerInvoice>(Get($"desktop/customer-invoices/{Invoice("INV-9", customer)}"));

            Ui(() =>
            {
                // The true argument opens the form for viewing, which this test checks as
                // read-only fields, a hidden save button and a grid that cannot be edited.
                var form = new CustomerInvoiceForm(invoice, true);
                form.Show();
                var lookup = Field<LookUpEdit>(form, "lueCustomer");
                Assert.True(Pump(() => lookup.Text == "برج المملكة"));
                Assert.Equal(new[] { "100.00", "15.00", "115.00" }, new[] { "txtSubtotal", "txtTaxAmount", "txtTotalAmount" }.Select(t => Field<TextEdit>(form, t).Text));
                Assert.True(lookup.ReadOnly);
                Assert.False(Field<SimpleButton>(form, "btnSave").Visible);
                Assert.False(Field<GridView>(form, "gridViewItems").OptionsBehavior.Editable);

                // Edit turns all three back on without reopening the form.
                Field<SimpleButton>(form, "btnEdit").PerformClick();
                Assert.False(lookup.ReadOnly);
                Assert.True(Field<SimpleButton>(form, "btnSave").Visible);
                Assert.True(Field<GridView>(form, "gridViewItems").OptionsBehavior.Editable);
            });
        }

        [Fact]
        public void ReturnFormSavesAReturnRefusingMissingFields()
        {
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة" }));
            int invoice = Invoice("INV-1", customer);

            Ui(() =>
            {
                var form = new CustomerReturnForm();
                form.Show();
                var customers = Field<LookUpEdit>(form, "lueCustomer");
                Assert.True(Pump(() => customers.Items.Count == 1));
                customers.EditValue = customer;
                var invoices = Field<LookUpEdit>(form, "lueInvoice");
                // The invoice lookup fills only after a customer is chosen, with that customer's
                // single invoice.
                Assert.True(Pump(() => invoices.Items.Count == 1));
                invoices.EditValue = invoice;
                Field<SimpleButton>(form, "btnSave").PerformClick();
                // Without a return number the save is refused with the "complete the required
                // data" message, and the form stays open.
                Assert.Contains("يرجى إكمال البيانات المطلوبة", Messages);
                Field<TextEdit>(form, "txtReturnNumber").Text = "RET-1";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.True(Pump(() => form.IsDisposed));
            });
            var saved = List("customer-returns").Single();
            // The saved return links the chosen customer and invoice and starts in draft.
            Assert.Equal($"{customer} {invoice} RET-1 draft", $"{saved["customer_id"]} {saved["customer_invoice_id"]} {saved["return_number"]} {saved["status"]}");
        }
    
        [Fact]
        public void CustomerContractAndPaymentListsShowTheirRecordsAndInvoicesTheirPaidAndRemaining()
        {
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة", phone = "011", tax_number = "300" }));
            Post("desktop/customers", new { name = "مول الرياض" });
            Post("desktop/customer-contracts", new { customer_id = customer, contract_number = "CC-1", title = "تركيب مصاعد", start_date = "2026-01-01", end_date = "2026-06-30", value = 90000, status = "active" });
            int invoice = Invoice("INV-1", customer);
            Invoice("INV-2", customer);
            Post("desktop/customer-payments", new { customer_id = customer, customer_invoice_id = invoice, payment_date = "2026-05-10", amount = 100, method = "cash" });

            Ui(() =>
            {
                // Two customers exist, and the first row shows the phone and tax number; the third
                // and fifth columns are empty.
                Assert.Equal(new[] { "برج المملكة", "011", "", "300", "" }, Shown(new CustomerListForm(), 2)[0]);
                // The contract value is shown with a thousands separator and two decimals.
                Assert.Equal(new[] { "CC-1", "تركيب مصاعد", "برج المملكة", "2026-01-01", "2026-06-30", "90,000.00", "active" }, Shown(new CustomerContractListForm(), 1)[0]);
                Assert.Equal(new[] { "برج المملكة", "INV-1", "2026-05-10", "100.00", "cash" }, Shown(new CustomerPaymentListForm(), 1)[0]);
                var invoices = new CustomerInvoiceListForm();
                var rows = Shown(invoices, 2);
                var grid = Field<GridControl>(invoices, "gridControl1");
                int paid = Column(grid, "المدفوع"), remaining = Column(grid, "المتبقي");
                // INV-1 has a 100 payment against its 115 total, which leaves 15.
                Assert.Equal(new[] { "100", "15" }, new[] { rows[0][paid], rows[0][remaining] });
                // INV-2 has no payment, so the whole 115 remains.
                Assert.Equal(new[] { "0", "115" }, new[] { rows[1][paid], rows[1][remaining] });
            });
        }

        [Fact]
        public void ReturnListShowsReturnsAndOpensTheReturnFormToAddViewOrEdit()
        {
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة" }));
            int invoice = Invoice("INV-1", customer);
            Post("desktop/customer-returns", new { customer_id = customer, customer_invoice_id = invoice, return_number = "RET-1", return_date = "2026-05-20", status = "draft", total_amount = 50 });

            Ui(() =>
            {
                var list = new elevator_desktop.Forms.Customers.Returns.CustomerReturnListForm();
                Assert.Equal(new[] { "RET-1", "برج المملكة", "INV-1", "2026-05-20", "50.00", "draft", "" }, Shown(list, 1)[0]);
                var seen = new List<string>();
                // Each dialog is recorded once with its title, its return number and whether save
                // is visible. The add and view dialogs are closed at once. The edit dialog renames
                // the return and saves, which closes it, so it returns false.
                OnDialog = OnceEach(dialog =>
                {
                    seen.Add($"{dialog.Text}:{Field<TextEdit>(dialog, "txtReturnNumber").Text}:{Field<SimpleButton>(dialog, "btnSave").Visible}");
                    if (dialog.Text != "تعديل بيانات المرتجع") return true;
                    Field<TextEdit>(dialog, "txtReturnNumber").Text = "RET-1A";
                    Field<SimpleButton>(dialog, "btnSave").PerformClick();
                    return false;
                });
                var grid = Field<GridControl>(list, "gridControl1");
                // The top panel's only button opens the add dialog.
                Field<PanelControl>(list, "panelTop").Controls.OfType<SimpleButton>().Single().PerformClick();
                // The actions cell has two buttons here: 0 views and 1 edits.
                Click(grid, 0, "الإجراءات", 0, 2);
                Click(grid, 0, "الإجراءات", 1, 2);
                Assert.True(Pump(() => Rows(grid)[0][0] == "RET-1A"));
                // The add dialog starts with an empty number, and only view hides the save button.
                Assert.Equal(new[] { "إضافة مرتجع جديد::True", "عرض بيانات المرتجع:RET-1:False", "تعديل بيانات المرتجع:RET-1:True" }, seen);
            });
        }
    }
}
