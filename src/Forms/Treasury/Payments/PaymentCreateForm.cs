/*
 * Records a payment out of one treasury whose id is fixed by the caller. The constructor builds
 * the account, date, amount, method, beneficiary and description fields and starts loading the
 * chart of accounts. Save rejects a missing account or an amount that is not positive, and
 * otherwise sends the values to CreatePayment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Payments
{
    public class PaymentCreateForm : EditFormBase
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();
        private readonly AccountingService _accountingService = new AccountingService();
        /// <summary>
        /// This is the source treasury for every payment saved from this form. It is set once and
        /// is never shown as a field.
        /// </summary>
        private readonly int _treasuryId;
        private readonly LookUpEdit lueAccount;
        private readonly DateEdit deDate;
        private readonly SpinEdit nmAmount;
        private readonly ComboBoxEdit cbeMethod;
        private readonly TextEdit txtBeneficiary;
        private readonly MemoEdit txtDescription;

        public PaymentCreateForm(int treasuryId) : base("إضافة سند صرف")
        {
            _treasuryId = treasuryId;
            lueAccount = AddLookup("الحساب", "اختر الحساب");
            deDate = AddField("تاريخ الصرف", new DateEdit { DateTime = DateTime.Now });
            nmAmount = AddField("المبلغ", new SpinEdit());
            cbeMethod = AddField("طريقة الدفع", new ComboBoxEdit());
            cbeMethod.Properties.Items.AddRange(new object[] { "cash", "transfer", "check" });
            // Preselects cash, the first of the three fixed method values.
            cbeMethod.SelectedIndex = 0;
            txtBeneficiary = AddField("المستفيد", new TextEdit());
            txtDescription = AddField("الوصف", new MemoEdit { Height = 60 });
            // Runs without being awaited, so the account lookup stays empty until
            // GetChartOfAccounts returns.
            LoadAccounts();
        }

        private async void LoadAccounts()
        {
            lueAccount.Properties.DataSource = await _accountingService.GetChartOfAccounts(false);
        }

        protected override async Task<bool> Save()
        {
            // Example: an amount of 0 or -5 fails, and so does a missing account. Beneficiary and
            // description are optional.
            if (lueAccount.EditValue == null || nmAmount.Value <= 0)
            {
                XtraMessageBox.Show("يرجى إكمال البيانات الأساسية (الحساب والمبلغ)", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The date goes out as yyyy-MM-dd text formatted with the invariant culture, so it
            // uses the Gregorian calendar and Latin digits whatever the user's culture is. The
            // account id and the method are sent as the raw EditValue objects.
            return await _treasuryService.CreatePayment(new Dictionary<string, object>
            {
                { "treasury_id", _treasuryId },
                { "account_id", lueAccount.EditValue },
                { "payment_date", deDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "amount", nmAmount.Value },
                { "method", cbeMethod.EditValue },
                { "beneficiary", txtBeneficiary.Text },
                { "description", txtDescription.Text }
            });
        }
    }
}
