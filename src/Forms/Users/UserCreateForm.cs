/*
 * Creates a user account with name, email, password and company. The companies come from
 * CompanyService and are loaded after construction. Save checks the email and password, then sends
 * all four values to CreateUser on UserService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Users
{
    public class UserCreateForm : EditFormBase
    {
        private readonly UserService _userService = new UserService();
        private readonly CompanyService _companyService = new CompanyService();
        private readonly TextEdit txtName, txtEmail, txtPassword;
        private readonly LookUpEdit lueCompany;

        public UserCreateForm() : base("إضافة مستخدم")
        {
            txtName = AddField("الاسم", new TextEdit());
            txtEmail = AddField("البريد الإلكتروني", new TextEdit());
            // UseSystemPasswordChar masks the typed password.
            txtPassword = AddField("كلمة المرور", new TextEdit { Properties = { UseSystemPasswordChar = true } });
            lueCompany = AddLookup("الشركة", "اختر الشركة");
            // Not awaited, so the company lookup stays empty until GetCompanies returns.
            LoadCompanies();
        }

        private async void LoadCompanies()
        {
            lueCompany.Properties.DataSource = await _companyService.GetCompanies();
        }

        protected override async Task<bool> Save()
        {
            // The email is checked before the password, and only one warning shows. Name and
            // company are optional, so company_id may be null.
            if (!Required(txtEmail.Text, "يرجى إدخال البريد الإلكتروني") || !Required(txtPassword.Text, "يرجى إدخال كلمة المرور")) return false;
            return await _userService.CreateUser(new Dictionary<string, object>
            {
                { "name", txtName.Text },
                { "email", txtEmail.Text },
                { "password", txtPassword.Text },
                { "company_id", lueCompany.EditValue }
            });
        }
    }
}
