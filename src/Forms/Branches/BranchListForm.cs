/*
 * Lists branches with name, code, company, address and phone from CompanyService; opening a row
 * opens BranchForm in a dialog to edit that branch.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Branches
{
    public class BranchListForm : ListFormBase<Branch>
    {
        private readonly CompanyService _companyService = new CompanyService();

        public BranchListForm() : base("قائمة الفروع",
            "name", "اسم الفرع", "code", "الكود", "CompanyName", "الشركة", "address", "العنوان", "phone", "الهاتف")
        {
        }

        protected override Task<List<Branch>> LoadRecords() => _companyService.GetBranches();
        /// <summary>
        /// The row object itself is passed, so the edit form starts from the list's copy and
        /// updates by its id.
        /// </summary>
        protected override void OpenRecord(Branch branch) => OpenDialog(new BranchForm(branch));
    }
}
