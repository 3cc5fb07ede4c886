// A stand-in for DevExpress, written for this project: the DevExpress.XtraEditors controls that the
// program calls, each over the Windows Forms control that does that work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;
        private BorderStyles _borderStyle;

        public LabelControl() { AutoSize = true; Appearance.Attach(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set { _autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set { _borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
    }

    public class SimpleButtonImageOptions
    {
        public DxImageUri ImageUri { get; } = new DxImageUri();
    }

    public class DxImageUri
    {
        public string Uri { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Attach(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public object StyleController { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { Appearance.Attach(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        private string _caption = "";
        private bool _showCaption = true;
        public bool ShowCaption { get => _showCaption; set { _showCaption = value; base.Text = value ? _caption : ""; } }
        public override string Text { get => _caption; set { _caption = value ?? ""; base.Text = _showCaption ? _caption : ""; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties.Changed += () => { base.ReadOnly = Properties.ReadOnly; UseSystemPasswordChar = Properties.UseSystemPasswordChar; };
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        public new bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; }
    }

    /// <summary>A ComboBox over Properties.DataSource: shows the DisplayMember, holds the ValueMember as EditValue.</summary>
    public class LookUpEdit : ComboBox
    {
        private object _value;
        private readonly List<object> _values = new List<object>();
        private bool _filling;

        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        internal LookUpEdit(RepositoryItemLookUpEdit properties)
        {
            Properties = properties;
            Properties.Changed += Fill;
            Fill();
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => _value;
            set
            {
                if (DataMember.Same(_value, value) && (_value == null) == (value == null)) return;
                _value = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Fill()
        {
            if (IsDisposed) return;
            _filling = true;
            Items.Clear();
            _values.Clear();
            foreach (var row in Properties.Rows())
            {
                _values.Add(Properties.ValueOf(row));
                Items.Add(Properties.TextOf(row));
            }
            Enabled = !Properties.ReadOnly;
            _filling = false;
            ShowValue();
        }

        private void ShowValue()
        {
            _filling = true;
            int index = _values.FindIndex(v => DataMember.Same(v, _value));
            SelectedIndex = index;
            if (index < 0) Text = _value == null ? Properties.NullText : "";
            _filling = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_filling && SelectedIndex >= 0) EditValue = _values[SelectedIndex];
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += () =>
            {
                var selected = SelectedItem;
                Items.Clear();
                foreach (var item in Properties.Items) Items.Add(item);
                SelectedItem = selected;
                Enabled = !Properties.ReadOnly;
            };
            SelectedIndexChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        /// <summary>
        /// A value not among Items clears the selection here, and the list takes no typing;
        /// DevExpress ComboBoxEdit keeps and shows such a value.
        /// </summary>
        public object EditValue { get => SelectedItem; set => SelectedIndex = Items.IndexOf(value); }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
    }

    public class DateEdit : DateTimePicker
    {
        private bool _empty = true;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            Properties.Changed += () => Enabled = !Properties.ReadOnly;
            ValueChanged += (s, e) => { _empty = false; EditValueChanged?.Invoke(this, e); };
        }
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public System.DateTime DateTime { get => Value; set { Value = value; _empty = false; } }
        /// <summary>
        /// A null EditValue leaves the picker showing its last date, unlike DevExpress DateEdit,
        /// which shows an empty box.
        /// </summary>
        public object EditValue { get => _empty ? null : (object)Value; set { if (value == null) _empty = true; else DateTime = Convert.ToDateTime(value); } }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            // Caps the value at plus or minus 10^12 and always shows two decimals, and
            // NumericUpDown throws on a value set outside that range; DevExpress SpinEdit sets no
            // limit while its MinValue and MaxValue are both 0.
            Maximum = 1000000000000m;
            Minimum = -1000000000000m;
            DecimalPlaces = 2;
            Properties.Changed += () => base.ReadOnly = Properties.ReadOnly;
            ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public new bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public object EditValue { get => Value; set => Value = Convert.ToDecimal(value); }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
    }
}
