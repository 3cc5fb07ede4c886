namespace elevator_desktop.Models
{
    /// <summary>
    /// فاتورة عميل مع حالتها لدى هيئة الزكاة والضريبة
    /// </summary>
    public class EInvoice
    {
        public int id { get; set; }
        public string invoice_number { get; set; }
        public string customer_name { get; set; }
        public string invoice_date { get; set; }
        public decimal? total_amount { get; set; }
        public string status { get; set; }
        public string zatca_status { get; set; }
    }
}
