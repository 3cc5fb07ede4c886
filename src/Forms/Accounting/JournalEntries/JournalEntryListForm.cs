/*
 * Lists journal entries with reference number, date, description, debit and credit totals and
 * status from AccountingService; opening a row shows that entry's details form by id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.JournalEntries
{
    public class JournalEntryListForm : ListFormBase<JournalEntry>
    {
        private readonly AccountingService _accountingService = new AccountingService();

        /// <summary>
        /// Debit and credit totals sit in separate columns, each taken from the entry as received
        /// rather than summed here.
        /// </summary>
        public JournalEntryListForm() : base("قيود اليومية",
            "reference_number", "رقم القيد", "entry_date", "التاريخ", "description", "الوصف",
            "$total_debit", "إجمالي المدين", "$total_credit", "إجمالي الدائن", "status", "الحالة")
        {
        }

        protected override Task<List<JournalEntry>> LoadRecords() => _accountingService.GetJournalEntries();

        protected override void OpenRecord(JournalEntry entry) => ShowDetails(new JournalEntryDetailsForm(entry.id), true);
    }
}
