/*
 * The subclass supplies the records and how to read each one's id, parent id and caption;
 * LoadData, run when the form loads, turns them into TreeView nodes. A node is built for every
 * record first, then each is attached under its parent's node or at the root, and the tree is
 * expanded; load errors go to a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elevator_desktop.Forms.Common
{
    /// <summary>
    /// أساس شاشات الشجرة: سجلات الخادم كعقد تحت آبائها
    /// </summary>
    public abstract class TreeFormBase<T> : BaseXtraForm
    {
        protected TreeView treeView1 = new TreeView { Dock = DockStyle.Fill };

        protected TreeFormBase(string title)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Controls.Add(treeView1);
            Load += (s, e) => LoadData();
        }

        protected abstract Task<List<T>> LoadRecords();
        protected abstract int IdOf(T record);
        protected abstract int? ParentOf(T record);
        protected abstract string TextOf(T record);

        private async void LoadData()
        {
            try
            {
                var records = await LoadRecords();
                // Building every node before linking lets a child come before its parent in the
                // list; two records with the same id make ToDictionary throw, which lands in the
                // catch.
                var nodes = records.ToDictionary(IdOf, r => new TreeNode(TextOf(r)));
                // Clearing first means a reload replaces the tree rather than adding to it.
                treeView1.Nodes.Clear();
                foreach (var record in records)
                {
                    var parent = ParentOf(record);
                    (parent.HasValue && nodes.ContainsKey(parent.Value) ? nodes[parent.Value].Nodes : treeView1.Nodes).Add(nodes[IdOf(record)]);
                }
                treeView1.ExpandAll();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }
    }
}
