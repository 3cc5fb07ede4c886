/*
 * Lists cost centers with code, names, type, category, parent, budget and status; the added button
 * opens CostCenterCreateForm in create mode, and opening a row shows that center's details form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterListForm : ListFormBase<CostCenter>
    {
        private readonly CostCenterService _costCenterService = new CostCenterService();

        public CostCenterListForm() : base("مراكز التكلفة",
            "code", "الكود", "name_ar", "الاسم (عربي)", "name", "الاسم (انجليزي)", "TypeName", "النوع",
            "CategoryName", "الفئة", "ParentName", "المركز الأب", "$budget", "الميزانية", "status", "الحالة")
        {
            // Passing 0 puts the edit form in create mode; a new dialog is built on each click.
            AddButton("إضافة مركز", () => OpenDialog(new CostCenterCreateForm(0)));
        }

        protected override Task<List<CostCenter>> LoadRecords() => _costCenterService.GetCostCenters();

        protected override void OpenRecord(CostCenter center) => ShowDetails(new CostCenterDetailsForm(center.id), true);
    }
}
