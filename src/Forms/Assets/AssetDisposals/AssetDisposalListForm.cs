/*
 * Lists asset disposals from AssetService.GetDisposals, with asset, date, amount and description
 * columns on the shared AssetOperation model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Assets.AssetDisposals
{
    public class AssetDisposalListForm : ListFormBase<AssetOperation>
    {
        private readonly AssetService _service = new AssetService();

        public AssetDisposalListForm() : base("التخلص من الأصول", "AssetName", "الأصل", "date", "التاريخ", "$amount", "المبلغ", "description", "الوصف")
        {
        }

        protected override Task<List<AssetOperation>> LoadRecords() => _service.GetDisposals();
    }
}
