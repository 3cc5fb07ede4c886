/*
 * Wraps the accounting routes: chart of accounts, categories, fiscal years, periods, journal
 * entries and reports. Reads go through GetList or GetData, so a failed call shows an error box
 * and yields an empty list or null. Writes return true only when the server accepts them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class AccountingService : BaseService
    {
        /// <summary>
        /// True sends is_active=1. False passes null, which Query drops, so every account comes
        /// back rather than only the inactive ones.
        /// </summary>
        public Task<List<ChartOfAccount>> GetChartOfAccounts(bool activeOnly = true) =>
            GetList<ChartOfAccount>(Query("desktop/chart-of-accounts", "is_active", activeOnly ? (bool?)true : null));

        public Task<List<AccountCategory>> GetAccountCategories() => GetList<AccountCategory>("desktop/account-categories");

        public Task<List<FiscalYear>> GetFiscalYears() => GetList<FiscalYear>("desktop/fiscal-years");
        public Task<FiscalYear> GetFiscalYear(int id) => GetData<FiscalYear>($"desktop/fiscal-years/{id}");
        public Task<bool> UpdateFiscalYear(int id, Dictionary<string, object> data) => PutData($"desktop/fiscal-years/{id}", data);
        /// <summary>
        /// Sends the status in a JSON body with a single status field.
        /// </summary>
        public Task<bool> UpdateFiscalYearStatus(int id, string status) => PostData($"desktop/fiscal-years/{id}/status", new { status });

        public Task<List<AccountingPeriod>> GetAccountingPeriods() => GetList<AccountingPeriod>("desktop/accounting-periods");
        public Task<bool> CreateAccountingPeriod(Dictionary<string, object> data) => PostData("desktop/accounting-periods", data);
        public Task<AccountingPeriod> GetAccountingPeriod(int id) => GetData<AccountingPeriod>($"desktop/accounting-periods/{id}");
        /// <summary>
        /// An empty anonymous object still makes a body, so these action routes get "{}" rather
        /// than no content.
        /// </summary>
        public Task<bool> CloseAccountingPeriod(int id) => PostData($"desktop/accounting-periods/{id}/close", new { });

        public Task<List<JournalEntry>> GetJournalEntries() => GetList<JournalEntry>("desktop/journal-entries");
        public Task<JournalEntry> GetJournalEntry(int id) => GetData<JournalEntry>($"desktop/journal-entries/{id}");
        public Task<bool> PostJournalEntry(int id) => PostData($"desktop/journal-entries/{id}/post", new { });
        public Task<bool> ApproveJournalEntry(int id) => PostData($"desktop/journal-entries/{id}/approve", new { });
        public Task<bool> RejectJournalEntry(int id) => PostData($"desktop/journal-entries/{id}/reject", new { });
        public Task<bool> DeleteJournalEntry(int id) => DeleteData($"desktop/journal-entries/{id}");

        /// <summary>
        /// Either id may be null and is then left out: fiscal year 3 with no period gives
        /// desktop/reports/trial-balance?fiscal_year_id=3. The result is the raw deserialized data,
        /// or null on failure.
        /// </summary>
        public Task<Dictionary<string, object>> GetTrialBalance(int? fiscalYearId, int? periodId) =>
            GetData<Dictionary<string, object>>(Query("desktop/reports/trial-balance", "fiscal_year_id", fiscalYearId, "accounting_period_id", periodId));

        /// <summary>
        /// Both statements share LedgerReport and add fiscal_year_id only when a year is given.
        /// </summary>
        public Task<LedgerReport> GetBalanceSheet(int? fiscalYearId) => GetData<LedgerReport>(Query("desktop/reports/balance-sheet", "fiscal_year_id", fiscalYearId));
        public Task<LedgerReport> GetIncomeStatement(int? fiscalYearId) => GetData<LedgerReport>(Query("desktop/reports/income-statement", "fiscal_year_id", fiscalYearId));
    }
}
