using System.Threading.Tasks;

namespace elevator_desktop.Services
{
    public class AssetService : BaseService
    {
        public Task<bool> SaveCategory(object category) => PostData("desktop/asset-categories", category);
    }
}
