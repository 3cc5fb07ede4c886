/*
 * Edits the seller name, VAT number and address used for ZATCA. The constructor adds three text
 * fields through AddField and starts LoadSettings without awaiting it, so the fields fill in only
 * when GetSettings returns. Save checks the two required fields, then sends all three values to
 * SaveSettings together with the loaded settings object.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Zatca
{
    public class ZatcaSettingsForm : EditFormBase
    {
        private readonly ZatcaService _zatcaService = new ZatcaService();
        private readonly TextEdit txtSellerName, txtVatNumber, txtAddress;
        /// <summary>
        /// This stays null until LoadSettings finishes, or stays null if the service returns none.
        /// Save passes it on as is.
        /// </summary>
        private ZatcaSettings _settings;

        public ZatcaSettingsForm() : base("إعدادات ZATCA")
        {
            txtSellerName = AddField("اسم البائع", new TextEdit());
            txtVatNumber = AddField("الرقم الضريبي", new TextEdit());
            txtAddress = AddField("العنوان", new TextEdit());
            LoadSettings();
        }

        private async void LoadSettings()
        {
            _settings = await _zatcaService.GetSettings();
            if (_settings == null) return;
            txtSellerName.Text = _settings.seller_name;
            txtVatNumber.Text = _settings.vat_number;
            txtAddress.Text = _settings.address;
        }

        protected override async Task<bool> Save()
        {
            // The check short-circuits, so if the seller name fails, the VAT number is not
            // checked.
            if (!Required(txtSellerName.Text, "يرجى إدخال اسم البائع") || !Required(txtVatNumber.Text, "يرجى إدخال الرقم الضريبي")) return false;
            return await _zatcaService.SaveSettings(_settings, new Dictionary<string, object>
            {
                { "seller_name", txtSellerName.Text },
                { "vat_number", txtVatNumber.Text },
                { "address", txtAddress.Text }
            });
        }
    }
}
