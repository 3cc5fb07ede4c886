/*
 * Drives purchasing and asset screens end to end. Each test seeds records with Post against
 * desktop API resources, then builds forms inside Ui, edits controls reached by their field names,
 * clicks buttons and reads grid rows back as formatted strings. Saved data is checked afterwards
 * through List, which reads a resource back as dictionaries. Pump is asserted true for a condition
 * before any assertion that depends on data loading or a form closing. Expected grid text fixes
 * both values and formatting: two decimals with thousands separators.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using elevator_desktop.Forms.Assets.AssetCategories;
using elevator_desktop.Forms.Assets.AssetDepreciations;
using elevator_desktop.Forms.Assets.AssetDisposals;
using elevator_desktop.Forms.Assets.AssetMaintenances;
using elevator_desktop.Forms.Assets.Assets;
using elevator_desktop.Forms.Purchasing.GoodsReceiptNotes;
using elevator_desktop.Forms.Purchasing.PurchaseOrders;
using elevator_desktop.Forms.Purchasing.PurchaseRequisitions;
using elevator_desktop.Forms.Purchasing.QuotationRequests;
using elevator_desktop.Forms.Purchasing.Quotations;
using elevator_desktop.Forms.Purchasing.Reports;
using elevator_desktop.Forms.Suppliers;
using elevator_desktop.Models;
using Xunit;

namespace elevator_desktop.Tests
{
    public class PurchasingFormTests : FormTest
    {
        /// <summary>
        /// Issues GET desktop/&lt;resource&gt; and casts every element to a dictionary; an element
        /// of another type throws and fails the test.
        /// </summary>
        private List<Dictionary<string, object>> List(string resource) => ((IEnumerable)Call("GET", "desktop/" + resource)).Cast<Dictionary<string, object>>().ToList();

        [Fact]
        public void SupplierFormCreatesAndUpdatesASupplierRefusingAnEmptyName()
        {
            Ui(() =>
            {
                var form = new SupplierForm();
                form.Show();
                Field<TextEdit>(form, "txtCity").Text = "جدة";
                // The first save has a city but no name, so it must be refused with a message and
                // the form must stay open. Only the second save, with a name, closes the form.
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.Contains("يرجى إدخال اسم المورد", Messages);
                Field<TextEdit>(form, "txtName").Text = "مؤسسة الحديد";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.True(Pump(() => form.IsDisposed));
            });
            var created = List("suppliers").Single();
            // Single proves that the two clicks created exactly one supplier. Status was never
            // entered, so active comes from a default.
            Assert.Equal(new object[] { "مؤسسة الحديد", "جدة", "active" }, new[] { created["name"], created["city"], created["status"] });

            Ui(() =>
            {
                // The edit form is built from the created dictionary converted to a Supplier.
                // Single afterwards proves the save updated that record rather than adding
                // another.
                var form = new SupplierForm(new JavaScriptSerializer().ConvertToType<Supplier>(created));
                form.Show();
                Assert.Equal("مؤسسة الحديد", Field<TextEdit>(form, "txtName").Text);
                Field<TextEdit>(form, "txtCity").Text = "الدمام";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.True(Pump(() => form.IsDisposed));
            });
            Assert.Equal("الدمام", List("suppliers").Single()["city"]);
        }

        [Fact]
        public void AssetCategoryFormSavesACategoryRefusingAnEmptyName()
        {
            int account = Id(Post("desktop/chart-of-accounts", new { code = "1501", name = "المعدات", is_active = true }));

            Ui(() =>
            {
                var form = new AssetCategoryCreateForm();
                form.Show();
                var asset = Field<LookUpEdit>(form, "lookUpAsset");
                // The account lookup must list exactly the one chart-of-accounts entry posted
                // above before the form is used.
                Assert.True(Pump(() => asset.Items.Count == 1));
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.Contains("يرجى إدخال اسم الفئة", Messages);
                Field<TextEdit>(form, "txtName").Text = "معدات الرفع";
                Field<SpinEdit>(form, "spinRate").Value = 20;
                Field<SpinEdit>(form, "spinLife").Value = 5;
                asset.EditValue = account;
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.True(Pump(() => form.IsDisposed));
            });
            var category = List("asset-categories").Single();
            // Rate 20, life 5 and the chosen account id must all reach the saved category
            // unchanged.
            Assert.Equal($"معدات الرفع 20 5 {account}", $"{category["name"]} {category["depreciation_rate"]} {category["useful_life_years"]} {category["asset_account"]}");
        }

        [Fact]
        public void RequisitionDetailsShowTheLinesAndTheirTotal()
        {
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int motor = Id(Post("desktop/items", new { name = "محرك", primary_unit_id = unit }));
            int rope = Id(Post("desktop/items", new { name = "حبل", primary_unit_id = unit }));
            int center = Id(Post("desktop/cost-centers", new { code = "CC1", name = "البرج", name_ar = "البرج" }));
            int requisition = Id(Post("desktop/purchase-requisitions", new
            {
                requisition_number = "PR-1", status = "approved", description = "قطع للبرج", cost_center_id = center,
                items = new object[]
                {
                    new { item_id = motor, unit_id = unit, cost_center_id = center, quantity = 2, estimated_unit_price = 150 },
                    new { item_id = rope, unit_id = unit, quantity = 3, estimated_unit_price = 20 },
                },
            }));

            Ui(() =>
            {
                var form = new PurchaseRequisitionDetailsForm(requisition);
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                // Line totals are quantity × estimated price: 2 × 150 = 300 and 3 × 20 = 60, so
                // the footer shows 360.00. The rope line has no cost center of its own and shows a
                // fallback label rather than the requisition's center.
                Assert.True(Pump(() => Rows(grid).Count == 2));
                Assert.Equal(new[] { "محرك", "2.00", "قطعة", "150.00", "300.00", "البرج" }, Rows(grid)[0]);
                Assert.Equal(new[] { "حبل", "3.00", "قطعة", "20.00", "60.00", "عام" }, Rows(grid)[1]);
                Assert.Equal("موافق عليه", Field<LabelControl>(form, "lblStatus").Text);
                Assert.Equal("البرج", Field<LabelControl>(form, "lblCostCenter").Text);
                // The total is a plain WinForms Label placed among the grid's child controls, and
                // exactly one such label is expected.
                Assert.Equal("الإجمالي: 360.00", grid.Controls.OfType<System.Windows.Forms.Label>().Single().Text);
            });
        }
    
        [Fact]
        public void SupplierListAddsViewsAndEditsSuppliersThroughSupplierForm()
        {
            Post("desktop/suppliers", new { name = "مؤسسة الحديد", contact_person = "خالد", phone = "050", city = "جدة", status = "active" });
            Post("desktop/suppliers", new { name = "شركة الكابلات", status = "inactive" });

            Ui(() =>
            {
                var list = new SupplierListForm();
                // The supplier list shows seven columns; fields that were not posted appear as
                // empty strings.
                Assert.Equal(new[] { "مؤسسة الحديد", "خالد", "050", "", "جدة", "active", "" }, Shown(list, 2)[0]);
                var grid = Field<GridControl>(list, "gridControl1");
                var seen = new List<string>();
                // The handler records each dialog's title, whether the name box is read-only and
                // whether Save is visible. Only the edit dialog is changed and saved, and for it
                // the handler returns false; other dialogs return true.
                OnDialog = OnceEach(dialog =>
                {
                    seen.Add($"{dialog.Text}:{Field<TextEdit>(dialog, "txtName").ReadOnly}:{Field<SimpleButton>(dialog, "btnSave").Visible}");
                    if (dialog.Text != "تعديل بيانات المورد") return true;
                    Field<TextEdit>(dialog, "txtCity").Text = "مكة";
                    Field<SimpleButton>(dialog, "btnSave").PerformClick();
                    return false;
                });
                Field<PanelControl>(list, "panelTop").Controls.OfType<SimpleButton>().Single().PerformClick();
                // The add button and the two action clicks must open the add, view and edit
                // dialogs in that order, with the view dialog read-only and without Save.
                Click(grid, 0, "الإجراءات", 0, 2);
                Click(grid, 0, "الإجراءات", 1, 2);
                // Column 4 of the first row is the city, so the edit is confirmed once the grid
                // shows the new value.
                Assert.True(Pump(() => Rows(grid)[0][4] == "مكة"));
                Assert.Equal(new[] { "إضافة مورد جديد:False:True", "عرض بيانات المورد:True:False", "تعديل بيانات المورد:False:True" }, seen);
            });
        }

        [Fact]
        public void SupplierContractInvoiceAndPaymentListsShowPaidAndRemainingFromPayments()
        {
            int supplier = Id(Post("desktop/suppliers", new { name = "مؤسسة الحديد" }));
            Post("desktop/supplier-contracts", new { supplier_id = supplier, contract_number = "SC-1", title = "توريد حديد", start_date = "2026-01-01", end_date = "2026-12-31", value = 50000, status = "active" });
            int invoice = Id(Post("desktop/supplier-invoices", new { supplier_id = supplier, invoice_number = "SI-1", invoice_date = "2026-02-01", total_amount = 1000, status = "partial" }));
            Post("desktop/supplier-invoices", new { supplier_id = supplier, invoice_number = "SI-2", invoice_date = "2026-02-05", total_amount = 400, status = "unpaid" });
            // Payments of 300 and 200 against SI-1 give paid 500 and remaining 1000 − 500 = 500.
            // SI-2 has no payments, so it shows paid 0.00 and remaining 400.00.
            Post("desktop/supplier-payments", new { supplier_id = supplier, supplier_invoice_id = invoice, payment_date = "2026-02-10", amount = 300, method = "cash" });
            Post("desktop/supplier-payments", new { supplier_id = supplier, supplier_invoice_id = invoice, payment_date = "2026-02-20", amount = 200, method = "transfer" });

            Ui(() =>
            {
                // A contract value of 50000 is shown as 50,000.00, and dates appear as
                // year-month-day text.
                Assert.Equal(new[] { "SC-1", "مؤسسة الحديد", "توريد حديد", "2026-01-01", "2026-12-31", "50,000.00", "active" }, Shown(new SupplierContractListForm(), 1)[0]);
                var invoices = Shown(new SupplierInvoiceListForm(), 2);
                Assert.Equal(new[] { "SI-1", "مؤسسة الحديد", "2026-02-01", "1,000.00", "500.00", "500.00", "partial" }, invoices[0]);
                // Skip(3).Take(3) picks the total, paid and remaining columns.
                Assert.Equal(new[] { "400.00", "0.00", "400.00" }, invoices[1].Skip(3).Take(3));
                // Row 1 of the payment list is the second payment posted.
                Assert.Equal(new[] { "مؤسسة الحديد", "SI-1", "2026-02-20", "200.00", "transfer" }, Shown(new SupplierPaymentListForm(), 2)[1]);
            });
        }
    
        [Fact]
        public void PurchasingListsShowTheirDocumentsAndTheRequisitionListOpensDetails()
        {
            int supplier = Id(Post("desktop/suppliers", new { name = "مؤسسة الحديد" }));
            int center = Id(Post("desktop/cost-centers", new { code = "CC1", name = "البرج", name_ar = "البرج" }));
            Post("desktop/purchase-requisitions", new { requisition_number = "PR-1", cost_center_id = center, description = "قطع", status = "draft" });
            // The same payload goes to all four resources; quotation requests and goods receipt
            // notes are expected without the amount column.
            foreach (var (resource, number) in new[] { ("purchase-orders", "PO-1"), ("quotations", "Q-1"), ("quotation-requests", "RFQ-1"), ("goods-receipt-notes", "GRN-1") })
                Post("desktop/" + resource, new { number, supplier_id = supplier, date = "2026-03-01", total_amount = 2500, status = "approved" });

            Ui(() =>
            {
                var requisitions = new PurchaseRequisitionListForm();
                // Only the first four requisition columns are compared.
                Assert.Equal(new[] { "PR-1", "البرج", "قطع", "draft" }, Shown(requisitions, 1)[0].Take(4));
                Assert.Equal(new[] { "PO-1", "مؤسسة الحديد", "2026-03-01", "2,500.00", "approved" }, Shown(new PurchaseOrderListForm(), 1)[0]);
                Assert.Equal(new[] { "Q-1", "مؤسسة الحديد", "2026-03-01", "2,500.00", "approved" }, Shown(new QuotationListForm(), 1)[0]);
                Assert.Equal(new[] { "RFQ-1", "مؤسسة الحديد", "2026-03-01", "approved" }, Shown(new QuotationRequestListForm(), 1)[0]);
                Assert.Equal(new[] { "GRN-1", "مؤسسة الحديد", "2026-03-01", "approved" }, Shown(new GoodsReceiptNoteListForm(), 1)[0]);
                string opened = null;
                // The handler stores the opened dialog's title and returns whether it contains
                // PR-1. Double-clicking row 0 must open the requisition details titled with that
                // number.
                OnDialog = dialog => (opened = dialog.Text).Contains("PR-1");
                DoubleClick(Field<GridControl>(requisitions, "gridControl1"), 0);
                Assert.True(Pump(() => opened == "تفاصيل طلب الشراء الداخلي - PR-1"));
            });
        }

        [Fact]
        public void PurchasingReportCountsAndTotalsEachSuppliersOrdersBetweenTheDates()
        {
            int iron = Id(Post("desktop/suppliers", new { name = "مؤسسة الحديد" }));
            int cables = Id(Post("desktop/suppliers", new { name = "شركة الكابلات" }));
            Post("desktop/purchase-orders", new { number = "PO-1", supplier_id = iron, date = "2026-03-01", total_amount = 1000 });
            Post("desktop/purchase-orders", new { number = "PO-2", supplier_id = iron, date = "2026-04-01", total_amount = 500 });
            // PO-3 falls in the year before the range, so the cables supplier has no row. The iron
            // supplier shows its two orders, 1000 + 500 = 1,500.00.
            Post("desktop/purchase-orders", new { number = "PO-3", supplier_id = cables, date = "2025-04-01", total_amount = 900 });

            Ui(() =>
            {
                var form = new PurchasingReportsForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                Field<DateEdit>(form, "deFrom").DateTime = new System.DateTime(2026, 1, 1);
                Field<DateEdit>(form, "deTo").DateTime = new System.DateTime(2026, 12, 31);
                Field<SimpleButton>(form, "btnShow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 1));
                Assert.Equal(new[] { "مؤسسة الحديد", "2", "1,500.00" }, Rows(grid)[0]);
                // Moving the end date before both iron orders leaves no rows, which shows the
                // range filters on both ends.
                Field<DateEdit>(form, "deTo").DateTime = new System.DateTime(2026, 2, 1);
                Field<SimpleButton>(form, "btnShow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 0));
            });
        }

        [Fact]
        public void AssetListsShowBookValuesFromDepreciationsAndTheCategoryListAddsOne()
        {
            int category = Id(Post("desktop/asset-categories", new { name = "معدات الرفع", code = "LIFT", depreciation_rate = 20, useful_life_years = 5 }));
            int crane = Id(Post("desktop/assets", new { code = "A-1", name = "رافعة", category_id = category, purchase_date = "2025-01-01", cost = 10000 }));
            Post("desktop/assets", new { code = "A-2", name = "سقالة", category_id = category, purchase_date = "2026-01-01", cost = 3000 });
            Post("desktop/asset-depreciations", new { asset_id = crane, date = "2025-12-31", amount = 2000, description = "إهلاك 2025" });
            Post("desktop/asset-depreciations", new { asset_id = crane, date = "2026-06-30", amount = 1000, description = "إهلاك نصف سنوي" });
            Post("desktop/asset-maintenances", new { asset_id = crane, date = "2026-02-01", amount = 300, description = "تغيير زيت", status = "done" });
            Post("desktop/asset-disposals", new { asset_id = crane, date = "2026-12-01", amount = 6500, description = "بيع" });

            Ui(() =>
            {
                // The crane's depreciations of 2000 + 1000 give accumulated 3,000.00 and a book
                // value of 10000 − 3000 = 7,000.00; the maintenance and disposal amounts do not
                // change it. The scaffold has no depreciation, so it shows 0.00 and its full cost.
                var assets = Shown(new AssetListForm(), 2);
                Assert.Equal(new[] { "A-1", "رافعة", "معدات الرفع", "2025-01-01", "10,000.00", "3,000.00", "7,000.00" }, assets[0]);
                Assert.Equal(new[] { "0.00", "3,000.00" }, assets[1].Skip(5));
                Assert.Equal(new[] { "رافعة", "2026-06-30", "1,000.00", "إهلاك نصف سنوي" }, Shown(new AssetDepreciationListForm(), 2)[1]);
                Assert.Equal(new[] { "رافعة", "2026-02-01", "300.00", "تغيير زيت", "done" }, Shown(new AssetMaintenanceListForm(), 1)[0]);
                Assert.Equal(new[] { "رافعة", "2026-12-01", "6,500.00", "بيع" }, Shown(new AssetDisposalListForm(), 1)[0]);

                var categories = new AssetCategoryListForm();
                Assert.Equal(new[] { "معدات الرفع", "LIFT", "20", "5" }, Shown(categories, 1)[0]);
                string opened = null;
                // The handler records the dialog's type name and returns true. The single panel
                // button must open AssetCategoryCreateForm.
                OnDialog = dialog => (opened = dialog.GetType().Name) != null;
                Field<PanelControl>(categories, "panelTop").Controls.OfType<SimpleButton>().Single().PerformClick();
                Assert.Equal("AssetCategoryCreateForm", opened);
            });
        }
    }
}
