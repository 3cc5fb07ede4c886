/*
 * Lists supplier payments with supplier, invoice number, date, amount and payment method, fetched
 * by GetSupplierPayments on this form's own SupplierService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Suppliers
{
    public class SupplierPaymentListForm : ListFormBase<SupplierPayment>
    {
        private readonly SupplierService _service = new SupplierService();

        public SupplierPaymentListForm() : base("مدفوعات الموردين", "SupplierName", "المورد", "InvoiceNumber", "الفاتورة", "payment_date", "التاريخ", "$amount", "المبلغ", "method", "طريقة الدفع")
        {
        }

        protected override Task<List<SupplierPayment>> LoadRecords() => _service.GetSupplierPayments();
    }
}
