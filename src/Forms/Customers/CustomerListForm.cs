/*
 * Lists customers with name, phone, email, tax number and address from CustomerService; it adds no
 * button and no OpenRecord override.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Customers
{
    public class CustomerListForm : ListFormBase<Customer>
    {
        private readonly CustomerService _service = new CustomerService();

        public CustomerListForm() : base("قائمة العملاء", "name", "اسم العميل", "phone", "الهاتف", "email", "البريد الإلكتروني", "tax_number", "الرقم الضريبي", "address", "العنوان")
        {
        }

        protected override Task<List<Customer>> LoadRecords() => _service.GetCustomers();
    }
}
