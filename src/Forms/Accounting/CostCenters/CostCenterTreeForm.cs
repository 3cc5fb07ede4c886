/*
 * Shows cost centers as a tree under their parents through TreeFormBase, using the same
 * GetCostCenters call as the cost center list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterTreeForm : TreeFormBase<CostCenter>
    {
        private readonly CostCenterService _costCenterService = new CostCenterService();

        public CostCenterTreeForm() : base("شجرة مراكز التكلفة") { }

        protected override Task<List<CostCenter>> LoadRecords() => _costCenterService.GetCostCenters();
        protected override int IdOf(CostCenter center) => center.id;
        /// <summary>
        /// A null or unknown parent_id puts the center at the root.
        /// </summary>
        protected override int? ParentOf(CostCenter center) => center.parent_id;
        /// <summary>
        /// Caption joins the code and the Arabic name with " - ".
        /// </summary>
        protected override string TextOf(CostCenter center) => center.code + " - " + center.name_ar;
    }
}
