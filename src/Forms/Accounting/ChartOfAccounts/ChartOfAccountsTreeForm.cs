using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.ChartOfAccounts
{
    public class ChartOfAccountsTreeForm : BaseXtraForm
    {
        private readonly AccountingService _accountingService = new AccountingService();
        private readonly TreeView treeAccounts = new TreeView { Dock = DockStyle.Fill };

        public ChartOfAccountsTreeForm()
        {
            Text = "شجرة الحسابات";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Controls.Add(treeAccounts);
            Load += (s, e) => LoadData();
        }

        private async void LoadData()
        {
            try
            {
                var accounts = await _accountingService.GetChartOfAccounts(false);
                var nodes = accounts.ToDictionary(a => a.id, a => new TreeNode(a.code + " - " + a.name));
                treeAccounts.Nodes.Clear();
                foreach (var account in accounts)
                {
                    if (account.parent_id.HasValue && nodes.ContainsKey(account.parent_id.Value))
                        nodes[account.parent_id.Value].Nodes.Add(nodes[account.id]);
                    else
                        treeAccounts.Nodes.Add(nodes[account.id]);
                }
                treeAccounts.ExpandAll();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }
    }
}
