/*
 * Lists cost-center categories by Arabic and English name, fetched through CostCenterService; like
 * the other list screens, the base takes a title followed by field/caption pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterCategoryListForm : ListFormBase<CostCenterCategory>
    {
        private readonly CostCenterService _costCenterService = new CostCenterService();

        public CostCenterCategoryListForm() : base("فئات مراكز التكلفة", "name_ar", "الاسم (عربي)", "name", "الاسم (انجليزي)") { }

        protected override Task<List<CostCenterCategory>> LoadRecords() => _costCenterService.GetCostCenterCategories();
    }
}
