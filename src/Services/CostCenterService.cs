/*
 * Manages cost centers, lists their types and categories, and fetches a cost-center profit and
 * loss report for a date range.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class CostCenterService : BaseService
    {
        public Task<List<CostCenter>> GetCostCenters() => GetList<CostCenter>("desktop/cost-centers");
        public Task<CostCenter> GetCostCenter(int id) => GetData<CostCenter>($"desktop/cost-centers/{id}");
        public Task<bool> CreateCostCenter(Dictionary<string, object> data) => PostData("desktop/cost-centers", data);
        public Task<bool> UpdateCostCenter(int id, Dictionary<string, object> data) => PutData($"desktop/cost-centers/{id}", data);

        public Task<List<CostCenterType>> GetCostCenterTypes() => GetList<CostCenterType>("desktop/cost-center-types");
        public Task<List<CostCenterCategory>> GetCostCenterCategories() => GetList<CostCenterCategory>("desktop/cost-center-categories");

        /// <summary>
        /// Both dates are always sent as yyyy-MM-dd. A failed call and a period with no data both
        /// give an empty list.
        /// </summary>
        public Task<List<CostCenterProfitLoss>> GetProfitLossReport(DateTime from, DateTime to) =>
            GetList<CostCenterProfitLoss>(Query("desktop/reports/cost-center-profit-loss", "from", from, "to", to));
    }
}
