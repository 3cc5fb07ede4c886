/*
 * Shows account categories in a list with name and description columns; the base gets the title,
 * then pairs of record field name and Arabic caption, and LoadRecords supplies the rows.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.AccountCategories
{
    public class AccountCategoryListForm : ListFormBase<AccountCategory>
    {
        private readonly AccountingService _accountingService = new AccountingService();

        public AccountCategoryListForm() : base("فئات الحسابات", "name", "اسم الفئة", "description", "الوصف")
        {
        }

        protected override Task<List<AccountCategory>> LoadRecords() => _accountingService.GetAccountCategories();
    }
}
