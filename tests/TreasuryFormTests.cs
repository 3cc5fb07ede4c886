/*
 * Exercises the treasury forms end to end: deposits with cost-centre lines, deposit details and
 * printing, balance changes from deposits, payments and transfers, validation refusals, and
 * editing and deleting a treasury. Each test posts its seed records through the API, drives the
 * forms inside Ui, and then often reads the stored records back with Call to check what reached
 * the server. Dialogs the forms open are answered through OnDialog handlers, which fill in and
 * save the dialog themselves.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Forms.Treasury.Deposits;
using elevator_desktop.Forms.Treasury.Payments;
using elevator_desktop.Forms.Treasury.Reports;
using elevator_desktop.Forms.Treasury.Transfers;
using elevator_desktop.Forms.Treasury.Treasuries;
using elevator_desktop.Models;
using Xunit;

namespace elevator_desktop.Tests
{
    public class TreasuryFormTests : FormTest
    {
        /// <summary>
        /// Reads every stored deposit back from the API as a list of field dictionaries.
        /// </summary>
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
                // One account was posted, so the account lookup has exactly one item once it
                // loads; the branch is filled in from the treasury passed to the constructor,
                // which was posted with that branch.
                Assert.True(Pump(() => accounts.Items.Count == 1 && Field<LookUpEdit>(form, "lueBranch").EditValue != null));
                Assert.Equal("الخزينة الرئيسية", Field<LookUpEdit>(form, "lueTreasury").Text);
                var save = Field<SimpleButton>(form, "btnSave");
                // The first save has an amount but no account, and the second has an account but a
                // zero amount; both must give the same complete-the-data message, so it is counted
                // twice.
                Field<SpinEdit>(form, "nmAmount").Value = 1500;
                save.PerformClick();
                accounts.EditValue = account;
                Field<SpinEdit>(form, "nmAmount").Value = 0;
                save.PerformClick();
                Assert.Equal(2, Messages.Count(m => m == "يرجى إكمال البيانات الأساسية (الحساب والمبلغ)"));

                var grid = Field<GridControl>(form, "gcCostCenters");
                var view = Field<GridView>(form, "gvCostCenters");
                // Enters one cost-centre row: it clicks the centre cell and sets its lookup, then
                // clicks the amount cell, types the text and posts the editor so the value reaches
                // the row.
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
                // The first row shows the centre's name, the 1000 entered, and 0 in its third
                // column.
                Assert.Equal(new[] { "البرج", "1000", "0" }, Rows(grid)[0]);
                // The header amount is set to 1500, the sum of the two lines of 1000 and 500.
                Field<SpinEdit>(form, "nmAmount").Value = 1500;
                UseCulture("ar-SA");
                save.PerformClick();
                save.PerformClick();
                // The form must close by itself after saving under the ar-SA culture.
                Assert.True(Pump(() => form.IsDisposed));
            });

            // Single passes only if the refused attempts above stored nothing. The deposit keeps
            // the given treasury, branch, account and amount, and is saved as cash and pending and
            // dated today.
            var deposit = Deposits().Single();
            Assert.Equal($"{treasury} {branch} {account} 1500 cash pending {System.DateTime.Today:yyyy-MM-dd}", string.Join(" ", new[] { "treasury_id", "branch_id", "account_id", "amount", "method", "status", "deposit_date" }.Select(k => deposit[k])));
            var lines = ((IEnumerable)deposit["cost_centers"]).Cast<Dictionary<string, object>>().Select(l => $"{l["cost_center_id"]}:{l["amount"]}");
            // Cost-centre lines come back in the order they were entered.
            Assert.Equal(new[] { $"{tower}:1000", $"{mall}:500" }, lines);
        }

        [Fact]
        public void DepositDetailsShowTheDepositAndPrintIt()
        {
            int treasury = Id(Post("desktop/treasuries", new { code = "T1", name = "الخزينة الرئيسية" }));
            int account = Id(Post("desktop/chart-of-accounts", new { code = "4101", name = "الإيرادات" }));
            var record = Post("desktop/treasury-deposits", new { treasury_id = treasury, account_id = account, reference_number = "DEP-7", amount = 2500.5m, deposit_date = "2026-04-01", status = "approved", description = "دفعة عقد" });
            // The posted record is converted into the TreasuryDeposit model the details form
            // takes.
            var deposit = new JavaScriptSerializer().ConvertToType<TreasuryDeposit>(record);

            Ui(() =>
            {
                var form = new DepositDetailsForm(deposit);
                form.Show();
                Assert.Equal("الخزينة الرئيسية", Field<LabelControl>(form, "lblTreasury").Text);
                Assert.Equal("الإيرادات", Field<LabelControl>(form, "lblAccount").Text);
                // The stored 2500.5 is shown with thousands separators, two decimals and a
                // currency suffix, and the approved status is shown as an Arabic label.
                Assert.Equal("2,500.50 ر.س", Field<LabelControl>(form, "lblAmount").Text);
                Assert.Equal("معتمد", Field<LabelControl>(form, "lblStatus").Text);

                int pages = 0;
                // Counts the PictureBox controls inside the preview's first control; the test
                // expects exactly one printed page.
                OnDialog = preview => (pages = preview.Controls[0].Controls.OfType<PictureBox>().Count()) > 0;
                Field<SimpleButton>(form, "btnPrint").PerformClick();
                Assert.Equal(1, pages);
            });
        }
    
        [Fact]
        public void DepositPaymentAndTransferChangeBothTreasuriesBalancesInDetailsReportAndList()
        {
            int branch = Id(Post("desktop/branches", new { name = "فرع الرياض" }));
            int main = Id(Post("desktop/treasuries", new { code = "T1", name = "الرئيسية", branch_id = branch, initial_balance = 1000, is_active = true }));
            int site = Id(Post("desktop/treasuries", new { code = "T2", name = "الموقع", initial_balance = 0, is_active = true }));
            int account = Id(Post("desktop/chart-of-accounts", new { code = "4101", name = "الإيرادات" }));

            Ui(() =>
            {
                var form = new TreasuryDetailsForm(main);
                form.Show();
                var balance = Field<LabelControl>(form, "lblCurrentBalanceValue");
                Assert.True(Pump(() => balance.Text == "1,000.00"));
                Assert.Equal("فرع الرياض", Field<LabelControl>(form, "lblBranchValue").Text);
                var saved = new HashSet<Form>();
                // The transfer dialog needs a target treasury and the other dialogs need an
                // account. The handler returns false without acting for a dialog it has already
                // saved or whose lookup has not loaded yet.
                OnDialog = dialog =>
                {
                    var lookup = Field<LookUpEdit>(dialog, dialog is TransferCreateForm ? "lueToTreasury" : "lueAccount");
                    if (saved.Contains(dialog) || lookup.Items.Count == 0) return false;
                    saved.Add(dialog);
                    lookup.EditValue = dialog is TransferCreateForm ? site : account;
                    // Deposit 500, payment 200, and transfer 300 (the transfer takes the remaining
                    // case).
                    Field<SpinEdit>(dialog, "nmAmount").Value = dialog is DepositCreateForm ? 500 : dialog is PaymentCreateForm ? 200 : 300;
                    Field<SimpleButton>(dialog, "btnSave").PerformClick();
                    return false;
                };
                // Running balance from 1000: a deposit of 500 gives 1500, a payment of 200 gives
                // 1300, and a transfer of 300 out gives 1000.
                foreach (var (button, after) in new[] { ("btnAddDeposit", "1,500.00"), ("btnAddPayment", "1,300.00"), ("btnTransfer", "1,000.00") })
                {
                    Field<SimpleButton>(form, button).PerformClick();
                    Assert.True(Pump(() => balance.Text == after));
                }
                Assert.True(Pump(() => Rows(Field<GridControl>(form, "gridTransactions")).Count == 4));
                var moves = Rows(Field<GridControl>(form, "gridTransactions"));
                // Column 2 shows the movement type: opening balance, deposit, payment, then
                // outgoing transfer. Column 6 shows the balance after each.
                Assert.Equal(new[] { "رصيد افتتاحي", "إيداع", "صرف", "تحويل صادر" }, moves.Select(m => m[2]));
                Assert.Equal(new[] { "1,000.00", "1,500.00", "1,300.00", "1,000.00" }, moves.Select(m => m[6]));

                var report = new TreasuryReportForm();
                report.Show();
                var treasuries = Field<LookUpEdit>(report, "lueTreasury");
                Assert.True(Pump(() => treasuries.Items.Count == 2));
                treasuries.EditValue = site;
                Field<SimpleButton>(report, "btnShow").PerformClick();
                Assert.True(Pump(() => Rows(Field<GridControl>(report, "gridControl1")).Count == 1));
                // The site treasury starts at 0 and receives only the 300 transfer, so its report
                // has one row and closes at 300.00.
                Assert.Equal("الرصيد الافتتاحي: 0.00 | الرصيد الختامي: 300.00", Field<LabelControl>(report, "lblSummary").Text);

                // Shown is given the row count the assertion expects: two treasuries here, one row
                // for each of the other lists.
                var list = Shown(new TreasuryListForm(), 2);
                Assert.Equal(new[] { "T1", "الرئيسية", "فرع الرياض", "1,000.00", "نشط" }, list[0]);
                Assert.Equal("300.00", list[1][3]);
                // The payment row shows the main treasury, the account, today's date, 200.00 and
                // cash, with its last two columns empty.
                Assert.Equal(new[] { "الرئيسية", "الإيرادات", System.DateTime.Today.ToString("yyyy-MM-dd"), "200.00", "cash", "", "" }, Shown(new PaymentListForm(), 1)[0]);
                Assert.Equal(new[] { "الرئيسية", "الموقع" }, Shown(new TransferListForm(), 1)[0].Take(2));
                Assert.Equal(new[] { "الرئيسية", "الإيرادات" }, Shown(new DepositListForm(), 1)[0].Skip(1).Take(2));
            });
        }

        [Fact]
        public void TreasuryFormsRefuseMissingCodeZeroAmountsAndTheSameTreasury()
        {
            int main = Id(Post("desktop/treasuries", new { code = "T1", name = "الرئيسية" }));
            int account = Id(Post("desktop/chart-of-accounts", new { code = "4101", name = "الإيرادات" }));

            Ui(() =>
            {
                var create = new TreasuryCreateForm(null);
                create.Show();
                Field<TextEdit>(create, "txtName").Text = "الفرعية";
                // Saving without a code gives the treasury-code message; the form stays open until
                // the code is added below.
                Field<SimpleButton>(create, "btnSave").PerformClick();

                var payment = new PaymentCreateForm(main);
                payment.Show();
                Assert.True(Pump(() => Field<LookUpEdit>(payment, "lueAccount").Items.Count == 1));
                Field<LookUpEdit>(payment, "lueAccount").EditValue = account;
                // The payment has an account but no amount typed, so it is refused with the
                // complete-the-data message.
                Field<SimpleButton>(payment, "btnSave").PerformClick();

                var transfer = new TransferCreateForm(main);
                transfer.Show();
                Assert.True(Pump(() => Field<LookUpEdit>(transfer, "lueToTreasury").Items.Count == 1));
                // Choosing the source treasury as the target gives the same-treasury refusal, so
                // nothing is stored for transfers.
                Field<LookUpEdit>(transfer, "lueToTreasury").EditValue = main;
                Field<SpinEdit>(transfer, "nmAmount").Value = 100;
                Field<SimpleButton>(transfer, "btnSave").PerformClick();
                Assert.Equal(new[] { "يرجى إدخال كود الخزينة", "يرجى إكمال البيانات الأساسية (الحساب والمبلغ)", "لا يمكن التحويل إلى نفس الخزينة" }, Messages);

                Field<TextEdit>(create, "txtCode").Text = "T2";
                Save(create);
            });
            // Only the corrected create form adds a treasury, after the one posted at the start.
            Assert.Equal(new object[] { "T1", "T2" }, ((IEnumerable)Call("GET", "desktop/treasuries")).Cast<Dictionary<string, object>>().Select(t => t["code"]));
            Assert.Empty((IEnumerable)Call("GET", "desktop/treasury-transfers"));
        }

        [Fact]
        public void TreasuryDetailsEditAndDeleteTheTreasury()
        {
            int main = Id(Post("desktop/treasuries", new { code = "T1", name = "الرئيسية" }));

            Ui(() =>
            {
                var form = new TreasuryDetailsForm(main);
                form.Show();
                var name = Field<LabelControl>(form, "lblNameValue");
                Assert.True(Pump(() => name.Text == "الرئيسية"));
                // OnceEach wraps the edit-dialog handler, which renames the treasury and saves it.
                OnDialog = OnceEach(dialog =>
                {
                    Field<TextEdit>(dialog, "txtName").Text = "خزينة المقر";
                    Field<SimpleButton>(dialog, "btnSave").PerformClick();
                    return false;
                });
                Field<SimpleButton>(form, "btnEdit").PerformClick();
                Assert.True(Pump(() => name.Text == "خزينة المقر"));
                Field<SimpleButton>(form, "btnDelete").PerformClick();
                // Deleting closes the details form, and the server then holds no treasuries.
                Assert.True(Pump(() => form.IsDisposed));
            });
            Assert.Empty((IEnumerable)Call("GET", "desktop/treasuries"));
        }
    }
}
