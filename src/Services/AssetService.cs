/*
 * Reads asset categories, assets and their depreciation, maintenance and disposal records. The
 * last three share AssetOperation and differ only in route.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class AssetService : BaseService
    {
        public Task<List<AssetCategory>> GetCategories() => GetList<AssetCategory>("desktop/asset-categories");
        /// <summary>
        /// Any object is serialized as the body and always POSTed to the collection route, whatever
        /// its id.
        /// </summary>
        public Task<bool> SaveCategory(object category) => PostData("desktop/asset-categories", category);
        public Task<List<Asset>> GetAssets() => GetList<Asset>("desktop/assets");
        public Task<List<AssetOperation>> GetDepreciations() => GetList<AssetOperation>("desktop/asset-depreciations");
        public Task<List<AssetOperation>> GetMaintenances() => GetList<AssetOperation>("desktop/asset-maintenances");
        public Task<List<AssetOperation>> GetDisposals() => GetList<AssetOperation>("desktop/asset-disposals");
    }
}
