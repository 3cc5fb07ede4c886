/*
 * Covers the company, branch, role and user settings screens and how they affect login
 * permissions. Records are seeded through Post, forms are worked inside Ui, and results are read
 * from grids via Shown or from the API via List. Each form is first saved with its name or
 * password empty, expecting a validation message, and only then saved with complete input. The
 * user tests then log in with LogIn and read SessionManager, to check that what the forms saved
 * takes effect in a new session.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Branches;
using elevator_desktop.Forms.Companies;
using elevator_desktop.Forms.Permissions;
using elevator_desktop.Forms.Users;
using elevator_desktop.Helpers;
using Xunit;

namespace elevator_desktop.Tests
{
    public class SettingsFormTests : FormTest
    {
        private List<Dictionary<string, object>> List(string resource) => ((IEnumerable)Call("GET", "desktop/" + resource)).Cast<Dictionary<string, object>>().ToList();

        [Fact]
        public void CompanyListShowsCompaniesAndSavesTheOneDoubleClicked()
        {
            Post("desktop/companies", new { name = "شركة المصاعد", tax_number = "300", phone = "011" });
            Post("desktop/companies", new { name = "شركة الأبراج", email = "info@towers.example" });

            Ui(() =>
            {
                var form = new CompanyListForm();
                // Fields that were not posted show as empty strings in the six-column row.
                Assert.Equal(new[] { "شركة المصاعد", "300", "", "011", "", "" }, Shown(form, 2)[0]);
                // The dialog opened by the double-click gets a new phone and is saved, and the
                // grid's fourth column must then show it. FirstOrDefault with ?. lets the check
                // return false while the grid is empty instead of throwing.
                OnDialog = OnceEach(dialog =>
                {
                    Field<TextEdit>(dialog, "txtPhone").Text = "012";
                    Field<SimpleButton>(dialog, "btnSave").PerformClick();
                    return false;
                });
                DoubleClick(Field<DevExpress.XtraGrid.GridControl>(form, "gridControl1"), 0);
                Assert.True(Pump(() => Rows(Field<DevExpress.XtraGrid.GridControl>(form, "gridControl1")).FirstOrDefault()?[3] == "012"));
            });
        }

        [Fact]
        public void CompanyFormSavesWhatWasTypedRefusingAnEmptyName()
        {
            Ui(() =>
            {
                var form = new CompanyForm(null);
                form.Show();
                Field<TextEdit>(form, "txtTaxNumber").Text = "310";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.Contains("يرجى إدخال اسم الشركة", Messages);
                Field<TextEdit>(form, "txtName").Text = "شركة المصاعد";
                Save(form);
            });
            // Joining all companies proves exactly one was saved, and that it kept the tax number
            // typed before the refused first attempt.
            Assert.Equal("شركة المصاعد 310", string.Join(" ", List("companies").Select(c => $"{c["name"]} {c["tax_number"]}")));
        }

        [Fact]
        public void BranchesShowTheirCompanyAndTheFormSavesWithOneRefusingAnEmptyName()
        {
            int company = Id(Post("desktop/companies", new { name = "شركة المصاعد" }));
            Post("desktop/branches", new { name = "فرع جدة", code = "JED", company_id = company });

            Ui(() =>
            {
                Assert.Equal(new[] { "فرع جدة", "JED", "شركة المصاعد", "", "" }, Shown(new BranchListForm(), 1)[0]);
                var form = new BranchForm(null);
                form.Show();
                var companies = Field<LookUpEdit>(form, "lueCompany");
                // The company lookup must hold the one company posted above. A company is selected
                // before the refused save, so only the missing name can cause the message.
                Assert.True(Pump(() => companies.Items.Count == 1));
                companies.EditValue = company;
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.Contains("يرجى إدخال اسم الفرع", Messages);
                Field<TextEdit>(form, "txtName").Text = "فرع الرياض";
                Save(form);
            });
            // Skip(1) passes over the branch posted at the start of the test.
            Assert.Equal($"فرع الرياض {company}", string.Join(" ", List("branches").Skip(1).Select(b => $"{b["name"]} {b["company_id"]}")));
        }

        [Fact]
        public void RolesShowTheirPermissionsAndTheFormSavesTheTickedOnesRefusingAnEmptyName()
        {
            Ui(() =>
            {
                var form = new RoleCreateForm();
                form.Show();
                var permissions = Field<CheckedListBox>(form, "lstPermissions");
                // The permission list must hold eight entries before items are ticked by their
                // text.
                Assert.True(Pump(() => permissions.Items.Count == 8));
                permissions.SetItemChecked(permissions.Items.IndexOf("view-invoice"), true);
                permissions.SetItemChecked(permissions.Items.IndexOf("send-invoice"), true);
                Field<SimpleButton>(form, "btnSave").PerformClick();
                Assert.Contains("يرجى إدخال اسم الدور", Messages);
                Field<TextEdit>(form, "txtName").Text = "المبيعات";
                Save(form);

                var rows = Shown(new RoleListForm(), 2);
                Assert.Equal("admin", rows[0][0]);
                // The seeded admin role comes first. The new role lists its ticked permissions,
                // joined with an Arabic comma in the order shown.
                Assert.Equal(new[] { "المبيعات", "view-invoice، send-invoice" }, rows[1]);
            });
        }

        [Fact]
        public void UsersShowCompanyAndRolesAndTheFormCreatesOneWhoCanLogIn()
        {
            int company = Id(Post("desktop/companies", new { name = "شركة المصاعد" }));

            Ui(() =>
            {
                var form = new UserCreateForm();
                form.Show();
                var companies = Field<LookUpEdit>(form, "lueCompany");
                Assert.True(Pump(() => companies.Items.Count == 1));
                Field<TextEdit>(form, "txtName").Text = "سارة";
                Field<TextEdit>(form, "txtEmail").Text = "sara@example.com";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                // A name and email without a password must be refused.
                Assert.Contains("يرجى إدخال كلمة المرور", Messages);
                Field<TextEdit>(form, "txtPassword").Text = "secret";
                companies.EditValue = company;
                Save(form);

                var rows = Shown(new UserListForm(), 2);
                // The seeded administrator with the admin role is listed first; the new user has a
                // company and no roles.
                Assert.Equal(new[] { "مدير النظام", "admin@example.com", "", "admin" }, rows[0]);
                Assert.Equal(new[] { "سارة", "sara@example.com", "شركة المصاعد", "" }, rows[1]);
            });
            // Logging in as the new user proves the password was stored, and the session carries
            // the company chosen in the form.
            LogIn("sara@example.com", "secret");
            Assert.Equal(company, SessionManager.User.company_id);
        }

        [Fact]
        public void AssigningARoleGivesTheUserItsPermissionsOnceLoggedIn()
        {
            int role = Id(Post("desktop/roles", new { name = "المبيعات", permissions = new[] { "send-invoice" } }));
            int user = Id(Post("desktop/users", new { name = "سارة", email = "sara@example.com", password = "secret" }));
            LogIn("sara@example.com", "secret");
            // Before any role is assigned, the user lacks send-invoice.
            Assert.False(SessionManager.HasPermission("send-invoice"));
            // The default account logs back in before the assign form is used.
            LogIn(ElevatorApi.ApiServer.DefaultEmail, ElevatorApi.ApiServer.DefaultPassword);

            Ui(() =>
            {
                var form = new AssignRoleForm();
                form.Show();
                var roles = Field<LookUpEdit>(form, "lueRole");
                // The role lookup must list two roles, the one posted and one other, before both
                // lookups are set.
                Assert.True(Pump(() => roles.Items.Count == 2));
                Field<LookUpEdit>(form, "lueUser").EditValue = user;
                roles.EditValue = role;
                Save(form);
            });
            // Permissions are read after a fresh login. The user gets exactly the role's one
            // permission and not delete-invoice.
            LogIn("sara@example.com", "secret");
            Assert.True(SessionManager.HasPermission("send-invoice"));
            Assert.False(SessionManager.HasPermission("delete-invoice"));
        }
    }
}
