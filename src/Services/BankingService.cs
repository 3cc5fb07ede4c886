/*
 * Lists banks, bank accounts, deposits, withdrawals, checks and reconciliations. Deposits and
 * withdrawals share BankTransaction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class BankingService : BaseService
    {
        public Task<List<Bank>> GetBanks() => GetList<Bank>("desktop/banks");
        public Task<List<BankAccount>> GetBankAccounts() => GetList<BankAccount>("desktop/bank-accounts");
        public Task<List<BankTransaction>> GetDeposits() => GetList<BankTransaction>("desktop/bank-deposits");
        public Task<List<BankTransaction>> GetWithdrawals() => GetList<BankTransaction>("desktop/bank-withdrawals");
        public Task<List<BankCheck>> GetChecks() => GetList<BankCheck>("desktop/bank-checks");
        public Task<List<BankReconciliation>> GetReconciliations() => GetList<BankReconciliation>("desktop/bank-reconciliations");

        /// <summary>
        /// Both dates are always sent, formatted by Query as yyyy-MM-dd in the invariant culture,
        /// so the time of day is dropped. An empty list comes back both when nothing matches and
        /// when the call fails.
        /// </summary>
        public Task<List<BankingReportLine>> GetBankingReport(DateTime from, DateTime to) =>
            GetList<BankingReportLine>(Query("desktop/reports/banking", "from", from, "to", to));
    }
}
