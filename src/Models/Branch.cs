/*
 * A company branch whose company_id may be null. CompanyName reads the nested company object, not
 * the id.
 */
namespace elevator_desktop.Models
{
    public class Branch
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public int? company_id { get; set; }
        public Company company { get; set; }
        public string address { get; set; }
        public string phone { get; set; }
        public string CompanyName => company?.name;
    }
}
