/*
 * Adds or edits one branch: a null Branch means a new one, otherwise the editors start from its
 * values and Save updates it by id. The company lookup gets its list asynchronously after
 * construction, and Save sends name, code, company, address and phone to CompanyService keyed by
 * server field names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Branches
{
    public class BranchForm : EditFormBase
    {
        private readonly CompanyService _companyService = new CompanyService();
        private readonly Branch _branch;
        private readonly TextEdit txtName, txtCode, txtAddress, txtPhone;
        private readonly LookUpEdit lueCompany;

        public BranchForm(Branch branch) : base(branch == null ? "إضافة فرع جديد" : "تعديل بيانات الفرع")
        {
            _branch = branch;
            // branch?.name gives null for a new branch, so the editor starts empty.
            txtName = AddField("اسم الفرع", new TextEdit { Text = branch?.name });
            txtCode = AddField("الكود", new TextEdit { Text = branch?.code });
            lueCompany = AddLookup("الشركة", "اختر الشركة");
            // The stored company id is assigned here, before LoadCompanies supplies the list it
            // refers to.
            lueCompany.EditValue = branch?.company_id;
            txtAddress = AddField("العنوان", new TextEdit { Text = branch?.address });
            txtPhone = AddField("الهاتف", new TextEdit { Text = branch?.phone });
            LoadCompanies();
        }

        private async void LoadCompanies()
        {
            lueCompany.Properties.DataSource = await _companyService.GetCompanies();
        }

        protected override async Task<bool> Save()
        {
            // Only the name is checked; an unselected company goes out as a null company_id.
            if (!Required(txtName.Text, "يرجى إدخال اسم الفرع")) return false;
            var data = new Dictionary<string, object>
            {
                { "name", txtName.Text },
                { "code", txtCode.Text },
                { "company_id", lueCompany.EditValue },
                { "address", txtAddress.Text },
                { "phone", txtPhone.Text }
            };
            // Create or update is chosen by whether a Branch was passed in, not by any field
            // value.
            return _branch == null ? await _companyService.CreateBranch(data) : await _companyService.UpdateBranch(_branch.id, data);
        }
    }
}
