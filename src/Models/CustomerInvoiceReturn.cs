/*
 * A return against one customer invoice, with non-nullable customer and invoice ids, a
 * non-nullable return date, its lines and a total.
 */
using System;
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class CustomerInvoiceReturn
    {
        public int id { get; set; }
        public int customer_id { get; set; }
        public int customer_invoice_id { get; set; }
        public string return_number { get; set; }
        public DateTime return_date { get; set; }
        public string status { get; set; }
        public string notes { get; set; }
        public List<CustomerInvoiceReturnItem> items { get; set; }
        public decimal total_amount { get; set; }
        public Customer customer { get; set; }
        public CustomerInvoice customer_invoice { get; set; }
        /// <summary>
        /// These names come from the nested customer and invoice objects. They are null when those
        /// objects are not filled in.
        /// </summary>
        public string CustomerName => customer?.name;
        public string InvoiceNumber => customer_invoice?.invoice_number;
    }
}
