// A stand-in for DevExpress, written for this project: LayoutControl places each item's control where the
// designer put the item, with the item's caption beside it (on the right in a right-to-left form), and
// draws a box with its caption around each group that shows its borders.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutOptionsView
    {
        public bool RightToLeftMirroringApplied { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool AllowHotTrack { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        private readonly List<Control> _decorations = new List<Control>();

        public LayoutControl() { AutoScroll = true; }
        public LayoutControlGroup Root { get; set; }
        public LayoutOptionsView OptionsView { get; } = new LayoutOptionsView();
        public void BeginInit() { }
        /// <summary>
        /// EndInit lays the items out once; after that this stub lays them out again only when
        /// RightToLeft changes, so later changes to an item's location, size, text or control stay
        /// unseen, unlike DevExpress, whose LayoutControl updates the layout when an item changes.
        /// </summary>
        public void EndInit() => Arrange();

        protected override void OnRightToLeftChanged(System.EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            Arrange();
        }

        private void Arrange()
        {
            foreach (var c in _decorations) { Controls.Remove(c); c.Dispose(); }
            _decorations.Clear();
            if (Root != null) Arrange(Root, new Point(12, 12));
        }

        private void Arrange(LayoutControlGroup group, Point origin)
        {
            foreach (var item in group.Items)
            {
                var rect = new Rectangle(origin.X + item.Location.X, origin.Y + item.Location.Y, item.Size.Width, item.Size.Height);
                if (item is LayoutControlGroup inner)
                {
                    if (inner.GroupBordersVisible) Decorate(new GroupBox { Text = inner.Text, Bounds = rect });
                    Arrange(inner, inner.GroupBordersVisible ? new Point(rect.X + 12, rect.Y + 35) : rect.Location);
                }
                else if (item is LayoutControlItem lci && lci.Control != null)
                {
                    int captionWidth = !lci.TextVisible || string.IsNullOrEmpty(lci.Text) ? 0
                        : lci.TextSize.Width > 0 ? lci.TextSize.Width : TextRenderer.MeasureText(lci.Text, Font).Width;
                    bool rtl = RightToLeft == RightToLeft.Yes;
                    if (captionWidth > 0)
                        Decorate(new Label
                        {
                            Text = lci.Text,
                            Bounds = new Rectangle(rtl ? rect.Right - captionWidth : rect.X, rect.Y, captionWidth, rect.Height),
                            TextAlign = rtl ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft,
                        });
                    lci.Control.Bounds = new Rectangle(rtl ? rect.X : rect.X + captionWidth + 4, rect.Y, rect.Width - captionWidth - 4, rect.Height);
                    lci.Control.BringToFront();
                }
            }
        }

        private void Decorate(Control c)
        {
            _decorations.Add(c);
            Controls.Add(c);
            c.SendToBack();
        }
    }
}
