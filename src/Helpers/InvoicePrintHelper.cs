/*
 * Builds a complete, self-contained right-to-left Arabic HTML page for one customer invoice and
 * returns it as a string, ready for printing or PDF rendering. A single static method fills one
 * StringBuilder from top to bottom. It writes an embedded stylesheet, then a header with a remote
 * QR image, the company logo and company details. After that come a metadata strip, a customer
 * line, the item table, a totals box, optional notes and a fixed footer. Free text from the
 * invoice and company objects is HTML-encoded before insertion.
 */
using elevator_desktop.Models;
using elevator_desktop.Services;
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace elevator_desktop.Helpers
{
    public static class InvoicePrintHelper
    {
        /// <summary>
        /// invoice, company, apiBaseUrl and invoice.items are dereferenced without checks, so they
        /// must be non-null; qrCodeBase64 may be null because it is coalesced to an empty string
        /// before use.
        /// </summary>
        public static string GenerateInvoiceHtml(CustomerInvoice invoice, Company company, string qrCodeBase64, string apiBaseUrl)
        {
            string baseUrl = apiBaseUrl.Replace("/api/", "/");
            if (!baseUrl.EndsWith("/")) baseUrl += "/";

            // Every section is appended in document order, so the order of the Append calls below
            // is the visual order of the page.
            StringBuilder html = new StringBuilder();

            // Header
            html.Append("<!DOCTYPE html><html lang=\"ar\" dir=\"rtl\"><head><meta charset=\"UTF-8\">");
            // The stylesheet is embedded inline so the page renders without fetching any external
            // CSS.
            html.Append("<style>");
            html.Append("* { margin: 0; padding: 0; box-sizing: border-box; }");
            html.Append("body { font-family: 'Arial', 'Segoe UI', sans-serif; background-color: #ffffff; padding: 20px; direction: rtl; }");
            html.Append(".invoice-container { background-color: white; padding: 10px; margin: 0 auto; max-width: 950px; display: flex; flex-direction: column; min-height: 100vh; }");
            html.Append(".invoice-header { display: flex; justify-content: space-between; align-items: center; border-bottom: 2px solid #000; padding-bottom: 10px; margin-bottom: 15px; }");
            html.Append(".company-info { flex: 2; text-align: right; line-height: 1.4; }");
            html.Append(".company-logo { flex: 1; text-align: center; }");
            html.Append(".qr-code-container { flex: 1; text-align: left; }");
            html.Append(".details-table { width: 100%; border-collapse: collapse; margin-bottom: 15px; border: 1.5px solid #000; }");
            html.Append(".details-table td { border: 1.5px solid #000; padding: 5px; text-align: center; width: 25%; }");
            html.Append(".details-label { font-weight: 900; font-size: 10px; color: #666; margin-bottom: 2px; text-transform: uppercase; }");
            html.Append(".details-value { font-size: 12px; font-weight: 900; color: #000; }");
            html.Append(".status-badge { display: inline-block; padding: 2px 10px; border-radius: 4px; font-weight: 900; font-size: 11px; }");
            html.Append(".status-paid { background-color: #dcfce7; color: #166534; border: 1px solid #166534; }");
            html.Append(".status-draft { background-color: #f1f5f9; color: #475569; border: 1px solid #475569; }");
            html.Append(".status-cancelled { background-color: #fee2e2; color: #991b1b; border: 1px solid #991b1b; }");
            html.Append("table { width: 100%; border-collapse: collapse; margin-top: 5px; box-shadow: 0 1px 3px rgba(0,0,0,0.1); }");
            html.Append("thead { background-color: #000; }");
            html.Append("thead th { padding: 8px 5px; text-align: center; font-size: 12px; font-weight: 900; border: 1.5px solid #000; color: #fff !important; }");
            html.Append("tbody td { padding: 6px; font-size: 12px; font-weight: 700; border: 1.5px solid #000; text-align: center; color: #000; }");
            html.Append(".totals-section { display: flex; justify-content: flex-end; margin-top: 15px; }");
            html.Append(".totals-box { width: 350px; background-color: #fff; padding: 0; border: 2px solid #000; border-radius: 8px; overflow: hidden; }");
            html.Append(".total-row { display: flex; justify-content: space-between; padding: 10px 15px; font-size: 12px; font-weight: 700; border-bottom: 1px solid #000; color: #000; }");
            html.Append(".total-row:last-child { border-bottom: none; }");
            html.Append(".total-row.grand-total { font-weight: 900; font-size: 15px; color: #000; padding: 12px 15px; background-color: #f8fafc; border-top: 2px solid #000; }");
            html.Append(".footer { text-align: center; padding: 15px; margin-top: auto; border-top: 2px solid #000; font-size: 11px; font-weight: 900; color: #000; }");
            html.Append("</style></head><body>");

            html.Append("<div class=\"invoice-container\">");

            // Header using HTML Table for PDF Print Compatibility
            html.Append("<table style=\"width: 100%; border-collapse: collapse; margin-bottom: 10px; border-bottom: 2px solid #000; padding-bottom: 8px;\"><tr>");

            // Right column: ZATCA QR
            html.Append("<td style=\"width: 30%; text-align: left; vertical-align: top;\">");
            // The QR image is not produced locally: the payload is URL-escaped into the query of
            // an external QR-image service, so the printed code only appears when the renderer can
            // reach that service.
            string qrUrl = $"https://api.qrserver.com/v1/create-qr-code/?size=100x100&data={Uri.EscapeDataString(qrCodeBase64 ?? "")}";
            html.Append($"<img src=\"{qrUrl}\" style=\"width: 85px; height: 85px;\">");
            html.Append("<div style=\"font-size: 8px; color: #166534; font-weight: bold; margin-top: 2px;\">ZATCA Compliant ✅</div>");
            html.Append("</td>");

            // Center column: Logo on top
            html.Append("<td style=\"width: 40%; text-align: center; vertical-align: middle;\">");
            // The logo cell is always emitted to keep the three-column layout, but stays empty
            // when the company has no logo path.
            if (!string.IsNullOrEmpty(company.logo))
            {
                string logoUrl = baseUrl + "storage/" + company.logo;
                html.Append($"<div style=\"border: 1.5px solid #eee; padding: 4px; display: inline-block;\"><img src=\"{WebUtility.HtmlEncode(logoUrl)}\" style=\"max-height: 75px; max-width: 160px;\"></div>");
            }
            html.Append("</td>");

            // Left column: Details
            html.Append("<td style=\"width: 30%; text-align: right; vertical-align: top;\">");
            // Company fields are HTML-encoded so characters such as < or & in stored names cannot
            // break the markup.
            html.Append($"<h1 style=\"font-size: 20px; font-weight: 900; margin: 0 0 2px 0;\">{WebUtility.HtmlEncode(company.name)}</h1>");
            html.Append($"<div style=\"font-size: 10px;\"><b>الرقم الضريبي:</b> {WebUtility.HtmlEncode(company.tax_number)}</div>");
            html.Append($"<div style=\"font-size: 10px;\"><b>السجل التجاري:</b> {WebUtility.HtmlEncode(company.commercial_register)}</div>");
            html.Append($"<div style=\"font-size: 10px;\"><b>العنوان:</b> {WebUtility.HtmlEncode(company.address)}</div>");
            html.Append($"<div style=\"font-size: 10px;\"><b>الهاتف:</b> {WebUtility.HtmlEncode(company.phone)}</div>");
            html.Append("</td>");

            html.Append("</tr></table>");

            // Details Meta-Data Table
            html.Append("<table class=\"details-table\"><tr>");
            html.Append("<td><div class=\"details-label\">رقم الفاتورة</div><div class=\"details-value\">" + WebUtility.HtmlEncode(invoice.invoice_number) + "</div></td>");
            // Dates use the fixed yyyy-MM-dd pattern; a missing date leaves the value cell empty
            // rather than printing a placeholder.
            html.Append("<td><div class=\"details-label\">تاريخ الفاتورة</div><div class=\"details-value\">" + (invoice.invoice_date.HasValue ? invoice.invoice_date.Value.ToString("yyyy-MM-dd") : "") + "</div></td>");
            html.Append("<td><div class=\"details-label\">تاريخ الاستحقاق</div><div class=\"details-value\">" + (invoice.due_date.HasValue ? invoice.due_date.Value.ToString("yyyy-MM-dd") : "") + "</div></td>");

            // Only the exact strings "paid" and "cancelled" get their own badge style; any other
            // value, including null, falls through to the draft style.
            string statusClass = "status-badge " + (invoice.status == "paid" ? "status-paid" : (invoice.status == "cancelled" ? "status-cancelled" : "status-draft"));
            // Labels come from fixed literals chosen in parallel with the class above, so they are
            // inserted without encoding.
            string statusLabel = invoice.status == "paid" ? "مدفوع" : (invoice.status == "cancelled" ? "ملغي" : "مسودة");
            html.Append("<td><div class=\"details-label\">الحالة</div><div class=\"details-value\"><span class=\"" + statusClass + "\">" + statusLabel + "</span></div></td>");
            html.Append("</tr></table>");

            // Customer Info Table
            html.Append("<div style=\"border: 1.5px solid #000; padding: 8px; margin-bottom: 12px;\">");
            html.Append("<table style=\"width: 100%; border: none; margin: 0;\"><tr>");
            html.Append("<td style=\"text-align: right; border: none; padding: 0;\"><span style=\"font-weight: 900; font-size: 11px;\">معلومات العميل: </span> <span style=\"font-weight: 700; font-size: 12px;\">" + WebUtility.HtmlEncode(invoice.customer_name) + "</span></td>");
            // Without a contract title the row has just the customer cell, which then spans the
            // full width.
            if (!string.IsNullOrEmpty(invoice.contract_title))
                html.Append("<td style=\"text-align: left; border: none; padding: 0;\"><span style=\"font-weight: 900; font-size: 11px;\">رقم العقد: </span> <span style=\"font-weight: 700; font-size: 12px;\">" + WebUtility.HtmlEncode(invoice.contract_title) + "</span></td>");
            html.Append("</tr></table>");
            html.Append("</div>");

            // Invoice Items Table
            html.Append("<table><thead><tr>");
            // These eight headers must stay in step with the eight cells appended per item in the
            // loop below.
            html.Append("<th style=\"width: 40px;\">#</th><th>اسم الصنف</th><th>وحدة الصنف</th><th style=\"width: 80px;\">الكمية</th><th style=\"width: 100px;\">سعر الوحدة</th><th style=\"width: 80px;\">خصم %</th><th style=\"width: 80px;\">ضريبة %</th><th style=\"width: 120px;\">الإجمالي</th>");
            html.Append("</tr></thead><tbody>");
            // Row numbers start at 1 and follow the order of invoice.items.
            int idx = 1;
            foreach (var item in invoice.items)
            {
                html.Append("<tr>");
                html.Append($"<td>{idx++}</td>");
                // The item name is preferred; when it is empty the line description is shown
                // instead.
                html.Append($"<td style=\"text-align: right;\">{WebUtility.HtmlEncode(string.IsNullOrEmpty(item.item_name) ? item.description : item.item_name)}</td>");
                // An empty unit name is replaced by a fixed Arabic unit word.
                html.Append($"<td>{WebUtility.HtmlEncode(string.IsNullOrEmpty(item.unit_name) ? "كيس" : item.unit_name)}</td>");
                // The n2 format gives two decimals with culture-dependent grouping, and a null
                // nullable value interpolates as an empty cell.
                html.Append($"<td>{item.quantity:n2}</td>");
                html.Append($"<td>{item.unit_price:n2}</td>");
                decimal lineSub = (item.quantity ?? 0) * (item.unit_price ?? 0);
                // The discount is stored as an amount and shown as a percentage of quantity ×
                // price, for example 2 × 50 = 100 with a discount of 10 gives 10.00%. A zero or
                // negative subtotal shows 0 to avoid dividing by zero.
                decimal discPercent = lineSub > 0 ? ((item.discount_amount ?? 0) / lineSub * 100) : 0;
                html.Append($"<td>{discPercent:n2}%</td>");
                // The rate is printed as stored with % appended, so a stored 15 prints as 15.00%.
                html.Append($"<td>{item.tax_rate:n2}%</td>");
                // The line total is taken from the item as stored, not recomputed from the cells
                // beside it.
                html.Append($"<td style=\"background-color: #fafafa; font-weight: 900;\">{item.total:n2}</td>");
                html.Append("</tr>");
            }
            html.Append("</tbody></table>");

            // Totals Section
            html.Append("<div class=\"totals-section\"><div class=\"totals-box\">");
            html.Append("<div class=\"total-row\"><span>المجموع الفرعي:</span><span>" + (invoice.subtotal ?? 0).ToString("n2") + " ريال</span></div>");
            // The overall discount is not read from the invoice but derived: subtotal 1000 plus
            // tax 135 minus total 1035 gives 100. Null parts count as 0.
            decimal totalDisc = (invoice.subtotal ?? 0) + (invoice.tax_amount ?? 0) - (invoice.total_amount ?? 0);
            html.Append("<div class=\"total-row\"><span>إجمالي الخصم:</span><span>" + totalDisc.ToString("n2") + " ريال</span></div>");
            // The percentage in this label is literal text; the amount beside it is
            // invoice.tax_amount, whatever rate produced it.
            html.Append("<div class=\"total-row\"><span>إجمالي الضريبة (15%):</span><span>" + (invoice.tax_amount ?? 0).ToString("n2") + " ريال</span></div>");
            html.Append("<div class=\"total-row grand-total\"><span>المبلغ الإجمالي:</span><span>" + (invoice.total_amount ?? 0).ToString("n2") + " ريال سعودي</span></div>");
            html.Append("</div></div>");

            // The notes block is emitted only for non-empty notes, and its text is encoded like
            // the other free text.
            if (!string.IsNullOrEmpty(invoice.notes))
            {
                html.Append("<div style=\"margin-top: 20px;\"><strong>ملاحظات:</strong><p>" + WebUtility.HtmlEncode(invoice.notes) + "</p></div>");
            }

            // The footer text is constant and identical on every invoice.
            html.Append("<div class=\"footer\">هذه الفاتورة تم إنشاؤها عبر نظام المصاعد الحديثة ولا تحتاج لختم أو توقيع</div>");
            html.Append("</div></body></html>");
            // The closing tags above end the container div, body and html, so the returned string
            // is a full document.
            return html.ToString();
        }
    }
}
