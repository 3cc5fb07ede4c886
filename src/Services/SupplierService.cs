using System.Collections.Generic;
using System.Threading.Tasks;

namespace elevator_desktop.Services
{
    public class SupplierService : BaseService
    {
        public Task<bool> CreateSupplier(Dictionary<string, object> data) => PostData("desktop/suppliers", data);
        public Task<bool> UpdateSupplier(int id, Dictionary<string, object> data) => PutData($"desktop/suppliers/{id}", data);
    }
}
