/*
 * Creates or edits a warehouse. A null warehouse passed to the constructor means create mode: the
 * title changes, the fields stay blank and Active is checked. Otherwise the fields are filled from
 * the given record. Save checks the name, packs the field values into a dictionary keyed by
 * snake_case names, and sends it to CreateWarehouse or UpdateWarehouse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Inventory.Warehouses
{
    public class WarehouseCreateForm : EditFormBase
    {
        private readonly InventoryService _inventoryService = new InventoryService();
        private readonly Warehouse _warehouse;
        private TextEdit txtCode, txtName, txtAddress;
        private MemoEdit txtDescription;
        private CheckBox chkActive;

        public WarehouseCreateForm(Warehouse warehouse) : base(warehouse == null ? "إضافة مخزن جديد" : "تعديل بيانات المخزن")
        {
            _warehouse = warehouse;
            txtCode = AddField("الكود", new TextEdit());
            txtName = AddField("اسم المخزن", new TextEdit());
            txtAddress = AddField("العنوان", new TextEdit());
            txtDescription = AddField("الوصف", new MemoEdit { Height = 60 });
            // New warehouses start out active; in edit mode the stored flag overwrites this just
            // below.
            chkActive = AddField("نشط", new CheckBox { Checked = true });

            if (warehouse != null)
            {
                txtCode.Text = warehouse.code;
                txtName.Text = warehouse.name;
                txtAddress.Text = warehouse.address;
                txtDescription.Text = warehouse.description;
                chkActive.Checked = warehouse.is_active;
            }
        }

        protected override async Task<bool> Save()
        {
            // Only the name is required, so code, address and description may be sent as empty
            // strings.
            if (!Required(txtName.Text, "يرجى إدخال اسم المخزن")) return false;
            var data = new Dictionary<string, object>
            {
                { "code", txtCode.Text },
                { "name", txtName.Text },
                { "address", txtAddress.Text },
                { "description", txtDescription.Text },
                { "is_active", chkActive.Checked }
            };
            // The id of the record given at construction picks the row to update, and the
            // service's bool becomes the result of the save.
            return _warehouse == null
                ? await _inventoryService.CreateWarehouse(data)
                : await _inventoryService.UpdateWarehouse(_warehouse.id, data);
        }
    }
}
