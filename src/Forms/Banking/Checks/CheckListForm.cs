/*
 * Lists bank checks with number, account, beneficiary, amount, due date and status; rows are
 * supplied by BankingService.GetChecks through LoadRecords.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Banking.Checks
{
    public class CheckListForm : ListFormBase<BankCheck>
    {
        private readonly BankingService _service = new BankingService();

        public CheckListForm() : base("إدارة الشيكات", "check_number", "رقم الشيك", "AccountNumber", "الحساب", "beneficiary", "المستفيد", "$amount", "المبلغ", "due_date", "تاريخ الاستحقاق", "status", "الحالة")
        {
        }

        protected override Task<List<BankCheck>> LoadRecords() => _service.GetChecks();
    }
}
