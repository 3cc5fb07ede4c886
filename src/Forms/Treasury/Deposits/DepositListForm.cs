/*
 * Lists treasury receipts and deposits with reference, treasury, account, date, amount and status,
 * fetched by GetDeposits on this form's own TreasuryService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Deposits
{
    public class DepositListForm : ListFormBase<TreasuryDeposit>
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();

        public DepositListForm() : base("سندات القبض/الإيداع",
            "reference_number", "رقم المرجع", "TreasuryName", "الخزينة", "AccountName", "الحساب",
            "deposit_date", "التاريخ", "$amount", "المبلغ", "status", "الحالة")
        {
        }

        protected override Task<List<TreasuryDeposit>> LoadRecords() => _treasuryService.GetDeposits();

        /// <summary>
        /// Unlike the id-based detail forms in the other lists, DepositDetailsForm receives the
        /// whole deposit row.
        /// </summary>
        protected override void OpenRecord(TreasuryDeposit deposit) => ShowDetails(new DepositDetailsForm(deposit), false);
    }
}
