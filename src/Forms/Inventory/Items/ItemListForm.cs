/*
 * Lists items with code, name, category, unit, sale price and status columns, loaded through this
 * form's own InventoryService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Inventory.Items
{
    public class ItemListForm : ListFormBase<Item>
    {
        private readonly InventoryService _service = new InventoryService();

        public ItemListForm() : base("قائمة الأصناف", "code", "الكود", "name", "اسم الصنف", "CategoryName", "التصنيف", "UnitName", "الوحدة", "$sale_price", "سعر البيع", "StatusName", "الحالة")
        {
        }

        protected override Task<List<Item>> LoadRecords() => _service.GetItems();

        /// <summary>
        /// Opening a row builds an ItemDetailsForm from the item's id alone, so the details form
        /// receives only the id and not this list's row object.
        /// </summary>
        protected override void OpenRecord(Item item) => ShowDetails(new ItemDetailsForm(item.id), false);
    }
}
