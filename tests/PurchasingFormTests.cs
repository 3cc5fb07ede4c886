using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using elevator_desktop.Forms.Assets.AssetCategories;
using elevator_desktop.Forms.Purchasing.PurchaseRequisitions;
using elevator_desktop.Forms.Suppliers;
using elevator_desktop.Models;
using Xunit;

namespace elevator_desktop.Tests
{
    public class PurchasingFormTests : FormTest
    {
        private List<Dictionary<string, object>> List(string resource) => ((IEnumerable)Call("GET", "desktop/" + resource)).Cast<Dictionary<string, object>>().ToList();

        [Fact]
        public void SupplierFormCreatesAndUpdatesASupplierRefusingAnEmptyName()
        {
            Ui(() =>
            {
                var form = new SupplierForm();
                form.Show();
                Field<TextEdit>(form, "txtCity").Text = "جدة";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.Contains("يرجى إدخال اسم المورد", Messages);
                Field<TextEdit>(form, "txtName").Text = "مؤسسة الحديد";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.True(Pump(() => form.IsDisposed));
            });
            var created = List("suppliers").Single();
            Assert.Equal(new object[] { "مؤسسة الحديد", "جدة", "active" }, new[] { created["name"], created["city"], created["status"] });

            Ui(() =>
            {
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
                Assert.True(Pump(() => Rows(grid).Count == 2));
                Assert.Equal(new[] { "محرك", "2.00", "قطعة", "150.00", "300.00", "البرج" }, Rows(grid)[0]);
                Assert.Equal(new[] { "حبل", "3.00", "قطعة", "20.00", "60.00", "عام" }, Rows(grid)[1]);
                Assert.Equal("موافق عليه", Field<LabelControl>(form, "lblStatus").Text);
                Assert.Equal("البرج", Field<LabelControl>(form, "lblCostCenter").Text);
                Assert.Equal("الإجمالي: 360.00", grid.Controls.OfType<System.Windows.Forms.Label>().Single().Text);
            });
        }
    }
}
