/*
 * Lists cost-center types by Arabic and English name from CostCenterService; the same
 * GetCostCenterTypes call fills the type lookup in CostCenterCreateForm.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterTypeListForm : ListFormBase<CostCenterType>
    {
        private readonly CostCenterService _costCenterService = new CostCenterService();

        public CostCenterTypeListForm() : base("أنواع مراكز التكلفة", "name_ar", "الاسم (عربي)", "name", "الاسم (انجليزي)") { }

        protected override Task<List<CostCenterType>> LoadRecords() => _costCenterService.GetCostCenterTypes();
    }
}
