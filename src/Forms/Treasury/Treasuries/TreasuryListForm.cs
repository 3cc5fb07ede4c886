/*
 * Lists treasuries with code, name, branch, current balance and status through this form's own
 * TreasuryService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Treasuries
{
    public class TreasuryListForm : ListFormBase<Models.Treasury>
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();

        public TreasuryListForm() : base("الخزائن",
            "code", "الكود", "name", "اسم الخزينة", "BranchName", "الفرع", "$current_balance", "الرصيد الحالي", "StatusName", "الحالة")
        {
            // Passing null puts TreasuryCreateForm in create mode.
            AddButton("إضافة خزينة", () => OpenDialog(new TreasuryCreateForm(null)));
        }

        protected override Task<List<Models.Treasury>> LoadRecords() => _treasuryService.GetTreasuries();

        /// <summary>
        /// Rows open TreasuryDetailsForm from the treasury id.
        /// </summary>
        protected override void OpenRecord(Models.Treasury treasury) => ShowDetails(new TreasuryDetailsForm(treasury.id), true);
    }
}
