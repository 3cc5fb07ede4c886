/*
 * Lists supplier contracts with number, supplier, title, start and end dates, value and status,
 * loaded through GetSupplierContracts on this form's own SupplierService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Suppliers
{
    public class SupplierContractListForm : ListFormBase<SupplierContract>
    {
        private readonly SupplierService _service = new SupplierService();

        public SupplierContractListForm() : base("عقود الموردين", "contract_number", "رقم العقد", "SupplierName", "المورد", "title", "العنوان", "start_date", "تاريخ البداية", "end_date", "تاريخ النهاية", "$value", "القيمة", "status", "الحالة")
        {
        }

        protected override Task<List<SupplierContract>> LoadRecords() => _service.GetSupplierContracts();
    }
}
