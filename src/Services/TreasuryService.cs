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
        public Task<bool> DeleteTreasury(int id) => DeleteData($"desktop/treasuries/{id}");

        /// <summary>
        /// ما تحتاجه شاشات الخزينة من بيانات مرتبطة: الفروع
        /// </summary>
        public async Task<TreasuryDependencies> GetDependencies() =>
            new TreasuryDependencies { branches = await GetList<Branch>("desktop/branches") };

        public Task<bool> CreateDeposit(object deposit) => PostData("desktop/treasury-deposits", deposit);

        public Task<Dictionary<string, object>> GetTreasuryReport(int treasuryId, DateTime? from, DateTime? to) =>
            GetData<Dictionary<string, object>>(Query("desktop/reports/treasury", "treasury_id", treasuryId, "from", from, "to", to));
    }
}
