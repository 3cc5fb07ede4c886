/*
 * Adds or edits one company: a null Company means a new one, otherwise its current values fill the
 * six text editors and Save updates it by id. Save requires a name and sends all six fields to
 * CompanyService keyed by server field names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Companies
{
    public class CompanyForm : EditFormBase
    {
        private readonly CompanyService _companyService = new CompanyService();
        private readonly Company _company;
        private readonly TextEdit txtName, txtTaxNumber, txtCommercialRegister, txtAddress, txtPhone, txtEmail;

        public CompanyForm(Company company) : base(company == null ? "إضافة شركة جديدة" : "تعديل بيانات الشركة")
        {
            _company = company;
            // company?. gives null for a new company, so every editor starts empty.
            txtName = AddField("اسم الشركة", new TextEdit { Text = company?.name });
            txtTaxNumber = AddField("الرقم الضريبي", new TextEdit { Text = company?.tax_number });
            txtCommercialRegister = AddField("السجل التجاري", new TextEdit { Text = company?.commercial_register });
            txtAddress = AddField("العنوان", new TextEdit { Text = company?.address });
            txtPhone = AddField("الهاتف", new TextEdit { Text = company?.phone });
            txtEmail = AddField("البريد الإلكتروني", new TextEdit { Text = company?.email });
        }

        protected override async Task<bool> Save()
        {
            // Only the name is required; the other fields are sent even when blank.
            if (!Required(txtName.Text, "يرجى إدخال اسم الشركة")) return false;
            var data = new Dictionary<string, object>
            {
                { "name", txtName.Text },
                { "tax_number", txtTaxNumber.Text },
                { "commercial_register", txtCommercialRegister.Text },
                { "address", txtAddress.Text },
                { "phone", txtPhone.Text },
                { "email", txtEmail.Text }
            };
            // Which call runs depends on whether a Company was passed in, not on the name or any
            // other field.
            return _company == null ? await _companyService.CreateCompany(data) : await _companyService.UpdateCompany(_company.id, data);
        }
    }
}
