/*
 * Lists supplier invoices with number, supplier, date, total, paid and remaining amounts and
 * status, loaded through GetSupplierInvoices on this form's own SupplierService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Suppliers
{
    public class SupplierInvoiceListForm : ListFormBase<SupplierInvoice>
    {
        private readonly SupplierService _service = new SupplierService();

        public SupplierInvoiceListForm() : base("فواتير الموردين", "invoice_number", "رقم الفاتورة", "SupplierName", "المورد", "invoice_date", "التاريخ", "$total_amount", "الإجمالي", "$paid_amount", "المدفوع", "$remaining_amount", "المتبقي", "status", "الحالة")
        {
        }

        protected override Task<List<SupplierInvoice>> LoadRecords() => _service.GetSupplierInvoices();
    }
}
