/*
 * Lists companies with name, tax number, commercial register, phone, email and address from
 * CompanyService; opening a row opens CompanyForm in a dialog to edit it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Companies
{
    public class CompanyListForm : ListFormBase<Company>
    {
        private readonly CompanyService _companyService = new CompanyService();

        public CompanyListForm() : base("قائمة الشركات",
            "name", "اسم الشركة", "tax_number", "الرقم الضريبي", "commercial_register", "السجل التجاري",
            "phone", "الهاتف", "email", "البريد الإلكتروني", "address", "العنوان")
        {
        }

        protected override Task<List<Company>> LoadRecords() => _companyService.GetCompanies();
        /// <summary>
        /// The row object is handed over as is, and its id is what the update uses.
        /// </summary>
        protected override void OpenRecord(Company company) => OpenDialog(new CompanyForm(company));
    }
}
