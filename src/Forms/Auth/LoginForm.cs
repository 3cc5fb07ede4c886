using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Auth
{
    public class LoginForm : EditFormBase
    {
        private readonly AuthService _authService = new AuthService();
        private readonly TextEdit txtEmail, txtPassword;

        public LoginForm() : base("تسجيل الدخول - نظام إدارة المصاعد")
        {
            txtEmail = AddField("البريد الإلكتروني", new TextEdit());
            txtPassword = AddField("كلمة المرور", new TextEdit { Properties = { UseSystemPasswordChar = true } });
            btnSave.Text = "دخول";
            // A null message skips the success box, but a successful login still sets DialogResult
            // to OK and closes the form.
            SavedMessage = null;
            // Replaces the CenterParent position set by the base constructor.
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override async Task<bool> Save()
        {
            if (!Required(txtEmail.Text, "يرجى إدخال البريد الإلكتروني") || !Required(txtPassword.Text, "يرجى إدخال كلمة المرور")) return false;
            var response = await _authService.Login(txtEmail.Text, txtPassword.Text);
            if (!response.success)
                XtraMessageBox.Show(response.error ?? "تعذر تسجيل الدخول", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return response.success;
        }
    }
}
