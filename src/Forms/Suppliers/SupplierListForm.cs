/*
 * Lists suppliers with contact person, phone, email, city and status, loaded through this form's
 * own SupplierService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Suppliers
{
    public class SupplierListForm : ListFormBase<Supplier>
    {
        private readonly SupplierService _service = new SupplierService();

        public SupplierListForm() : base("قائمة الموردين", "name", "اسم المورد", "contact_person", "الشخص المسؤول", "phone", "الهاتف", "email", "البريد الإلكتروني", "city", "المدينة", "status", "الحالة")
        {
            // Passing null opens SupplierForm for a new supplier.
            AddButton("إضافة مورد", () => OpenDialog(new SupplierForm(null)));
            // View and edit both open SupplierForm with the row's supplier; they differ only in
            // the true or false second argument.
            AddActions(("عرض", s => OpenDialog(new SupplierForm(s, true))), ("تعديل", s => OpenDialog(new SupplierForm(s, false))));
        }

        protected override Task<List<Supplier>> LoadRecords() => _service.GetSuppliers();
    }
}
