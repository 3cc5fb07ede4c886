/*
 * Lists users with name, email, company and role names, fetched by GetUsers on this form's own
 * UserService, the same call that fills the user lookup in AssignRoleForm.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Users
{
    public class UserListForm : ListFormBase<User>
    {
        private readonly UserService _userService = new UserService();

        public UserListForm() : base("قائمة المستخدمين",
            "name", "الاسم", "email", "البريد الإلكتروني", "CompanyName", "الشركة", "RoleNames", "الأدوار")
        {
        }

        protected override Task<List<User>> LoadRecords() => _userService.GetUsers();
    }
}
