namespace elevator_desktop.Models
{
    /// <summary>
    /// مستند مشتريات: أمر شراء أو عرض سعر أو طلب عرض سعر أو سند استلام بضائع
    /// </summary>
    public class PurchaseDocument
    {
        public int id { get; set; }
        public string number { get; set; }
        public string date { get; set; }
        public decimal? total_amount { get; set; }
        public string status { get; set; }
        public Supplier supplier { get; set; }
        public string SupplierName => supplier?.name;
    }
}
