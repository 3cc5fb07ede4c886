/*
 * Lists inventory counts in a grid. The base form gets an Arabic title and pairs of field name and
 * header, and LoadRecords returns the counts fetched through an InventoryService owned by this
 * form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Inventory.Counts
{
    public class InventoryCountListForm : ListFormBase<InventoryCount>
    {
        private readonly InventoryService _service = new InventoryService();

        public InventoryCountListForm() : base("جرد المخازن", "count_number", "رقم الجرد", "WarehouseName", "المخزن", "count_date", "التاريخ", "status", "الحالة")
        {
        }

        protected override Task<List<InventoryCount>> LoadRecords() => _service.GetInventoryCounts();
    }
}
