/*
 * Assigns a role to a user. The constructor adds user and role lookups, relabels the save button
 * and starts loading both lists. Save checks that both lookups have a selection and then sends
 * their ids to AssignRole.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Permissions
{
    public class AssignRoleForm : EditFormBase
    {
        private readonly UserService _userService = new UserService();
        private readonly LookUpEdit lueUser, lueRole;

        public AssignRoleForm() : base("تعيين دور لمستخدم")
        {
            lueUser = AddLookup("المستخدم", "اختر المستخدم");
            lueRole = AddLookup("الدور", "اختر الدور");
            btnSave.Text = "تعيين";
            // LoadLookups is not awaited, so the form can appear with empty lookups. Users are
            // fetched first, then roles.
            LoadLookups();
        }

        private async void LoadLookups()
        {
            lueUser.Properties.DataSource = await _userService.GetUsers();
            lueRole.Properties.DataSource = await _userService.GetRoles();
        }

        protected override Task<bool> Save()
        {
            if (lueUser.EditValue == null || lueRole.EditValue == null)
            {
                XtraMessageBox.Show("يرجى اختيار المستخدم والدور", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Task.FromResult(false);
            }
            // The casts expect each EditValue to hold a boxed int. The service's task is returned
            // as it is.
            return _userService.AssignRole((int)lueUser.EditValue, (int)lueRole.EditValue);
        }
    }
}
