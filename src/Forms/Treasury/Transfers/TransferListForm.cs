/*
 * Lists transfers between treasuries with source, target, date, amount and description, fetched by
 * GetTransfers on this form's own TreasuryService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Transfers
{
    public class TransferListForm : ListFormBase<TreasuryTransfer>
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();

        public TransferListForm() : base("التحويلات بين الخزائن",
            "FromTreasuryName", "من خزينة", "ToTreasuryName", "إلى خزينة", "transfer_date", "التاريخ", "$amount", "المبلغ", "description", "الوصف")
        {
        }

        protected override Task<List<TreasuryTransfer>> LoadRecords() => _treasuryService.GetTransfers();
    }
}
