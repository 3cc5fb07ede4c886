/*
 * A journal entry header with a reference, date, description, status and stored debit and credit
 * totals. It links to a fiscal year, period, creator and company, and holds its detail lines.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class JournalEntry
    {
        public int id { get; set; }
        public string reference_number { get; set; }
        public string entry_date { get; set; }
        public string description { get; set; }
        public string status { get; set; }
        public decimal total_debit { get; set; }
        public decimal total_credit { get; set; }
        public FiscalYear fiscal_year { get; set; }
        public AccountingPeriod accounting_period { get; set; }
        public User creator { get; set; }
        public Company company { get; set; }
        public List<JournalEntryDetail> details { get; set; }
    }
}
