/*
 * Lists warehouses with code, name, address and status columns through this form's own
 * InventoryService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Inventory.Warehouses
{
    public class WarehouseListForm : ListFormBase<Warehouse>
    {
        private readonly InventoryService _service = new InventoryService();

        public WarehouseListForm() : base("المخازن", "code", "الكود", "name", "اسم المخزن", "address", "العنوان", "StatusName", "الحالة")
        {
            // The add button passes null, which puts WarehouseCreateForm in create mode.
            AddButton("إضافة مخزن", () => OpenDialog(new WarehouseCreateForm(null)));
        }

        protected override Task<List<Warehouse>> LoadRecords() => _service.GetWarehouses();

        /// <summary>
        /// Rows open a WarehouseDetailsForm built from the warehouse id alone.
        /// </summary>
        protected override void OpenRecord(Warehouse warehouse) => ShowDetails(new WarehouseDetailsForm(warehouse.id), true);
    }
}
