// A stand-in for DevExpress, written for this project: the editor settings ("repository items") and the
// editor helper types that the program calls. An editor's settings tell the editor when they change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only some of DevExpress's button kinds are defined here.
    /// </summary>
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, OK, Plus, Minus, Search, Close }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Simple3D }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 100) { }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ComboBoxItemCollection : Collection<object>
    {
        internal event Action Changed;
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private string _nullText = "";
        internal event Action Changed;
        protected void OnChanged() => Changed?.Invoke();

        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
        public string NullText { get => _nullText; set { _nullText = value; OnChanged(); } }
        public string Name { get; set; }
        /// <summary>
        /// In this stub only ReadOnly and NullText, and the subclass setters that call OnChanged,
        /// raise Changed; AutoHeight, Buttons, DisplayFormat, Mask and TextEditStyle change
        /// silently, unlike DevExpress, where changing such settings updates the editors that use
        /// them.
        /// </summary>
        public bool AutoHeight { get; set; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private bool _useSystemPasswordChar;
        public bool UseSystemPasswordChar { get => _useSystemPasswordChar; set { _useSystemPasswordChar = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += OnChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTextEdit CalendarTimeProperties { get; } = new RepositoryItemTextEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }

    /// <summary>A lookup's rows (DataSource), the member it shows and the member that is its value.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object _dataSource;
        private string _displayMember = "", _valueMember = "";

        public object DataSource { get => _dataSource; set { _dataSource = value; OnChanged(); } }
        public string DisplayMember { get => _displayMember; set { _displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => _valueMember; set { _valueMember = value ?? ""; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public bool ShowHeader { get; set; } = true;
        public int PopupWidth { get; set; }
        /// <summary>
        /// Does nothing in this stub, while DevExpress sizes the popup's columns to their contents.
        /// </summary>
        public void BestFit() { }

        internal List<object> Rows() => DataMember.Rows(_dataSource);
        internal object ValueOf(object row) => _valueMember == "" ? row : DataMember.Get(row, _valueMember);
        internal string TextOf(object row) => Convert.ToString(_displayMember == "" ? row : DataMember.Get(row, _displayMember));

        public string GetDisplayText(object value)
        {
            var row = Rows().FirstOrDefault(r => DataMember.Same(ValueOf(r), value));
            return row == null ? (value == null ? NullText : "") : TextOf(row);
        }
    }

    /// <summary>Reads rows and members of a data source (a list, a BindingList or a DataTable).</summary>
    internal static class DataMember
    {
        public static List<object> Rows(object dataSource) =>
            dataSource == null ? new List<object>() : ((IEnumerable)ListBindingHelper.GetList(dataSource)).Cast<object>().ToList();

        public static PropertyDescriptor Property(object row, string name) => TypeDescriptor.GetProperties(row).Find(name, true);

        public static object Get(object row, string name)
        {
            var value = row == null ? null : Property(row, name)?.GetValue(row);
            return value == DBNull.Value ? null : value;
        }

        public static bool Same(object a, object b) => Equals(a, b) || (a != null && b != null && a.ToString() == b.ToString());

        /// <summary>Converts what an editor holds into the type of the member it is written to.</summary>
        public static object To(Type type, object value)
        {
            var under = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || (value is string s0 && s0 == "" && under != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (under.IsInstanceOfType(value)) return value;
            if (value is string s) return TypeDescriptor.GetConverter(under).ConvertFromString(s);
            return Convert.ChangeType(value, under);
        }
    }
}
