/*
 * Lists asset maintenance records from AssetService; unlike the depreciation and disposal lists
 * built on the same AssetOperation model, it also shows a status column.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Assets.AssetMaintenances
{
    public class AssetMaintenanceListForm : ListFormBase<AssetOperation>
    {
        private readonly AssetService _service = new AssetService();

        public AssetMaintenanceListForm() : base("صيانة الأصول", "AssetName", "الأصل", "date", "التاريخ", "$amount", "المبلغ", "description", "الوصف", "status", "الحالة")
        {
        }

        protected override Task<List<AssetOperation>> LoadRecords() => _service.GetMaintenances();
    }
}
