using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class CostCenterService : BaseService
    {
        public Task<List<CostCenter>> GetCostCenters() => GetList<CostCenter>("desktop/cost-centers");
        public Task<CostCenter> GetCostCenter(int id) => GetData<CostCenter>($"desktop/cost-centers/{id}");
    }
}
