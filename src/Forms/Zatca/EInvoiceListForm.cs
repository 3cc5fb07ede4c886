/*
 * Shows electronic invoices with their ZATCA status in a list form. The constructor passes the
 * base pairs of field name and column caption, and LoadRecords supplies the rows from
 * ZatcaService.GetEInvoices.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Zatca
{
    public class EInvoiceListForm : ListFormBase<EInvoice>
    {
        private readonly ZatcaService _service = new ZatcaService();

        public EInvoiceListForm() : base("الفواتير الإلكترونية", "invoice_number", "رقم الفاتورة", "customer_name", "العميل", "invoice_date", "التاريخ", "$total_amount", "الإجمالي", "status", "حالة الفاتورة", "zatca_status", "حالة ZATCA")
        {
        }

        protected override Task<List<EInvoice>> LoadRecords() => _service.GetEInvoices();
    }
}
