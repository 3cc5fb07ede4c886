/*
 * Lists quotation requests with number, supplier, date and status. The records are the shared
 * PurchaseDocument type, fetched by GetQuotationRequests on this form's own PurchasingService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Purchasing.QuotationRequests
{
    public class QuotationRequestListForm : ListFormBase<PurchaseDocument>
    {
        private readonly PurchasingService _service = new PurchasingService();

        public QuotationRequestListForm() : base("طلبات عروض الأسعار", "number", "رقم الطلب", "SupplierName", "المورد", "date", "التاريخ", "status", "الحالة")
        {
        }

        protected override Task<List<PurchaseDocument>> LoadRecords() => _service.GetQuotationRequests();
    }
}
