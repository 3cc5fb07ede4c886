/*
 * A customer invoice held as flat fields. The customer and contract are kept by id and by name
 * text, not as nested objects. Dates and all amounts are nullable, so a missing subtotal, tax,
 * total, paid or remaining value stays null instead of becoming zero.
 */
using System;
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class CustomerInvoice
    {
        public int id { get; set; }
        public int? company_id { get; set; }
        public int? customer_id { get; set; }
        public int? customer_contract_id { get; set; }
        public string invoice_number { get; set; }
        public string customer_name { get; set; }
        public string contract_title { get; set; }
        public DateTime? invoice_date { get; set; }
        public DateTime? due_date { get; set; }
        public decimal? subtotal { get; set; }
        public decimal? tax_amount { get; set; }
        public decimal? total_amount { get; set; }
        public decimal? paid_amount { get; set; }
        public decimal? remaining_amount { get; set; }
        public string status { get; set; }
        public string notes { get; set; }
        public string attachment { get; set; }
        public DateTime? created_at { get; set; }
        /// <summary>
        /// The line items of the invoice.
        /// </summary>
        public List<CustomerInvoiceItem> items { get; set; }
    }
}
