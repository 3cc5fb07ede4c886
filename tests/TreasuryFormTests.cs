using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Forms.Treasury.Deposits;
using elevator_desktop.Models;
using Xunit;

namespace elevator_desktop.Tests
{
    public class TreasuryFormTests : FormTest
    {
        private List<Dictionary<string, object>> Deposits() => ((IEnumerable)Call("GET", "desktop/treasury-deposits")).Cast<Dictionary<string, object>>().ToList();

        [Fact]
        public void DepositSavesWithCostCentreLinesRefusingAnEmptyAccountOrZeroAmount()
        {
            int branch = Id(Post("desktop/branches", new { name = "فرع الرياض" }));
            int treasury = Id(Post("desktop/treasuries", new { code = "T1", name = "الخزينة الرئيسية", branch_id = branch, initial_balance = 1000 }));
            int account = Id(Post("desktop/chart-of-accounts", new { code = "4101", name = "الإيرادات", is_active = true }));
            int tower = Id(Post("desktop/cost-centers", new { code = "CC1", name = "البرج", name_ar = "البرج" }));
            int mall = Id(Post("desktop/cost-centers", new { code = "CC2", name = "المول", name_ar = "المول" }));

            Ui(() =>
            {
                var form = new DepositCreateForm(treasury);
                form.Show();
                var accounts = Field<LookUpEdit>(form, "lueAccount");
                Assert.True(Pump(() => accounts.Items.Count == 1 && Field<LookUpEdit>(form, "lueBranch").EditValue != null));
                Assert.Equal("الخزينة الرئيسية", Field<LookUpEdit>(form, "lueTreasury").Text);
                var save = Field<SimpleButton>(form, "btnSave");
                Field<SpinEdit>(form, "nmAmount").Value = 1500;
                save.PerformClick();
                accounts.EditValue = account;
                Field<SpinEdit>(form, "nmAmount").Value = 0;
                save.PerformClick();
                Assert.Equal(2, Messages.Count(m => m == "يرجى إكمال البيانات الأساسية (الحساب والمبلغ)"));

                var grid = Field<GridControl>(form, "gcCostCenters");
                var view = Field<GridView>(form, "gvCostCenters");
                void Line(int row, int center, string amount)
                {
                    Click(grid, row, "مركز التكلفة");
                    ((LookUpEdit)view.ActiveEditor).EditValue = center;
                    Click(grid, row, "المبلغ");
                    view.ActiveEditor.Text = amount;
                    view.PostEditor();
                }
                Line(0, tower, "1000");
                Line(1, mall, "500");
                Assert.Equal(new[] { "البرج", "1000", "0" }, Rows(grid)[0]);
                Field<SpinEdit>(form, "nmAmount").Value = 1500;
                save.PerformClick();
                Assert.True(Pump(() => form.IsDisposed));
            });

            var deposit = Deposits().Single();
            Assert.Equal($"{treasury} {branch} {account} 1500 cash pending", string.Join(" ", new[] { "treasury_id", "branch_id", "account_id", "amount", "method", "status" }.Select(k => deposit[k])));
            var lines = ((IEnumerable)deposit["cost_centers"]).Cast<Dictionary<string, object>>().Select(l => $"{l["cost_center_id"]}:{l["amount"]}");
            Assert.Equal(new[] { $"{tower}:1000", $"{mall}:500" }, lines);
        }

        [Fact]
        public void DepositDetailsShowTheDepositAndPrintIt()
        {
            int treasury = Id(Post("desktop/treasuries", new { code = "T1", name = "الخزينة الرئيسية" }));
            int account = Id(Post("desktop/chart-of-accounts", new { code = "4101", name = "الإيرادات" }));
            var record = Post("desktop/treasury-deposits", new { treasury_id = treasury, account_id = account, reference_number = "DEP-7", amount = 2500.5m, deposit_date = "2026-04-01", status = "approved", description = "دفعة عقد" });
            var deposit = new JavaScriptSerializer().ConvertToType<TreasuryDeposit>(record);

            Ui(() =>
            {
                var form = new DepositDetailsForm(deposit);
                form.Show();
                Assert.Equal("الخزينة الرئيسية", Field<LabelControl>(form, "lblTreasury").Text);
                Assert.Equal("الإيرادات", Field<LabelControl>(form, "lblAccount").Text);
                Assert.Equal("2,500.50 ر.س", Field<LabelControl>(form, "lblAmount").Text);
                Assert.Equal("معتمد", Field<LabelControl>(form, "lblStatus").Text);

                int pages = 0;
                OnDialog = preview => (pages = preview.Controls[0].Controls.OfType<PictureBox>().Count()) > 0;
                Field<SimpleButton>(form, "btnPrint").PerformClick();
                Assert.Equal(1, pages);
            });
        }
    }
}
