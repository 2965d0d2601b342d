// Stand-in for ComponentOne C1.Win.C1Input (not served by any registry): C1TextBox and C1DateEdit, Windows Forms
// text boxes that keep a typed Value beside their Text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum FormatTypeEnum { DefaultFormat, CustomFormat }

    [Flags]
    public enum FormatInfoInheritFlags { }

    /// <summary>How a value is shown or edited: a format kind and, for CustomFormat, the format string.</summary>
    public class FormatInfo
    {
        public FormatTypeEnum FormatType { get; set; }
        public string CustomFormat { get; set; }
        public FormatInfoInheritFlags Inherit { get; set; }
    }

    /// <summary>A text box holding a Value; the Text follows the Value, and typed text becomes the Value unless TextDetached.</summary>
    public class C1TextBox : TextBox, ISupportInitialize
    {
        object _value;
        Color _borderColor = SystemColors.WindowFrame;
        bool _settingText;

        public event EventHandler BorderColorChanged;

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                if (_borderColor == value) return;
                _borderColor = value;
                Invalidate();
                if (BorderColorChanged != null) BorderColorChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>When true, typing changes only the Text; the Value is taken from it by UpdateValueWithCurrentText.</summary>
        public bool TextDetached { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _settingText = true;
                try { Text = FormatValue(value); }
                finally { _settingText = false; }
            }
        }

        /// <summary>Makes the current Text the Value.</summary>
        public void UpdateValueWithCurrentText()
        {
            _value = ParseText(Text);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_settingText && !TextDetached) _value = ParseText(Text);
            base.OnTextChanged(e);
        }

        internal virtual string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            var f = DisplayFormat;
            if (f.FormatType == FormatTypeEnum.CustomFormat && !string.IsNullOrEmpty(f.CustomFormat) && value is IFormattable)
                return ((IFormattable)value).ToString(f.CustomFormat, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal virtual object ParseText(string text)
        {
            return text;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Settings of the drop-down calendar of a C1DateEdit.</summary>
    public class DropDownCalendar
    {
        public int DayNameLength { get; set; }
    }

    /// <summary>A date box: the Text shows the date in CustomFormat; a date typed in becomes the Value (empty text, no value).</summary>
    public class C1DateEdit : C1TextBox
    {
        string _customFormat;

        public bool AutoOpen { get; set; }
        public DropDownCalendar Calendar { get; } = new DropDownCalendar();
        public Padding ImagePadding { get; set; }

        public string CustomFormat
        {
            get { return _customFormat; }
            set { _customFormat = value; if (Value != null) Value = Value; }
        }

        internal override string FormatValue(object value)
        {
            if (value is DateTime)
            {
                var f = DisplayFormat.FormatType == FormatTypeEnum.CustomFormat && !string.IsNullOrEmpty(DisplayFormat.CustomFormat)
                    ? DisplayFormat.CustomFormat : _customFormat;
                return string.IsNullOrEmpty(f) ? ((DateTime)value).ToString(CultureInfo.CurrentCulture) : ((DateTime)value).ToString(f, CultureInfo.CurrentCulture);
            }
            return base.FormatValue(value);
        }

        internal override object ParseText(string text)
        {
            DateTime d;
            if (!string.IsNullOrEmpty(_customFormat) && DateTime.TryParseExact(text, _customFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }
    }
}
