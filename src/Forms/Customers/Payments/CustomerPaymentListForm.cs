/*
 * Lists customer payments with customer, invoice, date, amount and payment method from
 * CustomerService; each payment shows its invoice through the InvoiceNumber field.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Customers.Payments
{
    public class CustomerPaymentListForm : ListFormBase<CustomerPayment>
    {
        private readonly CustomerService _service = new CustomerService();

        public CustomerPaymentListForm() : base("مدفوعات العملاء", "CustomerName", "العميل", "InvoiceNumber", "الفاتورة", "payment_date", "التاريخ", "$amount", "المبلغ", "method", "طريقة الدفع")
        {
        }

        protected override Task<List<CustomerPayment>> LoadRecords() => _service.GetCustomerPayments();
    }
}
