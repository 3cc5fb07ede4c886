/*
 * Drives the start-up path through the real forms against the backing API. A login must refuse a
 * missing and then a wrong password before it accepts the right one, a language switch must
 * retitle ribbon tabs and buttons, and a sweep clicks every ribbon button. Each test seeds data
 * with Post before entering Ui, then finds controls by field name and asserts that each Pump
 * condition comes true.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Auth;
using elevator_desktop.Helpers;
using Xunit;

namespace elevator_desktop.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void LoginWithTheRightPasswordSetsTheSessionAndOpensTheMainWindowWithTheUsersName()
        {
            int company = Id(Post("desktop/companies", new { name = "شركة المصاعد" }));
            Post("desktop/users", new { name = "سارة", email = "sara@example.com", password = "secret", company_id = company });
            // Clears any session, so the Null checks on Token and User below reflect only the
            // login form's attempts.
            SessionManager.Logout();

            Ui(() =>
            {
                var login = new LoginForm();
                login.Show();
                Field<TextEdit>(login, "txtEmail").Text = "sara@example.com";
                // With no password typed, this click gives the password-required message; the next
                // click, with a wrong password, gives the wrong-credentials message, in that
                // order.
                Field<SimpleButton>(login, "btnSave").PerformClick();
                Field<TextEdit>(login, "txtPassword").Text = "wrong";
                Field<SimpleButton>(login, "btnSave").PerformClick();
                Assert.True(Pump(() => Messages.Count == 2));
                Assert.Equal(new[] { "يرجى إدخال كلمة المرور", "البريد الإلكتروني أو كلمة المرور غير صحيحة" }, Messages);
                Assert.False(login.IsDisposed);
                Assert.Null(SessionManager.Token);
                Assert.Null(SessionManager.User);

                Field<TextEdit>(login, "txtPassword").Text = "secret";
                Save(login);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                // The company name comes from the company posted above, which is linked to the
                // user through company_id.
                Assert.Equal("شركة المصاعد", SessionManager.CurrentCompany.name);

                var main = new Form1();
                main.Show();
                Assert.Equal("المستخدم: سارة", Field<DevExpress.XtraBars.BarStaticItem>(main, "bsiUser").Caption);
                // The user caption must also appear as the text of a control inside the status
                // bar's first child, not only on the bar item.
                Assert.Contains(main.Controls.OfType<RibbonStatusBar>().Single().Controls[0].Controls.Cast<Control>(), c => c.Text == "المستخدم: سارة");
            });
        }

        private static TabControl Tabs(Form1 main) => main.Controls.OfType<RibbonControl>().Single().Controls.OfType<TabControl>().Single();

        [Fact]
        public void SwitchingToALanguageWithATranslationChangesTheRibbonCaptionItNames()
        {
            // Accounting is translated into both languages and Journal Entries only into English;
            // the fiscal-years caption has no translation, so it keeps its Arabic text after the
            // switch to en.
            Post("desktop/translations", new { language = "ar", key = "Accounting", value = "المحاسبة" });
            Post("desktop/translations", new { language = "en", key = "Accounting", value = "Accounting" });
            Post("desktop/translations", new { language = "en", key = "Journal Entries", value = "Journal Entries" });

            Ui(() =>
            {
                var main = new Form1();
                main.Show();
                var language = Tabs(main).TabPages[0].Controls[0].Controls[0].Controls[0].Controls.OfType<LookUpEdit>().Single();
                // The start's own switch to Arabic has finished once its translation shows.
                Assert.True(Pump(() => language.Items.Count == 2 && Tabs(main).TabPages[1].Text == "المحاسبة"));
                // Index 1 must be English, since the asserts that follow need the tab to read
                // Accounting and CurrentLanguage to be en.
                language.SelectedIndex = 1;
                Assert.True(Pump(() => Tabs(main).TabPages[1].Text == "Accounting"));
                Assert.Equal("en", TranslationHelper.CurrentLanguage);
                Assert.Equal("Journal Entries", Field<DevExpress.XtraBars.BarButtonItem>(main, "btnJournalEntries").Caption);
                Assert.Equal("السنوات المالية", Field<DevExpress.XtraBars.BarButtonItem>(main, "btnFiscalYears").Caption);
            });
        }

        [Fact]
        public void EveryRibbonButtonOpensItsForm()
        {
            Ui(() =>
            {
                var main = new Form1();
                main.Show();
                int dialogs = 0;
                // Counts each dialog and always returns true, because the pre-incremented count is
                // at least 1.
                OnDialog = dialog => ++dialogs > 0;
                var tabs = Tabs(main);
                int clicked = 0;
                foreach (TabPage page in tabs.TabPages)
                {
                    tabs.SelectedTab = page;
                    // Each page's first control holds the groups, and each group's first control
                    // holds the Buttons.
                    foreach (var button in page.Controls[0].Controls.Cast<Control>().SelectMany(g => g.Controls[0].Controls.OfType<Button>()))
                    {
                        // A click passes once open forms plus dialogs seen rise above this
                        // baseline; the button text labels any failure.
                        int before = Application.OpenForms.Count + dialogs;
                        button.PerformClick();
                        clicked++;
                        Assert.True(Pump(() => Application.OpenForms.Count + dialogs > before), button.Text);
                    }
                }
                Assert.Equal(68, clicked);
                Assert.Equal(10, main.MdiChildren.Length);
            });
        }
    }
}
