/*
 * Creates or edits one cost center: an id of zero means a new record, any other id loads that
 * center and updates it. The constructor builds the editors and starts LoadData, which fills the
 * three lookups from CostCenterService before copying the stored values in. Save checks the two
 * required texts, gathers every editor into a dictionary keyed by server field names and sends it
 * to CreateCostCenter or UpdateCostCenter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterCreateForm : EditFormBase
    {
        private readonly CostCenterService _costCenterService = new CostCenterService();
        /// <summary>
        /// Zero selects create mode; the value also picks the title, which parent choice is hidden
        /// and which service call Save makes.
        /// </summary>
        private readonly int _id;
        private readonly TextEdit txtCode, txtNameAr, txtName;
        private readonly MemoEdit txtDescription;
        private readonly SpinEdit spinBudget;
        private readonly ComboBoxEdit cboStatus, cboCenterType;
        private readonly LookUpEdit lueType, lueCategory, lueParent;

        public CostCenterCreateForm(int id) : base(id == 0 ? "إضافة مركز تكلفة" : "تعديل مركز التكلفة")
        {
            _id = id;
            txtCode = AddField("كود المركز", new TextEdit());
            txtNameAr = AddField("الاسم (عربي)", new TextEdit());
            txtName = AddField("الاسم (انجليزي)", new TextEdit());
            txtDescription = AddField("الوصف", new MemoEdit { Height = 50 });
            spinBudget = AddField("الميزانية", new SpinEdit());
            cboStatus = AddField("الحالة", new ComboBoxEdit());
            // Both combos hold fixed strings and start on their first item, so a new record
            // defaults to active and parent.
            cboStatus.Properties.Items.AddRange(new object[] { "active", "inactive" });
            cboStatus.SelectedIndex = 0;
            cboCenterType = AddField("نوع الحساب", new ComboBoxEdit());
            cboCenterType.Properties.Items.AddRange(new object[] { "parent", "child" });
            cboCenterType.SelectedIndex = 0;
            lueType = AddLookup("نوع المركز", "اختر النوع");
            lueCategory = AddLookup("فئة المركز", "اختر الفئة");
            lueParent = AddLookup("المركز الأب", "بدون");
            lueType.Properties.DisplayMember = lueCategory.Properties.DisplayMember = lueParent.Properties.DisplayMember = "name_ar";
            // Started without await, so the constructor returns while the lookup lists and the
            // record are still loading.
            LoadData();
        }

        private async void LoadData()
        {
            lueType.Properties.DataSource = await _costCenterService.GetCostCenterTypes();
            lueCategory.Properties.DataSource = await _costCenterService.GetCostCenterCategories();
            // The center being edited is dropped from the parent choices so it can't be picked as
            // its own parent; with id zero nothing matches unless a center has id zero.
            lueParent.Properties.DataSource = (await _costCenterService.GetCostCenters()).Where(c => c.id != _id).ToList();
            // Lookup sources are set first, so their rows are already there when the record's
            // values are assigned below.
            if (_id == 0) return;
            var center = await _costCenterService.GetCostCenter(_id);
            if (center == null) return;
            txtCode.Text = center.code;
            txtNameAr.Text = center.name_ar;
            txtName.Text = center.name;
            txtDescription.Text = center.description;
            // A null budget shows as 0.
            spinBudget.Value = center.budget ?? 0;
            cboStatus.EditValue = center.status;
            cboCenterType.EditValue = center.center_type;
            lueType.EditValue = center.type_id;
            lueCategory.EditValue = center.category_id;
            lueParent.EditValue = center.parent_id;
        }

        protected override async Task<bool> Save()
        {
            // || stops at the first failure, so a missing code is reported before the Arabic name
            // is checked, and nothing is sent.
            if (!Required(txtCode.Text, "يرجى إدخال كود المركز") || !Required(txtNameAr.Text, "يرجى إدخال الاسم العربي")) return false;
            // Combos and lookups go in as raw EditValue objects, so an unselected lookup sends
            // null; budget is the spin editor's decimal value.
            var data = new Dictionary<string, object>
            {
                { "code", txtCode.Text },
                { "name_ar", txtNameAr.Text },
                { "name", txtName.Text },
                { "description", txtDescription.Text },
                { "budget", spinBudget.Value },
                { "status", cboStatus.EditValue },
                { "center_type", cboCenterType.EditValue },
                { "type_id", lueType.EditValue },
                { "category_id", lueCategory.EditValue },
                { "parent_id", lueParent.EditValue }
            };
            return _id == 0 ? await _costCenterService.CreateCostCenter(data) : await _costCenterService.UpdateCostCenter(_id, data);
        }
    }
}
