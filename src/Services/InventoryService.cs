/*
 * Wraps the inventory routes: units, items, warehouses, counts and stock documents, plus a stock
 * balance report. Filters travel as query parameters and are left out when null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class InventoryService : BaseService
    {
        public Task<List<Unit>> GetUnits() => GetList<Unit>("desktop/units");
        public Task<bool> DeleteUnit(int id) => DeleteData($"desktop/units/{id}");

        /// <summary>
        /// Unlike the chart of accounts, isActive false is sent as is_active=0. An empty search
        /// string is not null, so it is sent as search=. Example: search "pump" with category 4
        /// gives desktop/items?search=pump&amp;category_id=4.
        /// </summary>
        public Task<List<Item>> GetItems(string search = null, int? categoryId = null, bool? isActive = null) =>
            GetList<Item>(Query("desktop/items", "search", search, "category_id", categoryId, "is_active", isActive));

        public Task<Item> GetItem(int id) => GetData<Item>($"desktop/items/{id}");
        public Task<List<Warehouse>> GetWarehouses() => GetList<Warehouse>("desktop/warehouses");
        public Task<List<InventoryCount>> GetInventoryCounts() => GetList<InventoryCount>("desktop/inventory-counts");
        public Task<Warehouse> GetWarehouse(int id) => GetData<Warehouse>($"desktop/warehouses/{id}");
        public Task<bool> CreateWarehouse(Dictionary<string, object> data) => PostData("desktop/warehouses", data);
        public Task<bool> UpdateWarehouse(int id, Dictionary<string, object> data) => PutData($"desktop/warehouses/{id}", data);

        /// <summary>
        /// type and issueType filter independently, and either may be given alone.
        /// </summary>
        public Task<List<InventoryDocument>> GetInventoryDocuments(string type = null, string issueType = null) =>
            GetList<InventoryDocument>(Query("desktop/inventory-documents", "type", type, "issue_type", issueType));

        public Task<InventoryDocument> GetInventoryDocument(int id) => GetData<InventoryDocument>($"desktop/inventory-documents/{id}");

        /// <summary>
        /// A null warehouse leaves out the filter.
        /// </summary>
        public Task<List<StockBalance>> GetStockBalances(int? warehouseId = null) =>
            GetList<StockBalance>(Query("desktop/reports/stock-balances", "warehouse_id", warehouseId));
    }
}
