/*
 * Lists supplier quotations with number, supplier, date, total and status. The records are the
 * shared PurchaseDocument type, fetched by GetQuotations on this form's own PurchasingService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Purchasing.Quotations
{
    public class QuotationListForm : ListFormBase<PurchaseDocument>
    {
        private readonly PurchasingService _service = new PurchasingService();

        public QuotationListForm() : base("عروض الأسعار", "number", "رقم العرض", "SupplierName", "المورد", "date", "التاريخ", "$total_amount", "الإجمالي", "status", "الحالة")
        {
        }

        protected override Task<List<PurchaseDocument>> LoadRecords() => _service.GetQuotations();
    }
}
