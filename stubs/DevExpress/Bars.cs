// A stand-in for DevExpress, written for this project: the ribbon (a TabControl with a page for each
// RibbonPage, a group box for each RibbonPageGroup and a button for each BarButtonItem, raising
// ItemClick), its status bar, and the MDI document manager, which Windows Forms' own MDI replaces here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        private string _caption;
        private bool _enabled = true;
        internal event Action Changed;

        public string Caption { get => _caption; set { _caption = value; Changed?.Invoke(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Changed?.Invoke(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public event ItemClickEventHandler ItemClick;

        /// <summary>The control that shows the item in the ribbon or the status bar.</summary>
        internal virtual Control CreateView()
        {
            var button = new Button { AutoSize = true, MinimumSize = new Size(80, 40) };
            Changed += () => { button.Text = Caption; button.Enabled = Enabled; };
            Changed?.Invoke();
            button.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            return button;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarStaticItem : BarItem
    {
        internal override Control CreateView()
        {
            var label = new Label { AutoSize = true, Padding = new Padding(8, 4, 8, 4) };
            Changed += () => label.Text = Caption;
            label.Text = Caption;
            return label;
        }
    }

    public class BarEditItem : BarItem
    {
        private object _editValue;
        private LookUpEdit _view;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                if (_view != null) _view.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override Control CreateView()
        {
            // Edit must be a RepositoryItemLookUpEdit or the cast throws, while DevExpress bar
            // edit items accept any repository editor.
            _view = new LookUpEdit((RepositoryItemLookUpEdit)Edit) { Width = EditWidth };
            _view.EditValue = _editValue;
            _view.EditValueChanged += (s, e) => EditValue = _view.EditValue;
            return _view;
        }
    }

    public class BarItemLinkCollection : Collection<BarItem>
    {
        internal event Action Changed;
        /// <summary>
        /// Only insertion raises Changed, so removing or replacing links leaves the shown controls
        /// as they were. DevExpress updates the bar either way.
        /// </summary>
        protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        private string _text;
        internal GroupBox Box;
        public string Name { get; set; }
        public string Text { get => _text; set { _text = value; if (Box != null) Box.Text = value; } }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPage : Component
    {
        private string _text;
        internal TabPage Tab;
        public string Name { get; set; }
        public string Text { get => _text; set { _text = value; if (Tab != null) Tab.Text = value; } }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    /// <summary>The ribbon: built from its pages, groups and items when its initialisation ends.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 130;
            Controls.Add(_tabs);
        }

        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// RibbonStyle, ShowApplicationButton and ToolbarLocation are stored in this stub but
        /// change nothing on screen, whereas DevExpress uses them.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// The tabs are built once from what the collections hold at this point. Pages, groups or
        /// items added later do not appear, unlike in DevExpress, whose ribbon shows them as they
        /// are added.
        /// </summary>
        public void EndInit()
        {
            _tabs.TabPages.Clear();
            foreach (var page in Pages)
            {
                page.Tab = new TabPage(page.Text);
                var groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (var group in page.Groups)
                {
                    var items = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                    foreach (var item in group.ItemLinks) items.Controls.Add(item.CreateView());
                    group.Box = new GroupBox { Text = group.Text, Height = 90, Width = items.GetPreferredSize(Size.Empty).Width + 12 };
                    group.Box.Controls.Add(items);
                    groups.Controls.Add(group.Box);
                }
                page.Tab.Controls.Add(groups);
                _tabs.TabPages.Add(page.Tab);
            }
        }
    }

    public class RibbonStatusBar : Control
    {
        private readonly FlowLayoutPanel _items = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 26;
            Controls.Add(_items);
            ItemLinks.Changed += () =>
            {
                _items.Controls.Clear();
                foreach (var item in ItemLinks) _items.Controls.Add(item.CreateView());
            };
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Shows a form's MDI children as documents; Windows Forms' own MDI does that work here.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        public DocumentManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : Component, ISupportInitialize
    {
        public TabbedView(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
