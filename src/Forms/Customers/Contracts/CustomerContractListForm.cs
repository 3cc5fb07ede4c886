/*
 * Lists customer contracts with number, title, customer, start and end dates, value and status
 * from CustomerService.GetCustomerContracts; the customer shows by name through the CustomerName
 * field.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Customers.Contracts
{
    public class CustomerContractListForm : ListFormBase<CustomerContract>
    {
        private readonly CustomerService _service = new CustomerService();

        public CustomerContractListForm() : base("عقود العملاء", "contract_number", "رقم العقد", "title", "العنوان", "CustomerName", "العميل", "start_date", "تاريخ البداية", "end_date", "تاريخ النهاية", "$value", "القيمة", "status", "الحالة")
        {
        }

        protected override Task<List<CustomerContract>> LoadRecords() => _service.GetCustomerContracts();
    }
}
