// Stand-in for DevExpress.Utils, DevExpress.Utils.Drawing, DevExpress.LookAndFeel and DevExpress.Data (commercial
// DevExpress WinForms suite, not served by any registry here): the style-only types the Designers set, which hold
// their values and draw nothing; FormatInfo, which gives the text an editor shows its value as; the grid's enums.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>
    /// How an editor shows a value: FormatString ("N2", or "{0:N2}") applied to a number (Numeric) or a date
    /// (DateTime); without a FormatString the value shows as it is.
    /// </summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        /// <summary>The format as a cell style takes it: "{0:N2}" gives "N2".</summary>
        internal string NetFormatString
        {
            get
            {
                string format = FormatString ?? "";
                return format.StartsWith("{0:") && format.EndsWith("}") ? format.Substring(3, format.Length - 4) : format;
            }
        }

        /// <summary>The text the value shows as.</summary>
        internal string GetDisplayText(object value)
        {
            if (string.IsNullOrEmpty(FormatString) || value == null || value == DBNull.Value || FormatType == FormatType.None) return Convert.ToString(value);
            decimal number;
            DateTime date;
            if (FormatType == FormatType.Numeric && value is string && decimal.TryParse((string)value, out number)) value = number;
            if (FormatType == FormatType.DateTime && value is string && DateTime.TryParse((string)value, out date)) value = date;
            IFormattable formattable = value as IFormattable;
            return formattable == null ? Convert.ToString(value) : formattable.ToString(NetFormatString, null);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>The type of a grid column's values (Bound: the type of its field).</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Named by no form: here only so that the namespace the forms import exists.</summary>
    public enum ObjectState { Normal }
}
