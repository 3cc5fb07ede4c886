/*
 * Shows a stock balance report that can be narrowed to one warehouse. A warehouse lookup is filled
 * when the form loads, with an all-warehouses entry of id 0 placed first. LoadReport turns that 0
 * into a null filter before calling GetStockBalances.
 */
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Inventory.Reports
{
    public class InventoryReportsForm : ReportFormBase
    {
        private readonly InventoryService _inventoryService = new InventoryService();
        private readonly LookUpEdit lueWarehouse;

        public InventoryReportsForm() : base("تقارير المخازن",
            "name", "اسم الصنف", "current_quantity", "الكمية المتوفرة", "primary_unit_name", "الوحدة", "$unit_cost", "تكلفة الوحدة", "$total_value", "إجمالي التكلفة")
        {
            lueWarehouse = AddLookup("المخزن");
            Load += async (s, e) =>
            {
                var warehouses = await _inventoryService.GetWarehouses();
                // The placeholder with id 0 goes in at index 0 so it heads the list and can be
                // preselected on the next lines.
                warehouses.Insert(0, new Warehouse { id = 0, name = "جميع المخازن" });
                lueWarehouse.Properties.DataSource = warehouses;
                lueWarehouse.EditValue = 0;
            };
        }

        protected override async Task<object> LoadReport()
        {
            int? warehouseId = lueWarehouse.EditValue as int?;
            // Example: id 0, or a selection that is not an int, gives null, which asks for every
            // warehouse; id 5 is passed through as 5.
            return await _inventoryService.GetStockBalances(warehouseId == 0 ? null : warehouseId);
        }
    }
}
