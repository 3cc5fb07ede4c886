/*
 * Lists the chart of accounts with code, name, type and parent columns, each field paired with its
 * Arabic caption, with rows fetched from AccountingService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.ChartOfAccounts
{
    public class ChartOfAccountListForm : ListFormBase<ChartOfAccount>
    {
        private readonly AccountingService _accountingService = new AccountingService();

        public ChartOfAccountListForm() : base("دليل الحسابات",
            "code", "كود الحساب", "name", "اسم الحساب", "TypeName", "نوع الحساب", "ParentName", "الحساب الأب")
        {
        }

        /// <summary>
        /// Same call and same false argument as ChartOfAccountsTreeForm, so the list and the tree
        /// draw from one query.
        /// </summary>
        protected override Task<List<ChartOfAccount>> LoadRecords() => _accountingService.GetChartOfAccounts(false);
    }
}
