/*
 * A fiscal year with string start and end dates, a status, notes and the accounting periods it
 * contains.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class FiscalYear
    {
        public int id { get; set; }
        public string name { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string status { get; set; }
        public string notes { get; set; }
        public List<AccountingPeriod> accounting_periods { get; set; }
    }
}
