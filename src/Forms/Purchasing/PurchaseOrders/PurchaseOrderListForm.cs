/*
 * Lists purchase orders with number, supplier, date, total and status. The records are the shared
 * PurchaseDocument type, fetched by GetPurchaseOrders on this form's own PurchasingService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Purchasing.PurchaseOrders
{
    public class PurchaseOrderListForm : ListFormBase<PurchaseDocument>
    {
        private readonly PurchasingService _service = new PurchasingService();

        public PurchaseOrderListForm() : base("أوامر الشراء", "number", "رقم الأمر", "SupplierName", "المورد", "date", "التاريخ", "$total_amount", "الإجمالي", "status", "الحالة")
        {
        }

        protected override Task<List<PurchaseDocument>> LoadRecords() => _service.GetPurchaseOrders();
    }
}
