/*
 * Lists asset depreciation records as AssetOperation rows with asset, date, amount and
 * description; the disposal and maintenance lists use the same model with a different AssetService
 * call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Assets.AssetDepreciations
{
    public class AssetDepreciationListForm : ListFormBase<AssetOperation>
    {
        private readonly AssetService _service = new AssetService();

        public AssetDepreciationListForm() : base("إهلاك الأصول", "AssetName", "الأصل", "date", "التاريخ", "$amount", "المبلغ", "description", "الوصف")
        {
        }

        protected override Task<List<AssetOperation>> LoadRecords() => _service.GetDepreciations();
    }
}
