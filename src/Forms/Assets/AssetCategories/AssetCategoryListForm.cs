/*
 * Lists asset categories with name, code, depreciation rate and useful life from AssetService, and
 * adds a button that opens AssetCategoryCreateForm.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Assets.AssetCategories
{
    public class AssetCategoryListForm : ListFormBase<AssetCategory>
    {
        private readonly AssetService _service = new AssetService();

        public AssetCategoryListForm() : base("فئات الأصول", "name", "اسم الفئة", "code", "الرمز", "depreciation_rate", "معدل الإهلاك (%)", "useful_life_years", "العمر الإنتاجي (سنوات)")
        {
            // A new dialog is built on each click.
            AddButton("إضافة فئة", () => OpenDialog(new AssetCategoryCreateForm()));
        }

        protected override Task<List<AssetCategory>> LoadRecords() => _service.GetCategories();
    }
}
