// A stand-in for DevExpress, written for this project: the DevExpress.Utils, DevExpress.Data and
// DevExpress.LookAndFeel types that the program calls, over plain .NET types.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || !(value is IFormattable f)) return value.ToString();
            return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours and font of a control; a change is applied to the control that owns it.</summary>
    public class AppearanceObject
    {
        private Color _back, _fore;
        private Font _font;
        internal event Action Changed;

        public Color BackColor { get => _back; set { _back = value; Changed?.Invoke(); } }
        public Color ForeColor { get => _fore; set { _fore = value; Changed?.Invoke(); } }
        public Font Font { get => _font; set { _font = value; Changed?.Invoke(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal void Attach(Control control)
        {
            Changed += () =>
            {
                // The Use flags in Options are neither set nor read here: a colour or font is
                // applied whenever it is set, while DevExpress sets UseBackColor and the others on
                // assignment; TextOptions is never applied.
                if (!_back.IsEmpty) control.BackColor = _back;
                if (!_fore.IsEmpty) control.ForeColor = _fore;
                if (_font != null) control.Font = _font;
            };
        }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
