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
        // الحقل يساراً وعنوانه يميناً بترتيب ثابت، ليكون العنوان على اليمين أينما عُرضت الشاشة
        private readonly TableLayoutPanel _fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(10), RightToLeft = RightToLeft.No };
        private readonly PanelControl _buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 50 };
        protected SimpleButton btnSave = new SimpleButton { Text = "حفظ", Dock = DockStyle.Right, Width = 120 };
        protected SimpleButton btnCancel = new SimpleButton { Text = "إلغاء", Dock = DockStyle.Left, Width = 120 };
        protected string SavedMessage = "تم حفظ البيانات بنجاح";

        protected EditFormBase(string title)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            // Column 0 takes the remaining width for editors and column 1 is a fixed 150 for
            // captions. AddField fills each row in that order.
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            _buttons.Controls.Add(btnSave);
            _buttons.Controls.Add(btnCancel);
            Controls.Add(_fields);
            // Adding the Fill panel before the Bottom panel lets the button strip take its height
            // first, so the fields fill only the space above it.
            Controls.Add(_buttons);
            btnCancel.Click += (s, e) => Close();
            btnSave.Click += async (s, e) =>
            {
                // Disabled while awaiting so repeated clicks cannot start a second save. It is
                // re-enabled before the result is checked, so a failed save can be retried.
                btnSave.Enabled = false;
                bool saved = await Save();
                btnSave.Enabled = true;
                if (!saved) return;
                if (SavedMessage != null) XtraMessageBox.Show(SavedMessage);
                // Callers such as OpenDialog reload only on OK.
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
            // Every field gets its own auto-sized row, holding the editor then its caption.
            _fields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            editor.Dock = DockStyle.Fill;
            editor.RightToLeft = RightToLeft.Yes;
            _fields.Controls.Add(editor);
            _fields.Controls.Add(new LabelControl { Text = caption, Anchor = AnchorStyles.Top | AnchorStyles.Right, RightToLeft = RightToLeft.Yes });
            return editor;
        }

        /// <summary>
        /// حقل اختيار من قائمة سجلات تعرض الاسم وتحفظ المعرف
        /// </summary>
        protected LookUpEdit AddLookup(string caption, string nullText)
        {
            var lookup = AddField(caption, new LookUpEdit());
            // Records bound to the lookup must expose "name" and "id" members.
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
            // A value made only of whitespace counts as empty.
            if (!string.IsNullOrWhiteSpace(value)) return true;
            XtraMessageBox.Show(message, "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
