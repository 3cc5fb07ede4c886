/*
 * Tests two print helpers. The QR payload generator's Base64 output is decoded and split into
 * tag-length-value fields. The invoice HTML generator is driven by one fixed two-line invoice and
 * seller, with the status and logo varied. Assertions compare exact field text and exact HTML
 * fragments, so any change to number formatting, markup or labels in the helpers shows up here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using elevator_desktop.Helpers;
using elevator_desktop.Models;
using Xunit;

namespace elevator_desktop.Tests
{
    public class PrintingHelperTests
    {
        /// <summary>The QR code's fields, checking that their tags run 1, 2, 3... in order.</summary>
        private static List<string> QrFields(byte[] bytes)
        {
            var fields = new List<string>();
            for (int i = 0, tag = 1; i < bytes.Length; tag++)
            {
                Assert.Equal(tag, bytes[i]);
                fields.Add(Encoding.UTF8.GetString(bytes, i + 2, bytes[i + 1]));
                i += 2 + bytes[i + 1];
            }
            return fields;
        }

        [Fact]
        public void QrCodeHoldsTheFiveTagsInOrderWithTheirByteLengths()
        {
            var seller = "شركة المصاعد";
            var bytes = Convert.FromBase64String(ZatcaQRCodeHelper.GenerateQRCode(seller, "300000000000003", new DateTime(2026, 1, 5, 10, 30, 0, DateTimeKind.Utc), 1150m, 150.5m));

            // 1150m and 150.5m must come out with two decimals as 1150.00 and 150.50, and the time
            // must be in UTC with a trailing Z.
            Assert.Equal(new[] { seller, "300000000000003", "2026-01-05T10:30:00Z", "1150.00", "150.50" }, QrFields(bytes));
            // The length byte counts UTF-8 bytes, not characters. The 12-character seller name has
            // 11 Arabic letters at 2 bytes each plus a space, giving 23, hence the check that it
            // exceeds the character count.
            Assert.Equal(Encoding.UTF8.GetByteCount(seller), bytes[1]);
            Assert.True(bytes[1] > seller.Length);
        }

        [Fact]
        public void QrCodeWritesUtcTimeAndDotAmountsWhateverTheWorkstationsCulture()
        {
            // The cloned culture gets a comma decimal separator, so culture-sensitive formatting
            // in the helper would show up as 150,50. The culture is restored in finally so later
            // tests are not affected.
            var culture = (CultureInfo)new CultureInfo("ar-SA").Clone();
            culture.NumberFormat.NumberDecimalSeparator = ",";
            var time = new DateTime(2026, 1, 5, 13, 30, 0, DateTimeKind.Local);
            var saved = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = culture;
            try
            {
                var fields = QrFields(Convert.FromBase64String(ZatcaQRCodeHelper.GenerateQRCode("شركة", "300000000000003", time, 1150m, 150.5m)));
                // Skip(2) drops seller and tax number. The expected time uses the same
                // ToUniversalTime conversion, so the test holds in any time zone.
                Assert.Equal(new[] { time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "Z", "1150.00", "150.50" }, fields.Skip(2));
            }
            finally { CultureInfo.CurrentCulture = saved; }
        }

        /// <summary>
        /// Tax is applied after the discount: 2 × 100 at 15% is 230, and (100 − 10) at 15% is
        /// 103.5. So tax is 30 + 13.5 = 43.5 and the total is 230 + 103.5 = 333.5.
        /// </summary>
        private static CustomerInvoice Invoice(string status) => new CustomerInvoice
        {
            invoice_number = "INV-202601-0007",
            customer_name = "عميل تجريبي",
            invoice_date = new DateTime(2026, 1, 5),
            status = status,
            subtotal = 300m,
            tax_amount = 43.5m,
            total_amount = 333.5m,
            items = new List<CustomerInvoiceItem>
            {
                new CustomerInvoiceItem { item_name = "محرك مصعد", unit_name = "قطعة", quantity = 2, unit_price = 100, tax_rate = 15, total = 230 },
                new CustomerInvoiceItem { description = "تركيب", quantity = 1, unit_price = 100, discount_amount = 10, tax_rate = 15, total = 103.5m },
            },
        };

        private static readonly Company Seller = new Company { name = "شركة المصاعد", tax_number = "300000000000003" };

        [Fact]
        public void InvoiceHtmlShowsNumberLinesAndTotals()
        {
            // The output is HTML-decoded so that Arabic text and quotes match literally. The
            // second line has no item or unit name, and the test expects its description as the
            // name and a fixed unit text.
            var html = WebUtility.HtmlDecode(InvoicePrintHelper.GenerateInvoiceHtml(Invoice("draft"), Seller, "qr", "http://localhost:8000/api/"));

            Assert.Contains("INV-202601-0007", html);
            Assert.Contains("<td style=\"text-align: right;\">محرك مصعد</td><td>قطعة</td><td>2.00</td><td>100.00</td><td>0.00%</td>", html);
            Assert.Contains("<td style=\"text-align: right;\">تركيب</td><td>كيس</td>", html);
            Assert.Contains("<td>10.00%</td>", html);
            Assert.Contains("300.00 ريال", html);
            Assert.Contains("10.00 ريال", html);
            Assert.Contains("333.50 ريال سعودي", html);
        }

        [Theory]
        [InlineData("paid", "status-paid", "مدفوع")]
        [InlineData("cancelled", "status-cancelled", "ملغي")]
        [InlineData("sent", "status-draft", "مسودة")]
        public void InvoiceHtmlBadgeFollowsStatus(string status, string badgeClass, string label)
        {
            var html = InvoicePrintHelper.GenerateInvoiceHtml(Invoice(status), Seller, "qr", "http://localhost:8000/api/");

            Assert.Contains($"<span class=\"status-badge {badgeClass}\">{label}</span>", html);
        }

        [Fact]
        public void InvoiceHtmlShowsTheLogoOnlyWhenTheCompanyHasOne()
        {
            var withLogo = new Company { name = "شركة", logo = "logos/a.png" };

            // The logo address is the API base address with its api segment replaced by storage.
            // With no logo, nothing under storage is referenced.
            Assert.Contains("src=\"http://localhost:8000/storage/logos/a.png\"", InvoicePrintHelper.GenerateInvoiceHtml(Invoice("draft"), withLogo, "qr", "http://localhost:8000/api/"));
            Assert.DoesNotContain("storage/", InvoicePrintHelper.GenerateInvoiceHtml(Invoice("draft"), Seller, "qr", "http://localhost:8000/api/"));
        }
    }
}
