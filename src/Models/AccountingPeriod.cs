/*
 * An accounting period with its dates kept as strings and a link to its fiscal year.
 */
namespace elevator_desktop.Models
{
    public class AccountingPeriod
    {
        public int id { get; set; }
        public string name { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string status { get; set; }
        public int fiscal_year_id { get; set; }
        public FiscalYear fiscal_year { get; set; }
        /// <summary>
        /// Null when the fiscal year object is not filled in.
        /// </summary>
        public string FiscalYearName => fiscal_year?.name;
    }
}
