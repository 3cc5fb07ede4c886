/*
 * Lists purchase requisitions with number, cost center, description, status and creation date,
 * loaded through GetPurchaseRequisitions on this form's own PurchasingService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Purchasing.PurchaseRequisitions
{
    public class PurchaseRequisitionListForm : ListFormBase<PurchaseRequisition>
    {
        private readonly PurchasingService _service = new PurchasingService();

        public PurchaseRequisitionListForm() : base("طلبات الشراء", "requisition_number", "رقم الطلب", "CostCenterName", "مركز التكلفة", "description", "الوصف", "status", "الحالة", "created_at", "التاريخ")
        {
        }

        protected override Task<List<PurchaseRequisition>> LoadRecords() => _service.GetPurchaseRequisitions();

        /// <summary>
        /// Opening a row hands only the requisition id to PurchaseRequisitionDetailsForm.
        /// </summary>
        protected override void OpenRecord(PurchaseRequisition requisition) => ShowDetails(new PurchaseRequisitionDetailsForm(requisition.id), false);
    }
}
