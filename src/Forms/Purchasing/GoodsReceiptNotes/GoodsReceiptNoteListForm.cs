/*
 * Lists goods receipt notes with number, supplier, date and status. They are loaded as
 * PurchaseDocument records through GetGoodsReceiptNotes on this form's own PurchasingService, the
 * same record type that backs the order, quotation request and quotation lists.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Purchasing.GoodsReceiptNotes
{
    public class GoodsReceiptNoteListForm : ListFormBase<PurchaseDocument>
    {
        private readonly PurchasingService _service = new PurchasingService();

        public GoodsReceiptNoteListForm() : base("سندات استلام البضائع", "number", "رقم السند", "SupplierName", "المورد", "date", "التاريخ", "status", "الحالة")
        {
        }

        protected override Task<List<PurchaseDocument>> LoadRecords() => _service.GetGoodsReceiptNotes();
    }
}
