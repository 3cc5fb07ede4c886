/*
 * Manages treasuries and their deposits, payments and transfers, and fetches a treasury report.
 * Lists fall back to empty lists after an error box, and writes return whether the server accepted
 * them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class TreasuryService : BaseService
    {
        public Task<List<Treasury>> GetTreasuries() => GetList<Treasury>("desktop/treasuries");
        public Task<Treasury> GetTreasury(int id) => GetData<Treasury>($"desktop/treasuries/{id}");
        public Task<bool> CreateTreasury(Dictionary<string, object> data) => PostData("desktop/treasuries", data);
        public Task<bool> UpdateTreasury(int id, Dictionary<string, object> data) => PutData($"desktop/treasuries/{id}", data);
        public Task<bool> DeleteTreasury(int id) => DeleteData($"desktop/treasuries/{id}");

        /// <summary>
        /// ما تحتاجه شاشات الخزينة من بيانات مرتبطة: الفروع والمستخدمون
        /// </summary>
        public async Task<TreasuryDependencies> GetDependencies() =>
            new TreasuryDependencies { branches = await GetList<Branch>("desktop/branches"), users = await GetList<User>("desktop/users") };

        public Task<List<TreasuryDeposit>> GetDeposits() => GetList<TreasuryDeposit>("desktop/treasury-deposits");
        /// <summary>
        /// Takes any object as the body, unlike the other creates here, which take dictionaries.
        /// </summary>
        public Task<bool> CreateDeposit(object deposit) => PostData("desktop/treasury-deposits", deposit);
        public Task<List<TreasuryPayment>> GetPayments() => GetList<TreasuryPayment>("desktop/treasury-payments");
        public Task<bool> CreatePayment(Dictionary<string, object> data) => PostData("desktop/treasury-payments", data);
        public Task<List<TreasuryTransfer>> GetTransfers() => GetList<TreasuryTransfer>("desktop/treasury-transfers");
        public Task<bool> CreateTransfer(Dictionary<string, object> data) => PostData("desktop/treasury-transfers", data);

        /// <summary>
        /// The treasury id is always sent, even when it is 0. from and to are added only when
        /// given, as yyyy-MM-dd.
        /// </summary>
        public Task<Dictionary<string, object>> GetTreasuryReport(int treasuryId, DateTime? from, DateTime? to) =>
            GetData<Dictionary<string, object>>(Query("desktop/reports/treasury", "treasury_id", treasuryId, "from", from, "to", to));
    }
}
