using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class PurchasingService : BaseService
    {
        public Task<PurchaseRequisition> GetPurchaseRequisition(int id) => GetData<PurchaseRequisition>($"desktop/purchase-requisitions/{id}");
    }
}
