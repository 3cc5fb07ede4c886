/*
 * Drives the accounting forms against data seeded through the desktop endpoints, then checks both
 * what the forms display and what the server holds afterwards. Each test first creates records
 * with Post, mostly through the small helpers below. It then runs its form work inside Ui: it
 * opens forms, reads private controls by field name and clicks buttons, and it states every wait
 * for asynchronous loading as a Pump condition that must come out true. A lambda assigned to
 * OnDialog handles the dialogs a form opens, and Messages is used to check message boxes. Once the
 * Ui block ends, server state is read back with Get or Call.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using elevator_desktop.Forms.Accounting.AccountCategories;
using elevator_desktop.Forms.Accounting.AccountingPeriods;
using elevator_desktop.Forms.Accounting.ChartOfAccounts;
using elevator_desktop.Forms.Accounting.FiscalYears;
using elevator_desktop.Forms.Accounting.JournalEntries;
using elevator_desktop.Forms.Accounting.Ledger;
using Xunit;

namespace elevator_desktop.Tests
{
    public class AccountingFormTests : FormTest
    {
        /// <summary>
        /// Creates a chart-of-accounts entry and returns its id; type and parent are optional and
        /// are sent as null when omitted, and every account is created active.
        /// </summary>
        private int Account(string code, string name, string type = null, int? parent = null) => Id(Post("desktop/chart-of-accounts", new { code, name, type, parent_id = parent, is_active = true }));
        /// <summary>
        /// Creates a fiscal year already marked active and returns its id; dates go in as
        /// yyyy-MM-dd strings, the same format the forms display them in.
        /// </summary>
        private int Year(string name, string start, string end) => Id(Post("desktop/fiscal-years", new { name, start_date = start, end_date = end, status = "active" }));

        /// <summary>
        /// Creates a journal entry from the given detail lines and returns its id; the description
        /// is built from the reference, so the list test expects "قيد JE-1" for JE-1.
        /// </summary>
        private int Entry(string reference, string date, string status, params object[] details) =>
            Id(Post("desktop/journal-entries", new { reference_number = reference, entry_date = date, description = "قيد " + reference, status, details }));

        /// <summary>
        /// Builds one anonymous detail line; every line carries the same description "بند", which
        /// is why the detail grid rows expect it in their fourth column.
        /// </summary>
        private static object Line(int account, decimal debit, decimal credit, int? costCenter = null) =>
            new { account_id = account, cost_center_id = costCenter, description = "بند", debit_amount = debit, credit_amount = credit };

        /// <summary>
        /// Reads an entry's status straight from the server, used after a Ui block to confirm that
        /// button clicks reached the backend and not just the labels.
        /// </summary>
        private string Status(int entry) => (string)Get($"desktop/journal-entries/{entry}")["status"];

        [Fact]
        public void PeriodDetailsShowThePeriodAndCloseIt()
        {
            int year = Id(Post("desktop/fiscal-years", new { name = "سنة 2026", start_date = "2026-01-01", end_date = "2026-12-31", status = "active" }));
            int period = Id(Post("desktop/accounting-periods", new { fiscal_year_id = year, name = "يناير", start_date = "2026-01-01", end_date = "2026-01-31", status = "open" }));

            Ui(() =>
            {
                var form = new AccountingPeriodDetailsForm(period);
                form.Show();
                // Loading is asynchronous, so the first label is polled until the period name
                // arrives, and only then are the remaining labels read directly.
                Assert.True(Pump(() => Field<LabelControl>(form, "lblNameValue").Text == "يناير"));
                Assert.Equal("سنة 2026", Field<LabelControl>(form, "lblFiscalYearValue").Text);
                Assert.Equal("2026-01-31", Field<LabelControl>(form, "lblEndDateValue").Text);
                // The raw status "open" is shown as its Arabic label, while the server check at
                // the end compares the raw value "closed".
                Assert.Equal("مفتوحة", Field<LabelControl>(form, "lblStatusValue").Text);

                // Closing must both relabel the status and hide the close button, so a closed
                // period offers no second close from this form.
                Field<SimpleButton>(form, "btnClosePeriod").PerformClick();
                Assert.True(Pump(() => Field<LabelControl>(form, "lblStatusValue").Text == "مغلقة"));
                Assert.False(Field<SimpleButton>(form, "btnClosePeriod").Visible);
            });
            // Runs after Ui returns, confirming that the close was saved on the server.
            Assert.Equal("closed", Get($"desktop/accounting-periods/{period}")["status"]);
        }

        [Fact]
        public void EntryDetailsShowLinesAndTotalsAndMoveThroughPostApproveAndReject()
        {
            int year = Id(Post("desktop/fiscal-years", new { name = "سنة 2026", start_date = "2026-01-01", end_date = "2026-12-31" }));
            int cash = Account("1101", "الصندوق"), revenue = Account("4101", "الإيرادات");
            // name_ar is what the detail grid shows in its cost-centre column, so the first line's
            // row expects "مشروع البرج".
            int center = Id(Post("desktop/cost-centers", new { code = "CC1", name = "مشروع البرج", name_ar = "مشروع البرج" }));
            // Only this entry is given fiscal_year_id, so the year label is checked on its form;
            // it starts as draft so it can walk through post and then approve.
            int first = Id(Post("desktop/journal-entries", new { reference_number = "JE-1", entry_date = "2026-03-05", status = "draft", fiscal_year_id = year, details = new[] { Line(cash, 500, 0, center), Line(revenue, 0, 500) } }));
            // The second entry starts as posted, the state from which the reject button is
            // exercised.
            int second = Entry("JE-2", "2026-03-06", "posted", Line(cash, 80, 0), Line(revenue, 0, 80));

            Ui(() =>
            {
                var form = new JournalEntryDetailsForm(first);
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                // Waits until both detail lines are in the grid; each row is compared as its
                // displayed cell strings.
                Assert.True(Pump(() => Rows(grid).Count == 2));
                Assert.Equal(new[] { "1101", "الصندوق", "مشروع البرج", "بند", "500.00", "0.00" }, Rows(grid)[0]);
                // A line without a cost centre shows an empty string in that column, and amounts
                // are formatted with two decimals.
                Assert.Equal(new[] { "4101", "الإيرادات", "", "بند", "0.00", "500.00" }, Rows(grid)[1]);
                Assert.Equal("500.00", Field<LabelControl>(form, "lblTotalDebit").Text);
                Assert.Equal("500.00", Field<LabelControl>(form, "lblTotalCredit").Text);
                Assert.Equal("سنة 2026", Field<LabelControl>(form, "lblYearValue").Text);
                Assert.Equal("مدير النظام", Field<LabelControl>(form, "lblCreatorValue").Text);

                // The status moves from draft to posted to approved, and each step is checked on
                // the status label before the next click.
                Field<SimpleButton>(form, "btnPost").PerformClick();
                Assert.True(Pump(() => Field<LabelControl>(form, "lblStatus").Text == "مرحل"));
                Field<SimpleButton>(form, "btnApprove").PerformClick();
                Assert.True(Pump(() => Field<LabelControl>(form, "lblStatus").Text == "معتمد"));

                var other = new JournalEntryDetailsForm(second);
                other.Show();
                Assert.True(Pump(() => Field<LabelControl>(other, "lblStatus").Text == "مرحل"));
                Field<SimpleButton>(other, "btnReject").PerformClick();
                Assert.True(Pump(() => Field<LabelControl>(other, "lblStatus").Text == "مرفوض"));
            });
            // Both transitions are confirmed on the server: the first entry ends approved and the
            // second rejected.
            Assert.Equal("approved", Status(first));
            Assert.Equal("rejected", Status(second));
        }

        [Fact]
        public void EntryDeletesADraftAndARefusedMoveLeavesTheEntryAsItWas()
        {
            int cash = Account("1101", "الصندوق");
            int draft = Entry("JE-1", "2026-03-05", "draft", Line(cash, 10, 0));
            // Two drafts: "stale" is posted behind its form's back, and "draft" is deleted
            // normally.
            int stale = Entry("JE-2", "2026-03-05", "draft", Line(cash, 20, 0));

            Ui(() =>
            {
                var form = new JournalEntryDetailsForm(stale);
                form.Show();
                Assert.True(Pump(() => Field<LabelControl>(form, "lblRefValue").Text == "JE-2"));
                // Posting through the API after the form has loaded leaves the form showing a
                // draft while the server holds a posted entry, so the form's own post attempt is
                // expected to fail.
                Call("POST", $"desktop/journal-entries/{stale}/post");
                Field<SimpleButton>(form, "btnPost").PerformClick();
                Assert.True(Pump(() => Messages.Contains("فشل ترحيل القيد")));
                // Deleting the now-posted entry fails too, and the reason that only drafts can be
                // deleted is surfaced as a message.
                Field<SimpleButton>(form, "btnDelete").PerformClick();
                Assert.True(Pump(() => Messages.Contains("فشل حذف القيد")));
                Assert.Contains("لا يمكن حذف إلا القيود المسودة", Messages);

                var deleting = new JournalEntryDetailsForm(draft);
                deleting.Show();
                // Waits for the entry to load before deleting, so the click acts on JE-1.
                Assert.True(Pump(() => Field<LabelControl>(deleting, "lblRefValue").Text == "JE-1"));
                Field<SimpleButton>(deleting, "btnDelete").PerformClick();
                // A successful delete closes the details form, so disposal is taken as the sign
                // that it went through.
                Assert.True(Pump(() => deleting.IsDisposed));
            });
            // The refused moves left the stale entry posted, and the list endpoint now holds only
            // that entry, showing the draft was removed.
            Assert.Equal("posted", Status(stale));
            // The list response is cast to dictionaries and reduced to ids for the comparison.
            Assert.Equal(new[] { stale }, ((IEnumerable)Call("GET", "desktop/journal-entries")).Cast<System.Collections.Generic.Dictionary<string, object>>().Select(Id));
        }

        [Fact]
        public void TrialBalanceSumsPostedEntriesOfTheYearOrPeriodLeavingDraftsOut()
        {
            int year = Id(Post("desktop/fiscal-years", new { name = "سنة 2026", start_date = "2026-01-01", end_date = "2026-12-31" }));
            int january = Id(Post("desktop/accounting-periods", new { fiscal_year_id = year, name = "يناير", start_date = "2026-01-01", end_date = "2026-01-31" }));
            Post("desktop/fiscal-years", new { name = "سنة 2027", start_date = "2027-01-01", end_date = "2027-12-31" });
            int cash = Account("1101", "الصندوق"), expense = Account("5101", "المصروفات"), revenue = Account("4101", "الإيرادات");
            // Only posted and approved entries dated in 2026 should count: JE-3 is a draft and
            // JE-4 falls in 2025, so both are left out.
            Entry("JE-1", "2026-01-10", "posted", Line(cash, 1000, 0), Line(revenue, 0, 1000));
            Entry("JE-2", "2026-02-10", "approved", Line(expense, 300, 0), Line(cash, 0, 300));
            Entry("JE-3", "2026-01-11", "draft", Line(cash, 999, 0), Line(revenue, 0, 999));
            Entry("JE-4", "2025-12-31", "posted", Line(cash, 50, 0), Line(revenue, 0, 50));

            Ui(() =>
            {
                var form = new TrialBalanceForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                var periods = Field<LookUpEdit>(form, "luePeriods");
                // With one period seeded for 2026 the period lookup holds two items, and later,
                // with none for 2027, it holds one, so in both checks it has one item more than
                // the year's periods.
                Assert.True(Pump(() => periods.Items.Count == 2));
                Field<SimpleButton>(form, "btnShow").PerformClick();
                // For the whole year, cash nets 1000 debit minus 300 credit to 700 debit, revenue
                // has 1000 credit and expense 300 debit, giving three rows.
                Assert.True(Pump(() => Rows(grid).Count == 3));
                Assert.Equal(new[] { "1101", "الصندوق", "700.00", "0.00" }, Rows(grid)[0]);
                Assert.Equal(new[] { "4101", "الإيرادات", "0.00", "1,000.00" }, Rows(grid)[1]);
                Assert.Equal(new[] { "5101", "المصروفات", "300.00", "0.00" }, Rows(grid)[2]);
                // The totals balance: debits of 700 + 300 = 1000 against the 1000 revenue credit.
                Assert.Equal("إجمالي المدين: 1,000.00 | إجمالي الدائن: 1,000.00", Field<LabelControl>(form, "lblSummary").Text);

                // Narrowing to January keeps only JE-1, with the January draft JE-3 still
                // excluded, so cash shows the full 1000 and expense drops out, leaving two rows.
                periods.EditValue = january;
                Field<SimpleButton>(form, "btnShow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 2));
                Assert.Equal(new[] { "1101", "الصندوق", "1,000.00", "0.00" }, Rows(grid)[0]);

                // Switching to the 2027 year, which has no periods or entries, must reload the
                // period lookup.
                Field<LookUpEdit>(form, "lueFiscalYears").SelectedIndex = 1;
                Assert.True(Pump(() => periods.Items.Count == 1));
                Field<SimpleButton>(form, "btnShow").PerformClick();
                // An empty year yields no rows and a summary ending in zero.
                Assert.True(Pump(() => Rows(grid).Count == 0 && Field<LabelControl>(form, "lblSummary").Text.EndsWith(" 0.00")));
            });
        }
    
        [Fact]
        public void ChartOfAccountsListAndTreeShowAccountsUnderTheirParents()
        {
            // Builds a three-level hierarchy: assets at the root, current assets under it, and
            // cash under current assets.
            int assets = Account("1", "الأصول", "asset");
            int current = Account("11", "الأصول المتداولة", "asset", assets);
            Account("1101", "الصندوق", "asset", current);
            Post("desktop/account-categories", new { name = "حسابات نقدية" });
            Post("desktop/account-categories", new { name = "حسابات بنكية" });

            Ui(() =>
            {
                // Row 2 of the list is the cash account, showing the Arabic label for its "asset"
                // type and its parent's name rather than an id.
                Assert.Equal(new[] { "1101", "الصندوق", "أصول", "الأصول المتداولة" }, Shown(new ChartOfAccountListForm(), 3)[2]);
                // Shown is given the expected row count and the rows it returns are indexed
                // directly; the second category posted is expected in row 1.
                Assert.Equal("حسابات بنكية", Shown(new AccountCategoryListForm(), 2)[1][0]);
                var tree = new ChartOfAccountsTreeForm();
                tree.Show();
                var nodes = Field<TreeView>(tree, "treeView1").Nodes;
                // Only the root account sits at the top level, and the cash account is reached two
                // levels down; each node's text joins code and name with " - ".
                Assert.True(Pump(() => nodes.Count == 1));
                Assert.Equal("1101 - الصندوق", nodes[0].Nodes[0].Nodes[0].Text);
                Assert.Equal("1 - الأصول", nodes[0].Text);
            });
        }

        [Fact]
        public void EntryListShowsEntriesAndReloadsAfterTheOpenedOneCloses()
        {
            int cash = Account("1101", "الصندوق");
            // JE-1 debits and credits the same account by 250, so its row shows 250.00 in both
            // total columns, and the status column shows the raw value "draft".
            Entry("JE-1", "2026-03-05", "draft", Line(cash, 250, 0), Line(cash, 0, 250));
            Entry("JE-2", "2026-03-06", "posted", Line(cash, 10, 0));

            Ui(() =>
            {
                var form = new JournalEntryListForm();
                Assert.Equal(new[] { "JE-1", "2026-03-05", "قيد JE-1", "250.00", "250.00", "draft" }, Shown(form, 2)[0]);
                // The handler receives the details dialog opened by the double-click and deletes
                // only when the dialog shows JE-1.
                OnDialog = dialog =>
                {
                    if (Field<LabelControl>(dialog, "lblRefValue").Text == "JE-1") Field<SimpleButton>(dialog, "btnDelete").PerformClick();
                    return false;
                };
                DoubleClick(Field<GridControl>(form, "gridControl1"), 0);
                // Once the dialog is done the list reloads, and with JE-1 deleted one row is left.
                Assert.True(Pump(() => Rows(Field<GridControl>(form, "gridControl1")).Count == 1));
            });
        }

        [Fact]
        public void YearAndPeriodListsShowTheirRecordsAndOpenTheirDetails()
        {
            int year = Year("سنة 2026", "2026-01-01", "2026-12-31");
            Post("desktop/accounting-periods", new { fiscal_year_id = year, name = "يناير", start_date = "2026-01-01", end_date = "2026-01-31", status = "open" });

            Ui(() =>
            {
                // Records the type name of each dialog the handler sees, showing that each list
                // opens its own details form.
                var opened = new System.Collections.Generic.List<string>();
                OnDialog = dialog => { opened.Add(dialog.GetType().Name); return true; };
                var years = new FiscalYearListForm();
                Assert.Equal(new[] { "سنة 2026", "2026-01-01", "2026-12-31", "active" }, Shown(years, 1)[0]);
                DoubleClick(Field<GridControl>(years, "gridControl1"), 0);
                var periods = new AccountingPeriodListForm();
                Assert.Equal(new[] { "يناير", "سنة 2026", "2026-01-01", "2026-01-31", "open" }, Shown(periods, 1)[0]);
                DoubleClick(Field<GridControl>(periods, "gridControl1"), 0);
                Assert.True(Pump(() => opened.Count == 2));
                // The order matters: the year list was double-clicked first, then the period list.
                Assert.Equal(new[] { "FiscalYearDetailsForm", "AccountingPeriodDetailsForm" }, opened);
            });
        }

        [Fact]
        public void YearDetailsEditTheYearAddAPeriodAndCloseTheYearWithItsPeriods()
        {
            int year = Year("سنة 2026", "2026-01-01", "2026-12-31");

            Ui(() =>
            {
                var form = new FiscalYearDetailsForm(year);
                form.Show();
                var name = Field<LabelControl>(form, "lblNameValue");
                Assert.True(Pump(() => name.Text == "سنة 2026"));
                // OnceEach wraps the handler, which tells the two dialogs apart by type: it
                // renames the year in the edit form and names the new period in the other.
                OnDialog = OnceEach(dialog =>
                {
                    if (dialog is FiscalYearEditForm) Field<TextEdit>(dialog, "txtName").Text = "السنة المالية 2026";
                    else Field<TextEdit>(dialog, "txtName").Text = "الربع الأول";
                    Field<SimpleButton>(dialog, "btnSave").PerformClick();
                    return false;
                });
                Field<SimpleButton>(form, "btnEdit").PerformClick();
                Assert.True(Pump(() => name.Text == "السنة المالية 2026"));
                // The new period is expected to take the year's dates, since the dialog sets only
                // its name.
                Field<SimpleButton>(form, "btnAddPeriod").PerformClick();
                var grid = Field<GridControl>(form, "gridPeriods");
                Assert.True(Pump(() => Rows(grid).Count == 1));
                // Only the first four columns are compared: name, start, end and status.
                Assert.Equal(new[] { "الربع الأول", "2026-01-01", "2026-12-31", "مفتوحة" }, Rows(grid)[0].Take(4));

                Field<SimpleButton>(form, "btnCloseYear").PerformClick();
                // Closing the year must also close its periods, so both the year label and the
                // period row's status column are polled for "مغلقة".
                Assert.True(Pump(() => Field<LabelControl>(form, "lblStatusValue").Text == "مغلقة" && Rows(grid).FirstOrDefault()?[3] == "مغلقة"));
                // A closed year no longer offers adding periods.
                Assert.False(Field<SimpleButton>(form, "btnAddPeriod").Visible);
            });
        }

        [Fact]
        public void YearAndPeriodFormsRefuseAnEmptyName()
        {
            // The model is built locally with an empty name while its id points to a real year, so
            // both forms receive a blank name.
            var year = new elevator_desktop.Models.FiscalYear { id = Year("سنة 2026", "2026-01-01", "2026-12-31"), name = "", start_date = "2026-01-01", end_date = "2026-12-31" };

            Ui(() =>
            {
                // Both forms must refuse to save, staying open instead of closing.
                foreach (Form form in new Form[] { new FiscalYearEditForm(year), new AccountingPeriodCreateForm(year) })
                {
                    form.Show();
                    Field<SimpleButton>(form, "btnSave").PerformClick();
                    Assert.False(form.IsDisposed);
                }
                // Each refusal shows its own message, in the order the forms were tried.
                Assert.Equal(new[] { "يرجى إدخال اسم السنة المالية", "يرجى إدخال اسم الفترة" }, Messages);
            });
            // The year on the server keeps its name, so the refused edit did not change it.
            Assert.Equal("سنة 2026", Get($"desktop/fiscal-years/{year.id}")["name"]);
        }

        [Fact]
        public void BalanceSheetAndIncomeStatementTotalPostedEntriesByAccountType()
        {
            // Two years are seeded so the second can be selected later and shown empty.
            Year("سنة 2026", "2026-01-01", "2026-12-31");
            Year("سنة 2027", "2027-01-01", "2027-12-31");
            int cash = Account("1101", "الصندوق", "asset"), loan = Account("2101", "قرض", "liability"), capital = Account("3101", "رأس المال", "equity");
            int revenue = Account("4101", "الإيرادات", "revenue"), expense = Account("5101", "المصروفات", "expense");
            // Expected for the balance sheet: cash 1000 + 500 + 300 - 100 = 1700, loan 500 and
            // capital 1000. For the income statement: revenue 300, expense 100 and net 200. The
            // draft JE-5 with 900 is left out, while approved JE-2 counts.
            Entry("JE-1", "2026-01-01", "posted", Line(cash, 1000, 0), Line(capital, 0, 1000));
            Entry("JE-2", "2026-02-01", "approved", Line(cash, 500, 0), Line(loan, 0, 500));
            Entry("JE-3", "2026-03-01", "posted", Line(cash, 300, 0), Line(revenue, 0, 300));
            Entry("JE-4", "2026-04-01", "posted", Line(expense, 100, 0), Line(cash, 0, 100));
            Entry("JE-5", "2026-04-02", "draft", Line(expense, 900, 0), Line(cash, 0, 900));

            Ui(() =>
            {
                // Each tuple holds a form, its expected row count, its summary text and its first
                // row joined by spaces, so one loop checks both reports.
                foreach (var (form, rows, summary, accounts) in new[]
                {
                    ((Form)new elevator_desktop.Forms.Accounting.Ledger.BalanceSheetForm(), 3, "إجمالي الأصول: 1,700.00 | إجمالي الخصوم: 500.00 | إجمالي حقوق الملكية: 1,000.00", "1101 الصندوق أصول 1,700.00"),
                    (new elevator_desktop.Forms.Accounting.Ledger.IncomeStatementForm(), 2, "إجمالي الإيرادات: 300.00 | إجمالي المصروفات: 100.00 | صافي الدخل: 200.00", "4101 الإيرادات إيرادات 300.00"),
                })
                {
                    form.Show();
                    var years = Field<LookUpEdit>(form, "lueFiscalYears");
                    var grid = Field<GridControl>(form, "gridControl1");
                    // The year lookup is filled asynchronously, so the show button is clicked only
                    // once the lookup has a value.
                    Assert.True(Pump(() => years.EditValue != null));
                    Field<SimpleButton>(form, "btnShow").PerformClick();
                    Assert.True(Pump(() => Rows(grid).Count == rows));
                    // The first row's cells are joined with spaces and compared as one string.
                    Assert.Equal(accounts, string.Join(" ", Rows(grid)[0]));
                    Assert.Equal(summary, Field<LabelControl>(form, "lblSummary").Text);
                    // Index 1 is the 2027 year, which has no entries, so the grid must empty and
                    // no summary total may contain a 1.
                    years.SelectedIndex = 1;
                    Field<SimpleButton>(form, "btnShow").PerformClick();
                    Assert.True(Pump(() => Rows(grid).Count == 0 && !Field<LabelControl>(form, "lblSummary").Text.Contains("1")));
                }
            });
        }
    }
}
