/*
 * Lists assets with code, name, category, purchase date, cost, accumulated depreciation and book
 * value from AssetService; book value is shown as received, not computed on this screen.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Assets.Assets
{
    public class AssetListForm : ListFormBase<Asset>
    {
        private readonly AssetService _service = new AssetService();

        public AssetListForm() : base("الأصول", "code", "الكود", "name", "اسم الأصل", "CategoryName", "الفئة", "purchase_date", "تاريخ الشراء", "$cost", "التكلفة", "$accumulated_depreciation", "مجمع الإهلاك", "$book_value", "القيمة الدفترية")
        {
        }

        protected override Task<List<Asset>> LoadRecords() => _service.GetAssets();
    }
}
