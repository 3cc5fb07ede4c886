/*
 * Creates or edits a treasury. A null treasury means create mode; otherwise each field starts from
 * the given record. The branch and responsible-user lookups get their data from one
 * GetDependencies call, and Save requires code and name before sending the values to
 * CreateTreasury or UpdateTreasury.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Treasuries
{
    public class TreasuryCreateForm : EditFormBase
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();
        private readonly Models.Treasury _treasury;
        private readonly TextEdit txtCode, txtName, txtLocation;
        private readonly LookUpEdit lueBranch, lueResponsible;
        private readonly SpinEdit spinInitialBalance;
        private readonly CheckBox chkActive;

        public TreasuryCreateForm(Models.Treasury treasury) : base(treasury == null ? "إضافة خزينة" : "تعديل بيانات الخزينة")
        {
            _treasury = treasury;
            txtCode = AddField("الكود", new TextEdit { Text = treasury?.code });
            txtName = AddField("اسم الخزينة", new TextEdit { Text = treasury?.name });
            lueBranch = AddLookup("الفرع", "اختر الفرع");
            txtLocation = AddField("الموقع", new TextEdit { Text = treasury?.location });
            lueResponsible = AddLookup("المسؤول", "اختر المسؤول");
            // The null-conditional reads fall back to a zero opening balance, and on the next line
            // to an active flag of true, when creating.
            spinInitialBalance = AddField("الرصيد الافتتاحي", new SpinEdit { Value = treasury?.initial_balance ?? 0 });
            chkActive = AddField("نشطة", new CheckBox { Checked = treasury?.is_active ?? true });
            // The lookup selections are set right away, before LoadDependencies supplies the lists
            // they select from. In create mode both are null.
            lueBranch.EditValue = treasury?.branch_id;
            lueResponsible.EditValue = treasury?.responsible_user_id;
            LoadDependencies();
        }

        private async void LoadDependencies()
        {
            // One call returns both lists, which are read from its branches and users members.
            var deps = await _treasuryService.GetDependencies();
            lueBranch.Properties.DataSource = deps.branches;
            lueResponsible.Properties.DataSource = deps.users;
        }

        protected override async Task<bool> Save()
        {
            // The || short-circuits, so at most one warning shows: the code is checked first, then
            // the name.
            if (!Required(txtCode.Text, "يرجى إدخال كود الخزينة") || !Required(txtName.Text, "يرجى إدخال اسم الخزينة")) return false;
            var data = new Dictionary<string, object>
            {
                { "code", txtCode.Text },
                { "name", txtName.Text },
                { "branch_id", lueBranch.EditValue },
                { "location", txtLocation.Text },
                { "responsible_user_id", lueResponsible.EditValue },
                { "initial_balance", spinInitialBalance.Value },
                { "is_active", chkActive.Checked }
            };
            // Branch and responsible user may be sent as null when nothing is selected.
            return _treasury == null ? await _treasuryService.CreateTreasury(data) : await _treasuryService.UpdateTreasury(_treasury.id, data);
        }
    }
}
