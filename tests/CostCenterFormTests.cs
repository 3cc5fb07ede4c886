/*
 * Checks the cost-centre forms: the lists, the tree, the details, the create and edit flow, and
 * the profit and loss report. Data is seeded through the desktop endpoints, and the forms are then
 * driven inside Ui. Results are read from grid rows, tree nodes and labels, and dialogs are
 * answered by the handler assigned to OnDialog.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using elevator_desktop.Forms.Accounting.CostCenters;
using Xunit;

namespace elevator_desktop.Tests
{
    public class CostCenterFormTests : FormTest
    {
        /// <summary>
        /// Creates a cost centre and returns its id. The Arabic name goes in name_ar and name is
        /// set to the code. Every centre gets a 5000 budget, and center_type is "parent" when no
        /// parent is given and "child" otherwise.
        /// </summary>
        private int Center(string code, string name, int? type = null, int? category = null, int? parent = null) =>
            Id(Post("desktop/cost-centers", new { code, name_ar = name, name = code, type_id = type, category_id = category, parent_id = parent, budget = 5000, status = "active", center_type = parent == null ? "parent" : "child" }));

        [Fact]
        public void CentresShowTheirTypeCategoryAndParentInListTreeAndDetails()
        {
            int type = Id(Post("desktop/cost-center-types", new { name_ar = "مشاريع", name = "Projects" }));
            int category = Id(Post("desktop/cost-center-categories", new { name_ar = "تركيب", name = "Installation" }));
            int tower = Center("CC1", "البرج", type, category);
            Center("CC2", "المصعد أ", type, category, tower);

            Ui(() =>
            {
                var list = new CostCenterListForm();
                // Row 1 is the child centre; its third column repeats the code because name was
                // set to it, and its type, category and parent appear by name.
                Assert.Equal(new[] { "CC2", "المصعد أ", "CC2", "مشاريع", "تركيب", "البرج", "5,000.00", "active" }, Shown(list, 2)[1]);
                Assert.Equal(new[] { "مشاريع", "Projects" }, Shown(new CostCenterTypeListForm(), 1)[0]);
                Assert.Equal(new[] { "تركيب", "Installation" }, Shown(new CostCenterCategoryListForm(), 1)[0]);
                var tree = new CostCenterTreeForm();
                tree.Show();
                var nodes = Field<TreeView>(tree, "treeView1").Nodes;
                // Only the top centre is a root node, with the child beneath it labelled as code,
                // " - " and the Arabic name.
                Assert.True(Pump(() => nodes.Count == 1));
                Assert.Equal("CC2 - المصعد أ", nodes[0].Nodes[0].Text);

                string parent = null;
                // The handler records the parent label of the dialog opened from the list and
                // returns whether it equals the expected parent.
                OnDialog = dialog => (parent = Field<LabelControl>(dialog, "lblParentValue").Text) == "البرج";
                // Double-clicking row 1 opens the child centre's details.
                DoubleClick(Field<GridControl>(list, "gridControl1"), 1);
                Assert.True(Pump(() => parent == "البرج"));
            });
        }

        [Fact]
        public void CreateFormSavesANewCentreAndEditsOneFromItsDetailsRefusingAMissingCodeOrName()
        {
            int type = Id(Post("desktop/cost-center-types", new { name_ar = "مشاريع" }));

            Ui(() =>
            {
                var form = new CostCenterCreateForm(0);
                form.Show();
                var types = Field<LookUpEdit>(form, "lueType");
                // The type lookup is polled until the single seeded type is loaded, so it can be
                // selected later.
                Assert.True(Pump(() => types.Items.Count == 1));
                Field<TextEdit>(form, "txtNameAr").Text = "البرج";
                // The first save has a name but no code, and the second has a code but no name;
                // each is refused with its own message, and the messages are checked in order
                // afterwards.
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Field<TextEdit>(form, "txtCode").Text = "CC1";
                Field<TextEdit>(form, "txtNameAr").Text = "";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.Equal(new[] { "يرجى إدخال كود المركز", "يرجى إدخال الاسم العربي" }, Messages);
                Field<TextEdit>(form, "txtNameAr").Text = "البرج";
                // The type is selected by setting its id as the lookup's value.
                types.EditValue = type;
                Save(form);

                // The details form is opened for id 1, the id the test expects the centre just
                // saved to receive.
                var details = new CostCenterDetailsForm(1);
                details.Show();
                var name = Field<LabelControl>(details, "lblNameArValue");
                Assert.True(Pump(() => name.Text == "البرج"));
                Assert.Equal("مشاريع", Field<LabelControl>(details, "lblTypeDetailValue").Text);
                // The flag limits the handler to a single edit, and the name check makes it act
                // only on a dialog loaded with the current name.
                bool edited = false;
                OnDialog = dialog =>
                {
                    var nameAr = Field<TextEdit>(dialog, "txtNameAr");
                    if (edited || nameAr.Text != "البرج") return false;
                    edited = true;
                    nameAr.Text = "برج المملكة";
                    Field<SimpleButton>(dialog, "btnSave").PerformClick();
                    return false;
                };
                Field<SimpleButton>(details, "btnEdit").PerformClick();
                Assert.True(Pump(() => name.Text == "برج المملكة"));
                // The type is still shown after the edit, so saving from the edit dialog keeps a
                // field the handler did not change.
                Assert.Equal("مشاريع", Field<LabelControl>(details, "lblTypeDetailValue").Text);
            });
        }

        [Fact]
        public void ProfitLossReportComputesEachCentresRevenuesAndExpensesBetweenTheDates()
        {
            int tower = Center("CC1", "البرج"), mall = Center("CC2", "المول");
            int revenue = Id(Post("desktop/chart-of-accounts", new { code = "4101", name = "الإيرادات", type = "revenue" }));
            int expense = Id(Post("desktop/chart-of-accounts", new { code = "5101", name = "المصروفات", type = "expense" }));
            int cash = Id(Post("desktop/chart-of-accounts", new { code = "1101", name = "الصندوق", type = "asset" }));
            // These local helpers give lines no description and entries no reference, unlike the
            // accounting tests.
            object Line(int account, decimal debit, decimal credit, int? center) => new { account_id = account, cost_center_id = center, debit_amount = debit, credit_amount = credit };
            void Entry(string date, string status, params object[] details) => Post("desktop/journal-entries", new { entry_date = date, status, details });
            // Expected for 2026: CC1 has 1000 revenue and a 400 expense from the approved entry,
            // for a net of 600, and CC2 has only a 50 expense, for a net of -50. The 999 draft and
            // the 70 entry from 2025 are left out.
            Entry("2026-03-01", "posted", Line(cash, 1000, 0, null), Line(revenue, 0, 1000, tower));
            Entry("2026-03-02", "approved", Line(expense, 400, 0, tower), Line(cash, 0, 400, null));
            Entry("2026-03-03", "posted", Line(expense, 50, 0, mall), Line(cash, 0, 50, null));
            Entry("2026-03-04", "draft", Line(expense, 999, 0, tower), Line(cash, 0, 999, null));
            Entry("2025-03-04", "posted", Line(expense, 70, 0, tower), Line(cash, 0, 70, null));

            Ui(() =>
            {
                var form = new CostCenterProfitLossReportForm();
                form.Show();
                var grid = Field<GridControl>(form, "gridControl1");
                Field<DateEdit>(form, "deFrom").DateTime = new System.DateTime(2026, 1, 1);
                Field<DateEdit>(form, "deTo").DateTime = new System.DateTime(2026, 12, 31);
                Field<SimpleButton>(form, "btnShow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 2));
                Assert.Equal(new[] { "CC1", "البرج", "1,000.00", "400.00", "600.00" }, Rows(grid)[0]);
                Assert.Equal(new[] { "CC2", "المول", "0.00", "50.00", "-50.00" }, Rows(grid)[1]);
                // Ending the range before any entry leaves no centre with movements, so no rows
                // are shown.
                Field<DateEdit>(form, "deTo").DateTime = new System.DateTime(2026, 2, 1);
                Field<SimpleButton>(form, "btnShow").PerformClick();
                Assert.True(Pump(() => Rows(grid).Count == 0));
            });
        }
    }
}
