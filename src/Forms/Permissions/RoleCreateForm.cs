/*
 * Creates a role with a name and a set of permissions. The permissions are loaded into a checked
 * list after construction, and Save sends the name together with the checked entries to
 * CreateRole.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Permissions
{
    public class RoleCreateForm : EditFormBase
    {
        private readonly UserService _userService = new UserService();
        private readonly TextEdit txtName;
        private readonly CheckedListBox lstPermissions;

        public RoleCreateForm() : base("إضافة دور")
        {
            txtName = AddField("اسم الدور", new TextEdit());
            lstPermissions = AddField("الصلاحيات", new CheckedListBox { Height = 200, CheckOnClick = true });
            // This call is not awaited, so the list fills in only when GetPermissions returns, and
            // nothing can be checked before then.
            LoadPermissions();
        }

        private async void LoadPermissions()
        {
            foreach (var permission in await _userService.GetPermissions()) lstPermissions.Items.Add(permission);
        }

        protected override Task<bool> Save()
        {
            if (!Required(txtName.Text, "يرجى إدخال اسم الدور")) return Task.FromResult(false);
            // Only checked entries are sent, as a list of strings, so each item must be a string
            // for Cast<string> to succeed. If none are checked, an empty list is sent.
            return _userService.CreateRole(new Dictionary<string, object>
            {
                { "name", txtName.Text },
                { "permissions", lstPermissions.CheckedItems.Cast<string>().ToList() }
            });
        }
    }
}
