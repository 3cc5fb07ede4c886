namespace elevator_desktop.Models
{
    /// <summary>
    /// عملية على أصل: إهلاك أو صيانة أو تخلص
    /// </summary>
    public class AssetOperation
    {
        public int id { get; set; }
        public string date { get; set; }
        public decimal amount { get; set; }
        public string description { get; set; }
        public string status { get; set; }
        public Asset asset { get; set; }
        public string AssetName => asset?.name;
    }
}
