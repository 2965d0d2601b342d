// Stand-in for ComponentOne C1.Win.C1InputPanel (commercial, served by no registry): labels, text boxes, buttons, combo boxes,
// numeric boxes, date pickers, check and radio buttons and the other input panel items, each on a plain Windows Forms control.
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
    public class InputLabel : InputComponent
    {
        private bool wordWrap;

        // a label stays on the line of the item after it (Break None), where the other items end their line
        public InputLabel() : base(new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, UseMnemonic = false, BackColor = Color.Transparent }) { Break = BreakType.None; }

        private Label Lbl { get { return (Label)View; } }

        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; Relayout(); } }

        /// <summary>
        /// Hide has no value of its own here: setting Hide turns UseMnemonic on, so it reads back
        /// as Show. System.Drawing's HotkeyPrefix.Hide, by contrast, handles the prefix without
        /// drawing the underline.
        /// </summary>
        public System.Drawing.Text.HotkeyPrefix HotkeyPrefix
        {
            get { return Lbl.UseMnemonic ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.None; }
            set { Lbl.UseMnemonic = value != System.Drawing.Text.HotkeyPrefix.None; }
        }

        internal override Size DefaultSize
        {
            get
            {
                Size s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Lbl.Font);
                return new Size(s.Width + 4, Math.Max(s.Height + 4, 21));
            }
        }

        internal override void ApplyAlign() { Lbl.TextAlign = ToContent(HorizontalAlign, VerticalAlign); }
    }

    public class InputTextBox : InputComponent
    {
        private string committed = "";

        public event EventHandler ChangeCommitted;

        public InputTextBox() : base(new System.Windows.Forms.TextBox())
        {
            TextBox.Enter += (s, e) => committed = TextBox.Text;
            TextBox.Leave += (s, e) => Commit();
            TextBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && !TextBox.Multiline) Commit(); };
        }

        public System.Windows.Forms.TextBox TextBox { get { return (System.Windows.Forms.TextBox)View; } }
        public int MaxLength { get { return TextBox.MaxLength; } set { TextBox.MaxLength = value; } }
        public bool ReadOnly { get { return TextBox.ReadOnly; } set { TextBox.ReadOnly = value; } }
        public bool Multiline { get { return TextBox.Multiline; } set { TextBox.Multiline = value; if (value) TextBox.ScrollBars = ScrollBars.Vertical; Relayout(); } }
        public bool WordWrap { get { return TextBox.WordWrap; } set { TextBox.WordWrap = value; } }
        public HorizontalAlignment TextAlign { get { return TextBox.TextAlign; } set { TextBox.TextAlign = value; } }

        internal override Size DefaultSize { get { return new Size(100, TextBox.Multiline ? 60 : TextBox.PreferredHeight); } }

        private void Commit()
        {
            if (TextBox.Text == committed) return;
            committed = TextBox.Text;
            ChangeCommitted?.Invoke(this, EventArgs.Empty);
        }
    }

    public class InputMaskedTextBox : InputComponent
    {
        public InputMaskedTextBox() : base(new MaskedTextBox()) { }

        public string Mask { get { return ((MaskedTextBox)View).Mask; } set { ((MaskedTextBox)View).Mask = value; } }

        internal override Size DefaultSize { get { return new Size(100, ((MaskedTextBox)View).PreferredHeight); } }
    }

    public class InputButton : InputComponent
    {
        public event EventHandler Click;

        public InputButton() : base(new Button { UseVisualStyleBackColor = true, TextImageRelation = TextImageRelation.ImageBeforeText })
        {
            View.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
        }

        public Image Image { get { return ((Button)View).Image; } set { ((Button)View).Image = value; Relayout(); } }

        // the image stands before the text (the only alignment the tree sets)
        public InputImageAlignment ImageAlign { get; set; }

        internal override Size DefaultSize
        {
            get
            {
                // as wide as its text and image (Mono's Button gives its own size as the preferred one)
                Size s = TextRenderer.MeasureText(View.Text.Length == 0 ? " " : View.Text, View.Font);
                if (Image != null) s = new Size(s.Width + Image.Width + 4, Math.Max(s.Height, Image.Height));
                return new Size(Math.Max(s.Width + 16, 40), Math.Max(s.Height + 8, 23));
            }
        }
    }

    // An entry of an InputComboBox.
    public class InputOption : InputComponent
    {
        private string text = "";
        internal InputComboBox Combo;

        public InputOption() { }

        public InputOption(string text) { this.text = text ?? ""; }

        public override string Text
        {
            get { return text; }
            set { text = value ?? ""; if (Combo != null) Combo.RefreshOptions(); }
        }
    }

    public class InputComboBox : InputComponent
    {
        private readonly InputComponentCollection items = new InputComponentCollection();
        private bool readOnly;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler ChangeCommitted;
        public event EventHandler TextChanged;

        public InputComboBox() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown })
        {
            items.Added += i => { if (i is InputOption) ((InputOption)i).Combo = this; RefreshOptions(); };
            items.Removed += i => { if (i is InputOption && ((InputOption)i).Combo == this) ((InputOption)i).Combo = null; RefreshOptions(); };
            // a choice changes the shown text, so it raises TextChanged first (Mono's list-style box does not)
            Box.SelectedIndexChanged += (s, e) => { if (Box.SelectedIndex >= 0) RaiseTextChanged(); else raisedText = Box.Text; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); };
            Box.SelectionChangeCommitted += (s, e) => ChangeCommitted?.Invoke(this, EventArgs.Empty);
            Box.TextChanged += (s, e) => RaiseTextChanged();
        }

        private string raisedText;

        private void RaiseTextChanged()
        {
            if (Box.Text == raisedText) return;
            raisedText = Box.Text;
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        private ComboBox Box { get { return (ComboBox)View; } }

        public InputComponentCollection Items { get { return items; } }

        public object DataSource { get { return Box.DataSource; } set { Box.DataSource = value; } }
        public string DisplayMember { get { return Box.DisplayMember; } set { Box.DisplayMember = value; } }
        public string ValueMember { get { return Box.ValueMember; } set { Box.ValueMember = value; } }
        public int MaxDropDownItems { get { return Box.MaxDropDownItems; } set { Box.MaxDropDownItems = Math.Max(1, value); } }

        public InputComboBoxStyle DropDownStyle
        {
            get { return Box.DropDownStyle == ComboBoxStyle.DropDownList ? InputComboBoxStyle.DropDownList : InputComboBoxStyle.DropDown; }
            set { Box.DropDownStyle = value == InputComboBoxStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        // a read-only combo box shows its value but takes no choice
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Box.Enabled = Enabled && !value; }
        }

        public int SelectedIndex { get { return Box.SelectedIndex; } set { Box.SelectedIndex = value; } }

        public InputOption SelectedOption
        {
            get { return Box.DataSource == null ? Box.SelectedItem as InputOption : null; }
            set { Box.SelectedIndex = value == null ? -1 : items.IndexOf(value); }
        }

        // the value member of the chosen row when bound; otherwise the chosen option's Tag, or its text
        public object SelectedValue
        {
            get
            {
                if (Box.DataSource != null) return Box.SelectedValue;
                var o = SelectedOption;
                return o == null ? null : o.Tag ?? o.Text;
            }
            set
            {
                if (Box.DataSource != null)
                {
                    Box.SelectedValue = value;
                    return;
                }
                string s = Convert.ToString(value);
                for (int i = 0; i < items.Count; i++)
                    if (Equals(items[i].Tag, value) || Convert.ToString(items[i].Tag) == s && items[i].Tag != null)
                    {
                        Box.SelectedIndex = i;
                        return;
                    }
                for (int i = 0; i < items.Count; i++)
                    if (items[i].Text == s) { Box.SelectedIndex = i; return; }
                Box.SelectedIndex = -1;
            }
        }

        public override object BoundValue { get { return SelectedValue; } }

        public override string Text
        {
            get { return Box.Text; }
            set
            {
                if (Box.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    int i = Box.FindStringExact(value ?? "");
                    Box.SelectedIndex = i;
                }
                else Box.Text = value ?? "";
            }
        }

        internal override Size DefaultSize { get { return new Size(120, Box.PreferredHeight); } }

        internal void RefreshOptions()
        {
            if (Box.DataSource != null) return;
            int sel = Box.SelectedIndex;
            string text = Box.Text;
            Box.BeginUpdate();
            Box.Items.Clear();
            foreach (var i in items) Box.Items.Add(i);
            Box.EndUpdate();
            if (sel >= 0 && sel < Box.Items.Count) Box.SelectedIndex = sel;
            else if (Box.DropDownStyle != ComboBoxStyle.DropDownList) Box.Text = text;
        }
    }

    public class InputNumericBox : InputComponent
    {
        private string format = "";

        public event EventHandler ValueChanged;

        public InputNumericBox() : base(new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, TextAlign = HorizontalAlignment.Right })
        {
            Numeric.ValueChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
            // the edit part first, so Mono docks the spin buttons before filling the rest with it (else it runs under them)
            Numeric.Controls[1].BringToFront();
        }

        private NumericUpDown Numeric { get { return (NumericUpDown)View; } }

        public decimal Minimum { get { return Numeric.Minimum; } set { Numeric.Minimum = value; } }
        public decimal Maximum { get { return Numeric.Maximum; } set { Numeric.Maximum = value; } }
        public decimal Increment { get { return Numeric.Increment; } set { Numeric.Increment = value; } }
        public int DecimalPlaces { get { return Numeric.DecimalPlaces; } set { Numeric.DecimalPlaces = value; } }
        public HorizontalAlignment TextAlign { get { return Numeric.TextAlign; } set { Numeric.TextAlign = value; } }
        public bool ReadOnly { get { return Numeric.ReadOnly; } set { Numeric.ReadOnly = value; Numeric.InterceptArrowKeys = !value; } }
        public string CurrencySymbol { get; set; }
        public string OutOfRangeErrorText { get; set; }

        // a .NET number format such as "N0" or "N2": its precision gives the decimal places, "N" shows thousands separators
        public string Format
        {
            get { return format; }
            set
            {
                format = value ?? "";
                int places;
                if (format.Length > 1 && int.TryParse(format.Substring(1), out places)) Numeric.DecimalPlaces = places;
                Numeric.ThousandsSeparator = format.StartsWith("N", StringComparison.OrdinalIgnoreCase) || format.StartsWith("C", StringComparison.OrdinalIgnoreCase);
            }
        }

        public decimal Value
        {
            get { return Numeric.Value; }
            set { Numeric.Value = Math.Max(Numeric.Minimum, Math.Min(Numeric.Maximum, value)); }
        }

        public override object BoundValue { get { return Value; } }

        public override string Text
        {
            get { return Numeric.Value.ToString(format.Length > 0 ? format : "G", CultureInfo.CurrentCulture); }
            set
            {
                decimal d;
                if (decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) Value = d;
                else if (string.IsNullOrEmpty(value)) Value = Math.Max(Numeric.Minimum, Math.Min(Numeric.Maximum, 0));
            }
        }

        internal override Size DefaultSize { get { return new Size(80, Numeric.PreferredHeight); } }
    }

    // A heading that takes its own line, with a rule under its text.
    public class InputGroupHeader : InputComponent
    {
        public InputGroupHeader() : base(new RuledLabel { Font = new Font(Control.DefaultFont, FontStyle.Bold) }) { }

        internal override bool FullRow { get { return true; } }

        internal override Size DefaultSize
        {
            get
            {
                Size s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, View.Font);
                return new Size(s.Width, s.Height + 4);
            }
        }
    }

    // A line between items: across when wider than high, else upright.
    public class InputSeparator : InputComponent
    {
        public InputSeparator() : base(new RuledLabel()) { }

        internal override bool FullRow { get { return Width == 0 && ElementHeight == 0; } }

        internal override Size DefaultSize { get { return ElementHeight > 0 ? new Size(6, ElementHeight) : new Size(6, 8); } }
    }

    internal class RuledLabel : Label
    {
        public RuledLabel()
        {
            AutoSize = false;
            BackColor = Color.Transparent;
            TextAlign = ContentAlignment.TopLeft;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                if (Width >= Height) e.Graphics.DrawLine(pen, 0, Height - 2, Width, Height - 2);
                else e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
            }
        }
    }

    public class InputRadioButton : InputComponent
    {
        private string groupName = "";

        public event EventHandler CheckedChanged;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler Click;

        public InputRadioButton() : base(new RadioButton { AutoCheck = false, AutoSize = true })
        {
            Radio.Click += (s, e) =>
            {
                Checked = true;
                Click?.Invoke(this, EventArgs.Empty);
            };
            Radio.CheckedChanged += (s, e) =>
            {
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        private RadioButton Radio { get { return (RadioButton)View; } }

        public string GroupName { get { return groupName; } set { groupName = value ?? ""; } }
        public bool TabStop { get { return Radio.TabStop; } set { Radio.TabStop = value; } }

        // checking one radio button releases the others of its group in the same panel
        public bool Checked
        {
            get { return Radio.Checked; }
            set
            {
                if (value && Owner != null)
                    foreach (var i in Owner.Items)
                    {
                        var r = i as InputRadioButton;
                        if (r != null && r != this && r.groupName == groupName) r.Radio.Checked = false;
                    }
                Radio.Checked = value;
            }
        }

        public override object BoundValue { get { return Checked; } }
    }

    public class InputCheckBox : InputComponent
    {
        public event EventHandler CheckedChanged;

        public InputCheckBox() : base(new CheckBox { AutoSize = true })
        {
            Box.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        private CheckBox Box { get { return (CheckBox)View; } }

        public bool Checked { get { return Box.Checked; } set { Box.Checked = value; } }
        public CheckState CheckState { get { return Box.CheckState; } set { Box.CheckState = value; } }

        public override object BoundValue { get { return Checked; } }
    }

    public class InputDatePicker : InputComponent
    {
        private DateTime value = DateTime.Today;
        private string format = "yyyy-MM-dd";
        private bool setting;

        public event EventHandler ValueChanged;

        public InputDatePicker() : this(DateTimePickerFormat.Custom) { }

        internal InputDatePicker(DateTimePickerFormat kind) : base(new DateTimePicker { Format = kind, CustomFormat = "yyyy-MM-dd" })
        {
            Picker.ValueChanged += (s, e) =>
            {
                if (setting) return;
                value = Picker.Value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        private DateTimePicker Picker { get { return (DateTimePicker)View; } }

        // a custom date format such as "yyyy-MM"
        public string Format
        {
            get { return format; }
            set { format = string.IsNullOrEmpty(value) ? "yyyy-MM-dd" : value; Picker.CustomFormat = format; }
        }

        // any date is kept; the picker shows it when it lies within the dates it can show
        public DateTime Value
        {
            get { return value; }
            set
            {
                bool changed = this.value != value;
                this.value = value;
                setting = true;
                Picker.Value = value < Picker.MinDate ? Picker.MinDate : value > Picker.MaxDate ? Picker.MaxDate : value;
                setting = false;
                if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override object BoundValue { get { return Value; } }

        public override string Text
        {
            get { return value.ToString(format, CultureInfo.InvariantCulture); }
            set
            {
                DateTime d;
                if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out d)) Value = d;
            }
        }

        internal override Size DefaultSize { get { return new Size(110, Picker.PreferredHeight); } }
    }

    public class InputTimePicker : InputDatePicker
    {
        public InputTimePicker() : base(DateTimePickerFormat.Time) { Format = "HH:mm"; }
    }

    // A label showing simple HTML: tags are dropped, <br> and block ends start new lines, links can be clicked.
    public class InputHtmlLabel : InputComponent
    {
        private string html = "";

        public event LinkClickedEventHandler LinkClicked;

        public InputHtmlLabel() : base(new LinkLabel { AutoSize = false, BackColor = Color.Transparent })
        {
            ((LinkLabel)View).LinkClicked += (s, e) => LinkClicked?.Invoke(this, new LinkClickedEventArgs(Convert.ToString(e.Link.LinkData)));
            Text = "";
            Break = BreakType.None;
        }

        public override string Text
        {
            get { return html; }
            set
            {
                html = value ?? "";
                var label = (LinkLabel)View;
                var sb = new StringBuilder();
                label.Links.Clear();
                var links = new System.Collections.Generic.List<LinkLabel.Link>();
                // Only text, line breaks and links survive here, because Plain strips formatting
                // tags such as bold or font. ComponentOne's HTML label renders that formatting
                // instead.
                string rest = Regex.Replace(html, @"<\s*(br|/p|/div|/li|/tr)\b[^>]*>", "\u0001", RegexOptions.IgnoreCase);
                rest = Regex.Replace(rest, @"\s*[\r\n]+\s*", " ").Replace("\u0001", "\n");
                int pos = 0;
                foreach (Match m in Regex.Matches(rest, @"<a\b[^>]*href\s*=\s*['""]?([^'"" >]*)['""]?[^>]*>(.*?)</a\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                {
                    sb.Append(Plain(rest.Substring(pos, m.Index - pos)));
                    string t = Plain(m.Groups[2].Value);
                    links.Add(new LinkLabel.Link(sb.Length, t.Length, m.Groups[1].Value));
                    sb.Append(t);
                    pos = m.Index + m.Length;
                }
                sb.Append(Plain(rest.Substring(pos)));
                label.Text = sb.ToString().Trim('\n', ' ');
                // (never empty: Mono's LinkLabel throws on a mouse move over a label without text)
                if (label.Text.Length == 0) label.Text = " ";
                label.Links.Clear();
                foreach (var l in links) if (l.Start + l.Length <= label.Text.Length) label.Links.Add(l);
                Relayout();
            }
        }

        private static string Plain(string s)
        {
            return System.Net.WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
        }

        internal override Size DefaultSize
        {
            get
            {
                Size s = TextRenderer.MeasureText(View.Text.Length == 0 ? " " : View.Text, View.Font);
                return new Size(s.Width + 4, s.Height + 4);
            }
        }
    }

    // Shows any Windows Forms control among the panel's items.
    public class InputControlHost : InputComponent
    {
        public InputControlHost(Control control) : base(control) { }

        public Control Control { get { return View; } }

        internal override Size DefaultSize { get { return View.Size; } }
    }

    public class InputProgressBar : InputComponent
    {
        public InputProgressBar() : base(new ProgressBar()) { }

        private ProgressBar Bar { get { return (ProgressBar)View; } }

        public int Minimum { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
        public int Maximum { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
        public int Step { get { return Bar.Step; } set { Bar.Step = value; } }
        public int Value { get { return Bar.Value; } set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, value)); } }
        internal override Size DefaultSize { get { return new Size(100, ElementHeight > 0 ? ElementHeight : 20); } }
    }

    public class InputImage : InputComponent
    {
        public InputImage() : base(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }) { }

        public Image Image { get { return ((PictureBox)View).Image; } set { ((PictureBox)View).Image = value; Relayout(); } }

        internal override Size DefaultSize { get { return Image == null ? new Size(32, 32) : Image.Size; } }
    }
}
