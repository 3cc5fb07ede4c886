using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elevator_desktop.Forms.Common
{
    /// <summary>
    /// أساس شاشات الإضافة والتعديل البسيطة: حقول بعناوينها، وزرا الحفظ والإلغاء
    /// </summary>
    public abstract class EditFormBase : BaseXtraForm
    {
        private readonly TableLayoutPanel _fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(10) };
        private readonly PanelControl _buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 50 };
        protected SimpleButton btnSave = new SimpleButton { Text = "حفظ", Dock = DockStyle.Right, Width = 120 };
        protected SimpleButton btnCancel = new SimpleButton { Text = "إلغاء", Dock = DockStyle.Left, Width = 120 };

        protected EditFormBase(string title)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            _buttons.Controls.Add(btnSave);
            _buttons.Controls.Add(btnCancel);
            Controls.Add(_fields);
            Controls.Add(_buttons);
            btnCancel.Click += (s, e) => Close();
            btnSave.Click += async (s, e) =>
            {
                if (!await Save()) return;
                XtraMessageBox.Show("تم حفظ البيانات بنجاح");
                DialogResult = DialogResult.OK;
                Close();
            };
        }

        /// <summary>
        /// يتحقق من الحقول ويحفظ، ويعيد true عند النجاح
        /// </summary>
        protected abstract Task<bool> Save();

        protected T AddField<T>(string caption, T editor) where T : Control
        {
            _fields.Controls.Add(new LabelControl { Text = caption, Anchor = AnchorStyles.Right });
            editor.Dock = DockStyle.Fill;
            _fields.Controls.Add(editor);
            return editor;
        }

        /// <summary>
        /// حقل اختيار من قائمة سجلات تعرض الاسم وتحفظ المعرف
        /// </summary>
        protected LookUpEdit AddLookup(string caption, string nullText)
        {
            var lookup = AddField(caption, new LookUpEdit());
            lookup.Properties.DisplayMember = "name";
            lookup.Properties.ValueMember = "id";
            lookup.Properties.NullText = nullText;
            return lookup;
        }

        /// <summary>
        /// يعيد false ويعرض التنبيه إذا كان الحقل المطلوب فارغاً
        /// </summary>
        protected static bool Required(string value, string message)
        {
            if (!string.IsNullOrWhiteSpace(value)) return true;
            XtraMessageBox.Show(message, "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
