/*
 * Tests the inventory forms (units, warehouses, items, documents, counts and the stock report)
 * against a fresh local server per test. Each test seeds records through the API, then drives a
 * form inside Ui by reading its controls by field name, clicking grid buttons and handling dialogs
 * through OnDialog, and waits with Pump for asynchronous loads. Some tests then read the server
 * back to confirm what the form changed.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using elevator_desktop.Forms.Inventory.Counts;
using elevator_desktop.Forms.Inventory.Documents;
using elevator_desktop.Forms.Inventory.Reports;
using elevator_desktop.Forms.Inventory.Items;
using elevator_desktop.Forms.Inventory.Units;
using elevator_desktop.Forms.Inventory.Warehouses;
using Xunit;

namespace elevator_desktop.Tests
{
    public class InventoryFormTests : FormTest
    {
        [Fact]
        public void UnitListShowsUnitsWithTheirStatusText()
        {
            Post("desktop/units", new { name = "قطعة", code = "PC", is_active = true });
            Post("desktop/units", new { name = "متر", code = "M", is_active = false });

            Ui(() =>
            {
                var form = new UnitListForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                Assert.True(Pump(() => Rows(grid).Count == 2));
                // The first column is the id, 1 on a fresh server. Column 4 turns is_active into
                // Arabic status text, and the second unit shows the inactive text.
                Assert.Equal(new[] { "1", "قطعة", "PC", "", "نشط", "" }, Rows(grid)[0]);
                Assert.Equal("غير نشط", Rows(grid)[1][4]);
            });
        }

        [Fact]
        public void UnitDeletedWithYesIsGoneFromTheServerAndTheList()
        {
            Post("desktop/units", new { name = "قطعة" });
            Post("desktop/units", new { name = "متر" });

            Ui(() =>
            {
                var form = new UnitListForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                Assert.True(Pump(() => Rows(grid).Count == 2));
                // Button 1 of 2 in the actions cell deletes. The confirmation is answered with the
                // default Yes, and the list reloads without the first unit.
                Click(grid, 0, "الإجراءات", 1, 2);
                Assert.True(Pump(() => Rows(grid).Count == 1));
                Assert.Equal("متر", Rows(grid)[0][1]);
            });
            // The server keeps only the unit that was not deleted.
            Assert.Single((System.Collections.IList)Call("GET", "desktop/units"));
        }

        [Fact]
        public void WarehouseAddedFromTheListIsStoredAndShown()
        {
            Ui(() =>
            {
                var list = new WarehouseListForm();
                var grid = Field<GridControl>(list, "gridControl1");
                Shown(list, 0);
                // Fills the new warehouse's name and saves. Save already waits for the dialog to
                // close, so the handler returns false.
                OnDialog = OnceEach(dialog =>
                {
                    Field<TextEdit>(dialog, "txtName").Text = "المخزن الرئيسي";
                    Save(dialog);
                    return false;
                });
                // The top panel's only button opens the add dialog.
                Field<PanelControl>(list, "panelTop").Controls.OfType<SimpleButton>().Single().PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 1));
                Assert.Equal("المخزن الرئيسي", Rows(grid)[0][1]);
            });
            // On a fresh server the first warehouse gets id 1.
            Assert.Equal("المخزن الرئيسي", Get("desktop/warehouses/1")["name"]);
        }

        [Fact]
        public void ListWithoutAValidTokenShowsTheServersRefusal()
        {
            Post("desktop/units", new { name = "قطعة" });
            // Swaps the session token after seeding, so the list's load is refused. The server's
            // message is shown in a message box and no rows are bound.
            elevator_desktop.Helpers.SessionManager.Token = "unknown";

            Ui(() =>
            {
                var form = new UnitListForm();
                form.Show();
                Assert.True(Pump(() => Messages.Contains("Unauthenticated.")));
                Assert.Empty(Rows(Field<GridControl>(form, "gridControl1")));
            });
        }

        /// <summary>
        /// The item code is the first two characters of the name, so names shorter than two
        /// characters throw.
        /// </summary>
        private int Item(string name, int unit) => Id(Post("desktop/items", new { name, code = name.Substring(0, 2), primary_unit_id = unit, is_active = true }));

        [Fact]
        public void DocumentListShowsItsTypeAndOpensTheDocumentWhosePrintBuildsPages()
        {
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int motor = Item("محرك", unit);
            int store = Id(Post("desktop/warehouses", new { name = "المخزن الرئيسي", code = "W1" }));
            Post("desktop/inventory-documents", new { document_number = "RM-1", type = "issue", issue_type = "raw_materials", document_date = "2026-02-01", status = "approved", from_warehouse_id = store, recipient_name = "ورشة التركيب", items = new[] { new { item_id = motor, unit_id = unit, quantity = 3, unit_cost = 50 } } });
            Post("desktop/inventory-documents", new { document_number = "FG-1", type = "issue", issue_type = "finished_goods", document_date = "2026-02-02", status = "draft", from_warehouse_id = store });
            Post("desktop/inventory-documents", new { document_number = "RC-1", type = "receipt", document_date = "2026-02-03", status = "draft", to_warehouse_id = store });

            Ui(() =>
            {
                // The list is filtered to raw-material issues, so of the three documents only RM-1
                // appears.
                var form = new InventoryDocumentListForm("issue", "raw_materials");
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                Assert.True(Pump(() => Rows(grid).Count == 1));
                // The row shows the id, number, date, source warehouse and recipient, the creating
                // admin's name, the item count and the approved status text. Only the first 8
                // columns are compared.
                Assert.Equal(new[] { "1", "RM-1", "2026-02-01", "المخزن الرئيسي", "ورشة التركيب", "مدير النظام", "1", "معتمد" }, Rows(grid)[0].Take(8));

                string[] lines = null;
                int pages = 0;
                // The details dialog records its first item row and presses print once. It stays
                // open until a print window has been counted, then closes. Any other dialog is
                // taken as the print preview: its pages are the PictureBoxes inside its first
                // control, and it is closed.
                OnDialog = dialog =>
                {
                    if (dialog is InventoryDocumentDetailsForm details)
                    {
                        if (lines == null)
                        {
                            lines = Rows(Field<GridControl>(details, "gridItems"))[0];
                            Field<SimpleButton>(details, "btnPrint").PerformClick();
                        }
                        return pages > 0;
                    }
                    pages = dialog.Controls[0].Controls.OfType<PictureBox>().Count();
                    return true;
                };
                Click(grid, 0, "الإجراءات", 0, 3);
                // Waits until both dialogs are closed and only the list form remains open.
                Assert.True(Pump(() => pages > 0 && Application.OpenForms.Count == 1));
                // The line total is 3 × 50 = 150.00.
                Assert.Equal(new[] { "1", "محرك", "قطعة", "3", "50.00", "150.00", "" }, lines);
                Assert.Equal(1, pages);
            });
        }

        [Fact]
        public void ItemDetailsShowTheItem()
        {
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int category = Id(Post("desktop/item-categories", new { name = "قطع غيار" }));
            int item = Id(Post("desktop/items", new { name = "كابل", code = "CB-1", category_id = category, primary_unit_id = unit, is_active = false }));

            Ui(() =>
            {
                var form = new ItemDetailsForm(item);
                form.Show();
                Assert.True(Pump(() => Field<LabelControl>(form, "lblNameValue").Text == "كابل"));
                Assert.Equal("CB-1", Field<LabelControl>(form, "lblCodeValue").Text);
                Assert.Equal("قطع غيار", Field<LabelControl>(form, "lblCategoryValue").Text);
                Assert.Equal("قطعة", Field<LabelControl>(form, "lblUnitValue").Text);
                Assert.Equal("غير نشط", Field<LabelControl>(form, "lblStatus").Text);
            });
        }

        [Fact]
        public void WarehouseDetailsShowStockFromApprovedDocuments()
        {
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int motor = Item("محرك", unit), cable = Item("كابل", unit);
            int main = Id(Post("desktop/warehouses", new { name = "الرئيسي", code = "W1" }));
            int site = Id(Post("desktop/warehouses", new { name = "الموقع", code = "W2" }));
            // Assigns user 1, the admin the test is logged in as, as the main warehouse's manager.
            Call("PUT", $"desktop/warehouses/{main}", new { manager_ids = new[] { 1 } });
            object Line(int item, int quantity, int cost) => new { item_id = item, unit_id = unit, quantity, unit_cost = cost };
            // Main's motor stock is 10 − 4 transferred − 1 issued = 5, valued 5 × 100 = 500. Cable
            // stays at 5 × 20 = 100, because the draft receipt of 50 is not counted.
            Post("desktop/inventory-documents", new { type = "receipt", status = "approved", to_warehouse_id = main, items = new[] { Line(motor, 10, 100), Line(cable, 5, 20) } });
            Post("desktop/inventory-documents", new { type = "transfer", status = "approved", from_warehouse_id = main, to_warehouse_id = site, items = new[] { Line(motor, 4, 0) } });
            Post("desktop/inventory-documents", new { type = "issue", status = "approved", from_warehouse_id = main, items = new[] { Line(motor, 1, 0) } });
            Post("desktop/inventory-documents", new { type = "receipt", status = "draft", to_warehouse_id = main, items = new[] { Line(cable, 50, 20) } });

            Ui(() =>
            {
                var form = new WarehouseDetailsForm(main);
                form.Show();
                var grid = Field<GridControl>(form, "gridInventory");
                Assert.True(Pump(() => Rows(grid).Count == 2));
                Assert.Equal("مدير النظام", Field<LabelControl>(form, "lblManagersValue").Text);
                Assert.Equal(new[] { "محرك", "5", "قطعة", "500.00" }, Rows(grid)[0]);
                Assert.Equal(new[] { "كابل", "5", "قطعة", "100.00" }, Rows(grid)[1]);

                var other = new WarehouseDetailsForm(site);
                other.Show();
                var otherGrid = Field<GridControl>(other, "gridInventory");
                Assert.True(Pump(() => Rows(otherGrid).Count == 1));
                // The site holds the 4 transferred motors, valued at 100 each (400.00), even
                // though the transfer line carries a cost of 0.
                Assert.Equal(new[] { "محرك", "4", "قطعة", "400.00" }, Rows(otherGrid)[0]);
            });
        }
    
        [Fact]
        public void WarehouseItemAndCountListsShowTheirRecordsAndOpenTheirDetails()
        {
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int category = Id(Post("desktop/item-categories", new { name = "قطع غيار" }));
            Post("desktop/items", new { name = "محرك", code = "M1", category_id = category, primary_unit_id = unit, sale_price = 1200, is_active = true });
            int store = Id(Post("desktop/warehouses", new { name = "الرئيسي", code = "W1", address = "الرياض", is_active = true }));
            Post("desktop/warehouses", new { name = "الموقع", code = "W2", is_active = false });
            Post("desktop/inventory-counts", new { count_number = "CNT-1", warehouse_id = store, count_date = "2026-06-30", status = "draft" });

            Ui(() =>
            {
                var opened = new System.Collections.Generic.List<string>();
                // Each opened dialog's type name is recorded, and the dialog is closed at once.
                OnDialog = dialog => { opened.Add(dialog.GetType().Name); return true; };
                var warehouses = new WarehouseListForm();
                // Row 1 is the inactive warehouse with no address.
                Assert.Equal(new[] { "W2", "الموقع", "", "غير نشط" }, Shown(warehouses, 2)[1]);
                // Double-clicking a row opens its details dialog rather than an action button.
                DoubleClick(Field<GridControl>(warehouses, "gridControl1"), 0);
                var items = new ItemListForm();
                Assert.Equal(new[] { "M1", "محرك", "قطع غيار", "قطعة", "1,200.00", "نشط" }, Shown(items, 1)[0]);
                DoubleClick(Field<GridControl>(items, "gridControl1"), 0);
                Assert.Equal(new[] { "CNT-1", "الرئيسي", "2026-06-30", "draft" }, Shown(new InventoryCountListForm(), 1)[0]);
                // The two dialogs open asynchronously, so the test waits for both before checking
                // their order.
                Assert.True(Pump(() => opened.Count == 2));
                Assert.Equal(new[] { "WarehouseDetailsForm", "ItemDetailsForm" }, opened);
            });
        }

        [Fact]
        public void StockReportShowsAllWarehousesOrTheOneChosen()
        {
            int unit = Id(Post("desktop/units", new { name = "قطعة" }));
            int motor = Item("محرك", unit);
            int main = Id(Post("desktop/warehouses", new { name = "الرئيسي" }));
            int site = Id(Post("desktop/warehouses", new { name = "الموقع" }));
            int empty = Id(Post("desktop/warehouses", new { name = "الفارغ" }));
            // Six motors are received into main, and two are then moved to the site.
            Post("desktop/inventory-documents", new { type = "receipt", status = "approved", to_warehouse_id = main, items = new[] { new { item_id = motor, quantity = 6, unit_cost = 10 } } });
            Post("desktop/inventory-documents", new { type = "transfer", status = "approved", from_warehouse_id = main, to_warehouse_id = site, items = new[] { new { item_id = motor, quantity = 2, unit_cost = 0 } } });

            Ui(() =>
            {
                var form = new InventoryReportsForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                var warehouses = Field<LookUpEdit>(form, "lueWarehouse");
                // The lookup holds the three warehouses and one more entry. The value 0 is used
                // below for all warehouses.
                Assert.True(Pump(() => warehouses.Items.Count == 4));
                // All warehouses together give 6 motors (4 in main and 2 at the site), the site
                // alone gives 2, and the empty warehouse gives no rows. For the empty warehouse
                // both the bound list and the visible grid must be empty.
                foreach (var (warehouse, quantity) in new[] { (0, "6"), (site, "2"), (empty, null) })
                {
                    warehouses.EditValue = warehouse;
                    Field<SimpleButton>(form, "btnShow").PerformClick();
                    Assert.True(Pump(() => quantity == null ? grid.DataSource is System.Collections.IList l && l.Count == 0 && Rows(grid).Count == 0 : Rows(grid).Count == 1 && Rows(grid)[0][1] == quantity));
                }
            });
        }
    }
}
