/*
 * Checks the banking list forms and the banking report against one bank account whose balance
 * comes from an opening amount, a deposit and a withdrawal. The Account helper seeds that data and
 * returns the account id, and each test adds its own records on top. Inside Ui, the list tests
 * read each form's first grid row through Shown, while the report test sets the date range and
 * reads the report grid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using elevator_desktop.Forms.Banking.Accounts;
using elevator_desktop.Forms.Banking.Banks;
using elevator_desktop.Forms.Banking.Checks;
using elevator_desktop.Forms.Banking.Deposits;
using elevator_desktop.Forms.Banking.Reconciliations;
using elevator_desktop.Forms.Banking.Reports;
using elevator_desktop.Forms.Banking.Withdrawals;
using Xunit;

namespace elevator_desktop.Tests
{
    public class BankingFormTests : FormTest
    {
        /// <summary>
        /// Seeds a bank, an account with an opening balance of 1000, a 500 deposit on 2026-02-01
        /// and a 200 withdrawal on 2026-03-01, and returns the account id.
        /// </summary>
        private int Account()
        {
            int bank = Id(Post("desktop/banks", new { name = "بنك الرياض", code = "RIB", branch = "العليا", phone = "011" }));
            int account = Id(Post("desktop/bank-accounts", new { bank_id = bank, account_number = "100200", iban = "SA01", currency = "SAR", opening_balance = 1000 }));
            Post("desktop/bank-deposits", new { bank_account_id = account, transaction_date = "2026-02-01", amount = 500, reference = "D-1", description = "تحصيل" });
            Post("desktop/bank-withdrawals", new { bank_account_id = account, transaction_date = "2026-03-01", amount = 200, reference = "W-1", description = "سداد" });
            return account;
        }

        [Fact]
        public void BankingListsShowTheirRecordsWithBalancesComputedFromMovements()
        {
            int account = Account();
            Post("desktop/bank-checks", new { check_number = "CHK-9", bank_account_id = account, beneficiary = "مؤسسة الحديد", amount = 750, due_date = "2026-04-01", status = "pending" });
            // The reconciliation is dated between the deposit and the withdrawal.
            Post("desktop/bank-reconciliations", new { bank_account_id = account, statement_date = "2026-02-15", statement_balance = 1400 });

            Ui(() =>
            {
                Assert.Equal(new[] { "بنك الرياض", "RIB", "العليا", "011" }, Shown(new BankListForm(), 1)[0]);
                // The current balance is 1000 + 500 - 200 = 1300, shown next to the 1000 opening
                // balance.
                Assert.Equal(new[] { "بنك الرياض", "100200", "SA01", "SAR", "1,000.00", "1,300.00" }, Shown(new BankAccountListForm(), 1)[0]);
                Assert.Equal(new[] { "100200", "2026-02-01", "500.00", "D-1", "تحصيل" }, Shown(new DepositListForm(), 1)[0]);
                Assert.Equal(new[] { "100200", "2026-03-01", "200.00", "W-1", "سداد" }, Shown(new WithdrawalListForm(), 1)[0]);
                Assert.Equal(new[] { "CHK-9", "100200", "مؤسسة الحديد", "750.00", "2026-04-01", "pending" }, Shown(new CheckListForm(), 1)[0]);
                // On 2026-02-15 the book balance is 1000 + 500 = 1500, because the withdrawal
                // comes later; against the 1400 statement balance the difference is 1400 - 1500 =
                // -100.
                Assert.Equal(new[] { "100200", "2026-02-15", "1,400.00", "1,500.00", "-100.00" }, Shown(new ReconciliationListForm(), 1)[0]);
            });
        }

        [Fact]
        public void BankingReportGivesEachAccountsMovementsBetweenTheDates()
        {
            Account();
            int bank = Id(Post("desktop/banks", new { name = "البنك الأهلي" }));
            Post("desktop/bank-accounts", new { bank_id = bank, account_number = "300400", opening_balance = 50 });

            Ui(() =>
            {
                // The culture is switched before the form is built, and the expected numbers still
                // use comma grouping and a period as the decimal mark.
                UseCulture("ar-SA");
                var form = new BankingReportForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                // The range starts after the deposit, so it is counted in the opening figure of
                // 1000 + 500 = 1500; inside the range there are no deposits and one 200
                // withdrawal, closing at 1300.
                Field<DateEdit>(form, "deFrom").DateTime = new System.DateTime(2026, 2, 10);
                Field<DateEdit>(form, "deTo").DateTime = new System.DateTime(2026, 12, 31);
                Field<SimpleButton>(form, "btnShow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 2));
                Assert.Equal(new[] { "بنك الرياض", "100200", "1,500.00", "0.00", "200.00", "1,300.00" }, Rows(grid)[0]);
                // An account with no movements still gets a row, with its 50 opening balance
                // carried through unchanged.
                Assert.Equal(new[] { "البنك الأهلي", "300400", "50.00", "0.00", "0.00", "50.00" }, Rows(grid)[1]);
            });
        }
    }
}
