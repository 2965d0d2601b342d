// Stand-in for ComponentOne C1.Win.C1Ribbon (commercial, served by no registry): buttons, toggle buttons, menus, combo boxes,
// date pickers and the other ribbon items, each shown by a plain Windows Forms tool strip item or hosted control.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class RibbonButton : RibbonItem
    {
        public Keys ShortcutKeys { get; set; }
        public SupportedGroupSizing SupportedGroupSizing { get; set; }
    }

    public class RibbonToggleButton : RibbonButton
    {
        private bool pressed;

        public event EventHandler PressedChanged;

        public bool CanDepress { get; set; } = true;
        public string ToggleGroupName { get; set; } = "";

        public bool Pressed
        {
            get { return pressed; }
            set
            {
                if (pressed == value) return;
                pressed = value;
                if (pressed && !string.IsNullOrEmpty(ToggleGroupName) && ToggleGroupScope != null)
                {
                    foreach (var peer in ToggleGroupScope(this))
                        if (peer != this && peer.ToggleGroupName == ToggleGroupName) peer.Pressed = false;
                }
                UpdateViews();
                PressedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // set by the ribbon: gives the toggle buttons among which one of a group may be pressed
        internal Func<RibbonToggleButton, System.Collections.Generic.IEnumerable<RibbonToggleButton>> ToggleGroupScope;

        protected internal override void OnClick(EventArgs e)
        {
            if (!pressed) Pressed = true;
            else if (CanDepress) Pressed = false;
            base.OnClick(e);
        }

        protected override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            var b = v as ToolStripButton;
            if (b != null) b.Checked = pressed;
            var m = v as ToolStripMenuItem;
            if (m != null) m.Checked = pressed;
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        private bool hiddenMode;

        public bool HiddenMode { get { return hiddenMode; } set { hiddenMode = value; UpdateViews(); } }

        protected override ToolStripItem CreateToolView() { return new ToolStripSeparator(); }
        protected override ToolStripItem CreateMenuView() { return new ToolStripSeparator(); }

        protected override void ApplyTo(ToolStripItem v)
        {
            v.Visible = Visible;
            // a separator in hidden mode keeps its place but draws no line
            v.ForeColor = hiddenMode ? SystemColors.Control : SystemColors.ControlDark;
        }
    }

    public class RibbonLabel : RibbonItem
    {
        protected override ToolStripItem CreateToolView() { return new ToolStripLabel(); }
        protected override ToolStripItem CreateMenuView() { return new ToolStripLabel(); }
    }

    // An item that opens a list of items.
    public class RibbonDropDownBase : RibbonItem
    {
        private readonly RibbonItemCollectionBase items = new RibbonItemCollectionBase();
        private ToolStripDropDownItem current;

        public event EventHandler DropDown;

        public RibbonDropDownBase()
        {
            items.Changed += (s, e) => FillDropDowns();
        }

        public RibbonItemCollectionBase Items { get { return items; } }

        public bool DroppedDown
        {
            get { return current != null && current.DropDown.Visible; }
            set
            {
                if (current == null || current.Owner == null) return;
                if (value) current.ShowDropDown(); else current.HideDropDown();
            }
        }

        protected override ToolStripItem CreateToolView()
        {
            var d = CreateDropDownItem();
            d.DropDownOpening += (s, e) => DropDown?.Invoke(this, EventArgs.Empty);
            current = d;
            Fill(d);
            return d;
        }

        protected override ToolStripItem CreateMenuView()
        {
            var m = new ToolStripMenuItem();
            m.DropDownOpening += (s, e) => DropDown?.Invoke(this, EventArgs.Empty);
            Fill(m);
            return m;
        }

        protected virtual ToolStripDropDownItem CreateDropDownItem()
        {
            return new ToolStripDropDownButton();
        }

        private void FillDropDowns()
        {
            foreach (var v in Views.ToArray())
                if (v is ToolStripDropDownItem) Fill((ToolStripDropDownItem)v);
        }

        private void Fill(ToolStripDropDownItem d)
        {
            d.DropDownItems.Clear();
            foreach (RibbonItem i in items) d.DropDownItems.Add(i.CreateView(true));
        }
    }

    public class RibbonSplitButton : RibbonDropDownBase
    {
        protected override ToolStripDropDownItem CreateDropDownItem()
        {
            var s = new ToolStripSplitButton();
            s.ButtonClick += (o, e) => OnClick(EventArgs.Empty);
            return s;
        }
    }

    public class RibbonMenu : RibbonDropDownBase
    {
    }

    public class RibbonToolBar : RibbonItemContainer
    {
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
    }

    public class RibbonQat : RibbonItemContainer
    {
    }

    public class RibbonConfigToolBar : RibbonItemContainer
    {
    }

    public class RibbonApplicationMenu : RibbonItem
    {
        private readonly RibbonItemCollectionBase leftPaneItems = new RibbonItemCollectionBase();
        private readonly RibbonItemCollectionBase bottomPaneItems = new RibbonItemCollectionBase();

        public RibbonApplicationMenu()
        {
            leftPaneItems.Changed += (s, e) => OnLayoutChanged();
            bottomPaneItems.Changed += (s, e) => OnLayoutChanged();
        }

        public RibbonItemCollectionBase LeftPaneItems { get { return leftPaneItems; } }
        public RibbonItemCollectionBase BottomPaneItems { get { return bottomPaneItems; } }

        /// <summary>
        /// This stub shows the application menu as one plain drop-down list: the left pane items, a
        /// separator when both panes have items, then the bottom pane items. C1's application menu
        /// instead lays the left pane and the bottom pane out as separate areas.
        /// </summary>
        protected override ToolStripItem CreateToolView()
        {
            var d = new ToolStripDropDownButton();
            foreach (RibbonItem i in leftPaneItems) d.DropDownItems.Add(i.CreateView(true));
            if (bottomPaneItems.Count > 0 && leftPaneItems.Count > 0) d.DropDownItems.Add(new ToolStripSeparator());
            foreach (RibbonItem i in bottomPaneItems) d.DropDownItems.Add(i.CreateView(true));
            return d;
        }
    }

    // The text part of an editing item (combo box, text box, date picker).
    public class RibbonTextPart
    {
        private readonly Control editor;

        internal RibbonTextPart(Control editor) { this.editor = editor; }

        public int TextLength { get { return editor.Text.Length; } }

        public void SelectAll()
        {
            if (editor is TextBoxBase) ((TextBoxBase)editor).SelectAll();
            else if (editor is ComboBox) ((ComboBox)editor).SelectAll();
        }

        public bool Focus() { return editor.Focus(); }
    }

    // Base of the items that host an editing control beside an optional label.
    public class RibbonHostedItem : RibbonItem
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        private readonly System.Windows.Forms.Label label = new System.Windows.Forms.Label();
        private ToolStripControlHost host;
        internal readonly Control Editor;

        public event KeyEventHandler KeyDown;

        internal RibbonHostedItem(Control editor)
        {
            Editor = editor;
            panel.AutoSize = true;
            panel.WrapContents = false;
            panel.Margin = Padding.Empty;
            panel.BackColor = SystemColors.Control;
            label.AutoSize = true;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Visible = false;
            label.Anchor = AnchorStyles.Left;
            editor.Margin = new Padding(2, 1, 2, 1);
            editor.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            panel.Controls.Add(label);
            panel.Controls.Add(editor);
        }

        public string Label
        {
            get { return label.Text; }
            set { label.Text = value ?? ""; label.Visible = !string.IsNullOrEmpty(value); }
        }

        public int LabelWidth
        {
            get { return label.Width; }
            set { label.AutoSize = false; label.Width = value; label.Visible = value > 0 && label.Text.Length > 0; }
        }

        public int TextAreaWidth { get { return Editor.Width; } set { Editor.Width = value; } }

        public RibbonTextPart TextBox { get { return new RibbonTextPart(Editor); } }

        public override bool Enabled { get { return base.Enabled; } set { base.Enabled = value; Editor.Enabled = value; } }

        protected override ToolStripItem CreateToolView()
        {
            // one editing control per item: it keeps the value; the host moves to wherever the item is shown
            if (host == null) host = new ToolStripControlHost(panel) { AutoSize = true, Margin = Padding.Empty };
            return host;
        }

        protected override ToolStripItem CreateMenuView() { return CreateToolView(); }

        protected override void ApplyTo(ToolStripItem v)
        {
            v.ToolTipText = ToolTip;
            v.Enabled = Enabled;
            v.Visible = Visible;
            if (Font != null) panel.Font = Font;
        }
    }

    public class RibbonComboBox : RibbonHostedItem
    {
        private readonly RibbonItemCollectionBase items = new RibbonItemCollectionBase();
        private ComboBoxAutoCompleteMode autoCompleteMode;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler TextChanged;

        public RibbonComboBox() : base(new ComboBox { Width = 120, DropDownStyle = ComboBoxStyle.DropDown })
        {
            items.Changed += (s, e) => FillList();
            Combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Combo.TextChanged += (s, e) => TextChanged?.Invoke(this, EventArgs.Empty);
        }

        private ComboBox Combo { get { return (ComboBox)Editor; } }

        public RibbonItemCollectionBase Items { get { return items; } }

        public RibbonComboBoxStyle DropDownStyle
        {
            get { return Combo.DropDownStyle == ComboBoxStyle.DropDownList ? RibbonComboBoxStyle.DropDownList : RibbonComboBoxStyle.DropDown; }
            set { Combo.DropDownStyle = value == RibbonComboBoxStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public ComboBoxAutoCompleteMode AutoCompleteMode
        {
            get { return autoCompleteMode; }
            set
            {
                autoCompleteMode = value;
                Combo.AutoCompleteSource = value == ComboBoxAutoCompleteMode.None ? AutoCompleteSource.None : AutoCompleteSource.ListItems;
                Combo.AutoCompleteMode = value == ComboBoxAutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                    : value == ComboBoxAutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest
                    : value == ComboBoxAutoCompleteMode.AutoSuggest ? System.Windows.Forms.AutoCompleteMode.SuggestAppend
                    : System.Windows.Forms.AutoCompleteMode.None;
            }
        }

        public int MaxLength { get { return Combo.MaxLength; } set { Combo.MaxLength = value; } }

        public int SelectedIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }

        public RibbonItem SelectedItem
        {
            get { return Combo.SelectedItem as RibbonItem; }
            set { Combo.SelectedItem = value; }
        }

        public override string Text
        {
            get { return Combo.Text; }
            set
            {
                if (Combo.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    for (int i = 0; i < items.Count; i++)
                        if (items[i].Text == value) { Combo.SelectedIndex = i; return; }
                    return;
                }
                Combo.Text = value ?? "";
            }
        }

        private void FillList()
        {
            object sel = Combo.SelectedItem;
            string text = Combo.Text;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (RibbonItem i in items) Combo.Items.Add(i);
            Combo.EndUpdate();
            if (sel != null && items.Contains((RibbonItem)sel)) Combo.SelectedItem = sel;
            else if (Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = text;
        }
    }

    public class RibbonTextBox : RibbonHostedItem
    {
        public RibbonTextBox() : base(new System.Windows.Forms.TextBox { Width = 100 }) { }

        public override string Text { get { return Editor.Text; } set { Editor.Text = value ?? ""; } }
    }

    public class RibbonDatePicker : RibbonHostedItem
    {
        private bool hasValue = true;

        public event EventHandler ValueChanged;

        public RibbonDatePicker() : base(new DateTimePicker { Width = 100, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" })
        {
            Picker.ValueChanged += (s, e) =>
            {
                if (!hasValue) { hasValue = true; Picker.CustomFormat = "yyyy-MM-dd"; }
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        private DateTimePicker Picker { get { return (DateTimePicker)Editor; } }

        public DateTime Value
        {
            get { return Picker.Value; }
            set
            {
                hasValue = true;
                Picker.CustomFormat = "yyyy-MM-dd";
                if (value < Picker.MinDate) value = Picker.MinDate;
                Picker.Value = value;
            }
        }

        // empty while no date is chosen; set "" to clear the date
        public override string Text
        {
            get { return hasValue ? Picker.Value.ToString("yyyy-MM-dd") : ""; }
            set
            {
                DateTime d;
                if (string.IsNullOrEmpty(value))
                {
                    hasValue = false;
                    Picker.CustomFormat = " ";
                }
                else if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) || DateTime.TryParse(value, out d))
                {
                    Value = d;
                }
            }
        }
    }

    public class RibbonNumericBox : RibbonHostedItem
    {
        public event EventHandler ValueChanged;

        public RibbonNumericBox() : base(new NumericUpDown { Width = 60 })
        {
            Numeric.ValueChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private NumericUpDown Numeric { get { return (NumericUpDown)Editor; } }

        public int DecimalPlaces { get { return Numeric.DecimalPlaces; } set { Numeric.DecimalPlaces = value; } }
        public decimal Maximum { get { return Numeric.Maximum; } set { Numeric.Maximum = value; } }
        public decimal Minimum { get { return Numeric.Minimum; } set { Numeric.Minimum = value; } }
        public HorizontalAlignment TextAlign { get { return Numeric.TextAlign; } set { Numeric.TextAlign = value; } }

        public decimal Value
        {
            get { return Numeric.Value; }
            set { Numeric.Value = Math.Max(Numeric.Minimum, Math.Min(Numeric.Maximum, value)); }
        }
    }

    public class RibbonCheckBox : RibbonHostedItem
    {
        public event EventHandler CheckedChanged;

        public RibbonCheckBox() : base(new System.Windows.Forms.CheckBox { AutoSize = true })
        {
            Box.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, EventArgs.Empty);
            Box.Click += (s, e) => OnClick(EventArgs.Empty);
        }

        private System.Windows.Forms.CheckBox Box { get { return (System.Windows.Forms.CheckBox)Editor; } }

        public bool Checked { get { return Box.Checked; } set { Box.Checked = value; } }

        public override string Text { get { return Box.Text; } set { Box.Text = value ?? ""; } }

        protected override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            Box.Image = SmallImage;
            Box.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        }
    }

    public class RibbonProgressBar : RibbonItem
    {
        private readonly ToolStripProgressBar bar = new ToolStripProgressBar();

        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int Value { get { return bar.Value; } set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); } }
        public int Width { get { return bar.Width; } set { bar.AutoSize = false; bar.Width = value; } }

        protected override ToolStripItem CreateToolView() { return bar; }
        protected override ToolStripItem CreateMenuView() { return bar; }

        protected override void ApplyTo(ToolStripItem v)
        {
            v.ToolTipText = ToolTip;
            v.Visible = Visible;
            v.Enabled = Enabled;
        }
    }
}
