/*
 * Lists treasury payments with treasury, account, date, amount, method, beneficiary and
 * description, fetched by GetPayments on this form's own TreasuryService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Payments
{
    public class PaymentListForm : ListFormBase<TreasuryPayment>
    {
        private readonly TreasuryService _treasuryService = new TreasuryService();

        public PaymentListForm() : base("سندات الصرف",
            "TreasuryName", "الخزينة", "AccountName", "الحساب", "payment_date", "التاريخ", "$amount", "المبلغ",
            "method", "طريقة الدفع", "beneficiary", "المستفيد", "description", "الوصف")
        {
        }

        protected override Task<List<TreasuryPayment>> LoadRecords() => _treasuryService.GetPayments();
    }
}
