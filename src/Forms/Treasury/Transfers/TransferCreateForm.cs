/*
 * Transfers money from a fixed source treasury to another one. The target lookup is filled
 * asynchronously with all treasuries. Save checks the input in a fixed order, shows the first
 * problem it finds, and otherwise sends the transfer to CreateTransfer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Transfers
{
    public class TransferCreateForm : EditFormBase
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();
        /// <summary>
        /// This is the source treasury, supplied by the caller. It also appears in the target
        /// lookup, which is why Save compares the target against it.
        /// </summary>
        private readonly int _treasuryId;
        private readonly LookUpEdit lueToTreasury;
        private readonly SpinEdit nmAmount;
        private readonly DateEdit deDate;
        private readonly MemoEdit txtDescription;

        public TransferCreateForm(int treasuryId) : base("تحويل بين الخزائن")
        {
            _treasuryId = treasuryId;
            lueToTreasury = AddLookup("إلى الخزينة", "اختر الخزينة");
            nmAmount = AddField("المبلغ", new SpinEdit());
            deDate = AddField("تاريخ التحويل", new DateEdit { DateTime = DateTime.Now });
            txtDescription = AddField("الوصف", new MemoEdit { Height = 60 });
            LoadTreasuries();
        }

        private async void LoadTreasuries()
        {
            lueToTreasury.Properties.DataSource = await _treasuryService.GetTreasuries();
        }

        protected override async Task<bool> Save()
        {
            // The checks run in order and stop at the first failure: no target, then a target
            // equal to the source, then an amount at or below zero. For example, with source 4,
            // target 4 and amount 0, only the same-treasury message is shown. The cast assumes
            // EditValue holds a boxed int.
            string problem = lueToTreasury.EditValue == null ? "يرجى اختيار الخزينة المحول إليها"
                : (int)lueToTreasury.EditValue == _treasuryId ? "لا يمكن التحويل إلى نفس الخزينة"
                : nmAmount.Value <= 0 ? "يرجى إدخال مبلغ التحويل" : null;
            if (problem != null)
            {
                XtraMessageBox.Show(problem, "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The date is sent as invariant yyyy-MM-dd text, and the amount stays a decimal.
            return await _treasuryService.CreateTransfer(new Dictionary<string, object>
            {
                { "from_treasury_id", _treasuryId },
                { "to_treasury_id", lueToTreasury.EditValue },
                { "amount", nmAmount.Value },
                { "transfer_date", deDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "description", txtDescription.Text }
            });
        }
    }
}
