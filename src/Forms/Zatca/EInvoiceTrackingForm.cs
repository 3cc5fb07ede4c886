/*
 * Lists ZATCA operations per invoice, with type, status, message and time, through ListFormBase.
 * The constructor hands the base field and caption pairs, and LoadRecords returns
 * ZatcaService.GetOperations as the rows.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Zatca
{
    public class EInvoiceTrackingForm : ListFormBase<ZatcaOperation>
    {
        private readonly ZatcaService _service = new ZatcaService();

        public EInvoiceTrackingForm() : base("تتبع الفواتير", "invoice_number", "الفاتورة", "operation_type", "نوع العملية", "status", "الحالة", "message", "الرسالة", "created_at", "التاريخ")
        {
        }

        protected override Task<List<ZatcaOperation>> LoadRecords() => _service.GetOperations();
    }
}
