/*
 * Lists roles by name alongside their permission names, fetched through GetRoles on this form's
 * own UserService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Permissions
{
    public class RoleListForm : ListFormBase<Role>
    {
        private readonly UserService _userService = new UserService();

        public RoleListForm() : base("قائمة الأدوار", "name", "اسم الدور", "PermissionNames", "الصلاحيات")
        {
        }

        protected override Task<List<Role>> LoadRecords() => _userService.GetRoles();
    }
}
