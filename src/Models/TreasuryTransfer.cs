/*
 * One transfer of an amount between two treasuries as the server sends it. The two name properties
 * give null when that treasury is missing.
 */
namespace elevator_desktop.Models
{
    public class TreasuryTransfer
    {
        public int id { get; set; }
        public string transfer_date { get; set; }
        public decimal amount { get; set; }
        public string description { get; set; }
        public Treasury from_treasury { get; set; }
        public Treasury to_treasury { get; set; }
        public string FromTreasuryName => from_treasury?.name;
        public string ToTreasuryName => to_treasury?.name;
    }
}
