using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Customers.Returns
{
    public class CustomerReturnListForm : ListFormBase<CustomerInvoiceReturn>
    {
        private readonly CustomerService _service = new CustomerService();

        /// <summary>
        /// After the title, arguments come in pairs of field name and column caption. The
        /// "return_date" column formatted below must be among these fields, or the column lookup
        /// finds nothing.
        /// </summary>
        public CustomerReturnListForm() : base("مرتجع فواتير العملاء", "return_number", "رقم المرتجع", "CustomerName", "العميل", "InvoiceNumber", "الفاتورة", "return_date", "التاريخ", "$total_amount", "الإجمالي", "status", "الحالة")
        {
            gridView1.Columns["return_date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridView1.Columns["return_date"].DisplayFormat.FormatString = "yyyy-MM-dd";
            AddButton("إضافة مرتجع", () => OpenDialog(new CustomerReturnForm(null)));
            AddActions(("عرض", r => OpenDialog(new CustomerReturnForm(r, true))), ("تعديل", r => OpenDialog(new CustomerReturnForm(r, false))));
        }

        protected override Task<List<CustomerInvoiceReturn>> LoadRecords() => _service.GetCustomerReturns();
    }
}
