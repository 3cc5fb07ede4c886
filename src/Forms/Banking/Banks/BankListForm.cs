/*
 * Lists banks by name, code, branch and phone; rows come from BankingService.GetBanks through the
 * LoadRecords override.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Banking.Banks
{
    public class BankListForm : ListFormBase<Bank>
    {
        private readonly BankingService _service = new BankingService();

        public BankListForm() : base("البنوك", "name", "اسم البنك", "code", "الكود", "branch", "الفرع", "phone", "الهاتف")
        {
        }

        protected override Task<List<Bank>> LoadRecords() => _service.GetBanks();
    }
}
