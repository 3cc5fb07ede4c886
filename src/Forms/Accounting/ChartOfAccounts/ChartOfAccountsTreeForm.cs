/*
 * Shows the chart of accounts as a tree: TreeFormBase loads the accounts, then uses the id, parent
 * id and caption supplied here to hang each account under its parent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.ChartOfAccounts
{
    public class ChartOfAccountsTreeForm : TreeFormBase<ChartOfAccount>
    {
        private readonly AccountingService _accountingService = new AccountingService();

        public ChartOfAccountsTreeForm() : base("شجرة الحسابات") { }

        protected override Task<List<ChartOfAccount>> LoadRecords() => _accountingService.GetChartOfAccounts(false);
        protected override int IdOf(ChartOfAccount account) => account.id;
        /// <summary>
        /// A null parent_id, or one matching no loaded account, puts the account at the root.
        /// </summary>
        protected override int? ParentOf(ChartOfAccount account) => account.parent_id;
        /// <summary>
        /// Caption is code then name, e.g. code 1101 and name Cash give "1101 - Cash".
        /// </summary>
        protected override string TextOf(ChartOfAccount account) => account.code + " - " + account.name;
    }
}
