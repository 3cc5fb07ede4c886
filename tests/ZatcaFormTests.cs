/*
 * Checks the ZATCA screens against data the API holds: one of two draft invoices is sent through
 * CustomerService before any form opens, and the e-invoice list, the tracking list and the
 * dashboard must each reflect that single report. A second test saves the seller settings, reloads
 * them in a fresh form and adds to them, and requires the server to keep exactly one settings
 * record.
 */
using System.Linq;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Zatca;
using elevator_desktop.Services;
using Xunit;

namespace elevator_desktop.Tests
{
    public class ZatcaFormTests : FormTest
    {
        [Fact]
        public async System.Threading.Tasks.Task SendingAnInvoiceRecordsItsZatcaOperationInListsAndDashboard()
        {
            int customer = Id(Post("desktop/customers", new { name = "برج المملكة" }));
            int sent = Id(Post("desktop/customer-invoices", new { customer_id = customer, invoice_number = "INV-1", invoice_date = "2026-05-01", total_amount = 115, status = "draft" }));
            Post("desktop/customer-invoices", new { customer_id = customer, invoice_number = "INV-2", invoice_date = "2026-05-02", total_amount = 230, status = "draft" });
            // Only INV-1 is sent, and this happens outside the UI and is awaited before Ui starts,
            // so every form opens on the result.
            Assert.True(await new CustomerService().SendInvoice(sent));

            Ui(() =>
            {
                var invoices = Shown(new EInvoiceListForm(), 2);
                Assert.Equal(new[] { "INV-1", "برج المملكة", "2026-05-01", "115.00", "sent", "reported" }, invoices[0]);
                // INV-2 was never sent, so its ZATCA status column reads not_sent.
                Assert.Equal("not_sent", invoices[1][5]);
                // The tracking form holds one operation: a reporting call for INV-1 that ended
                // reported.
                Assert.Equal(new[] { "INV-1", "reporting", "reported", "تم الإبلاغ عن الفاتورة" }, Shown(new EInvoiceTrackingForm(), 1)[0].Take(4));

                var dashboard = new ZatcaDashboardForm();
                dashboard.Show();
                // The total counts both invoices, but only the sent one counts as reported; none
                // have failed.
                Assert.True(Pump(() => Field<LabelControl>(dashboard, "lblTotal").Text == "إجمالي الفواتير: 2"));
                Assert.Equal("المبلغ عنها: 1", Field<LabelControl>(dashboard, "lblReported").Text);
                Assert.Equal("الفاشلة: 0", Field<LabelControl>(dashboard, "lblFailed").Text);
                Assert.Single(Rows(Field<DevExpress.XtraGrid.GridControl>(dashboard, "gridControl1")));
            });
        }

        [Fact]
        public void SettingsAreSavedAndLoadedRefusingAnEmptySellerOrVatNumber()
        {
            Ui(() =>
            {
                var form = new ZatcaSettingsForm();
                form.Show();
                Settle();
                Field<TextEdit>(form, "txtSellerName").Text = "شركة المصاعد";
                Field<SimpleButton>(form, "btnSave").PerformClick();
                // A seller name alone is refused with the VAT-number message only.
                Assert.Equal(new[] { "يرجى إدخال الرقم الضريبي" }, Messages);
                Field<TextEdit>(form, "txtVatNumber").Text = "300000000000003";
                Save(form);

                var again = new ZatcaSettingsForm();
                again.Show();
                // The second form must load the saved VAT number before the address is added and
                // saved.
                Assert.True(Pump(() => Field<TextEdit>(again, "txtVatNumber").Text == "300000000000003"));
                Field<TextEdit>(again, "txtAddress").Text = "الرياض";
                Save(again);
            });
            // Single requires the second save to update the one settings record, keeping the
            // earlier seller name and VAT number alongside the new address.
            var settings = ((System.Collections.IEnumerable)Call("GET", "desktop/zatca-settings")).Cast<System.Collections.Generic.Dictionary<string, object>>().Single();
            Assert.Equal("شركة المصاعد 300000000000003 الرياض", $"{settings["seller_name"]} {settings["vat_number"]} {settings["address"]}");
        }
    }
}
