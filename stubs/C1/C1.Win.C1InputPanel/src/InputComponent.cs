// Stand-in for ComponentOne C1.Win.C1InputPanel (commercial, served by no registry): the base of the input panel's items
// and their collection. Each item owns one plain Windows Forms control that shows it and keeps its value.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
    public class InputComponent : Component
    {
        private string name = "";
        private BreakType breakType = BreakType.Row;
        private Visibility visibility = Visibility.Visible;
        private int width;
        private int height;
        private Padding padding = new Padding(2);
        private InputContentAlignment horizontalAlign = InputContentAlignment.Near;
        private InputContentAlignment verticalAlign = InputContentAlignment.Center;
        private string toolTipText = "";
        private bool enabled = true;
        private int elementHeight;
        private int elementWidth;

        // the control showing this item (null for items that are not shown by themselves, such as combo box options)
        internal readonly Control View;
        internal C1InputPanel Owner;

        public event EventHandler VisibleChanged;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseUp;

        public InputComponent() : this(null) { }

        internal InputComponent(Control view)
        {
            View = view;
            if (view != null)
            {
                view.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
                view.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
                view.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
                view.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            }
        }

        public C1InputPanel InputPanel { get { return Owner; } }
        public string Name { get { return name; } set { name = value ?? ""; if (View != null) View.Name = name; } }
        public object Tag { get; set; }
        public string ErrorText { get; set; }

        public virtual string Text
        {
            get { return View == null ? "" : View.Text; }
            set { if (View != null) View.Text = value ?? ""; Relayout(); }
        }

        // the value the item stands for: its text unless the item holds another kind of value
        public virtual object BoundValue { get { return Text; } }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (View != null) View.Enabled = value; }
        }

        public Visibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                visibility = value;
                Relayout();
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public BreakType Break { get { return breakType; } set { breakType = value; Relayout(); } }

        // height of the item's own box inside its place (0: the item's usual height)
        public int ElementHeight { get { return elementHeight; } set { elementHeight = value; Relayout(); } }
        // width of the item's own box (0: Width, or the item's usual width)
        public int ElementWidth { get { return elementWidth; } set { elementWidth = value; Relayout(); } }
        public int Width { get { return width; } set { width = value; Relayout(); } }
        public int Height { get { return height; } set { height = value; Relayout(); } }
        public Padding Padding { get { return padding; } set { padding = value; Relayout(); } }
        public InputContentAlignment HorizontalAlign { get { return horizontalAlign; } set { horizontalAlign = value; ApplyAlign(); Relayout(); } }
        public InputContentAlignment VerticalAlign { get { return verticalAlign; } set { verticalAlign = value; ApplyAlign(); Relayout(); } }

        public Font Font
        {
            get { return View == null ? null : View.Font; }
            set { if (View != null) View.Font = value; Relayout(); }
        }

        public Color ForeColor
        {
            get { return View == null ? Color.Empty : View.ForeColor; }
            set { if (View != null) View.ForeColor = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value ?? ""; if (Owner != null) Owner.SetToolTip(this); }
        }

        public bool Focused { get { return View != null && View.ContainsFocus; } }

        public bool Focus() { return View != null && View.Focus(); }

        public override string ToString() { return Text; }

        // the size the item takes when Width or Height is not set
        internal virtual Size DefaultSize
        {
            get { return View == null ? Size.Empty : View.GetPreferredSize(new Size(400, 0)); }
        }

        // items that always take a line of their own across the panel
        internal virtual bool FullRow { get { return false; } }

        internal virtual void ApplyAlign() { }

        protected void Relayout()
        {
            if (Owner != null) Owner.PerformLayout();
        }

        internal static ContentAlignment ToContent(InputContentAlignment h, InputContentAlignment v)
        {
            int col = 0, row = 1;
            switch (h)
            {
                case InputContentAlignment.Center: case InputContentAlignment.Middle: col = 1; break;
                case InputContentAlignment.Far: case InputContentAlignment.RightCenter: col = 2; break;
            }
            switch (v)
            {
                case InputContentAlignment.Near: case InputContentAlignment.LeftTop: row = 0; break;
                case InputContentAlignment.Far: case InputContentAlignment.Bottom: case InputContentAlignment.BottomLeft: row = 2; break;
            }
            ContentAlignment[,] map = {
                { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
                { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
                { ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight } };
            return map[row, col];
        }
    }

    // Items of a panel or options of a combo box, kept in order; the owner is told of each change.
    public class InputComponentCollection : Collection<InputComponent>
    {
        internal event Action<InputComponent> Added;
        internal event Action<InputComponent> Removed;

        public InputComponent this[string name]
        {
            get
            {
                foreach (var i in this) if (i.Name == name) return i;
                return null;
            }
        }

        // true when an item has that name
        public bool Contains(string name) { return this[name] != null; }

        // position of the item with that name, -1 when none
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++) if (this[i].Name == name) return i;
            return -1;
        }

        public void AddRange(InputComponent[] items)
        {
            foreach (var i in items) Add(i);
        }

        protected override void InsertItem(int index, InputComponent item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }

        protected override void SetItem(int index, InputComponent item)
        {
            var old = this[index];
            base.SetItem(index, item);
            Removed?.Invoke(old);
            Added?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            var old = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(old);
        }

        protected override void ClearItems()
        {
            var old = new InputComponent[Count];
            CopyTo(old, 0);
            base.ClearItems();
            foreach (var i in old) Removed?.Invoke(i);
        }
    }

    public class ImageEntry
    {
        public ImageEntry(string key, Image image)
        {
            Key = key;
            Image = image;
        }

        public string Key { get; private set; }
        public Image Image { get; private set; }
    }

    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string href) { HRef = href; }

        public string HRef { get; private set; }
    }

    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    // Where a line ends: None keeps the next item on the same line, Before starts a line before the item, the others end the line after it.
    public enum BreakType { None, Row, Column, Group, After, AfterComponent, Before, Clear, InputGroup }

    // Visible and Show show the item; Hidden keeps its place empty; the others take it out of the layout.
    public enum Visibility { Visible, Show, Hidden, Collapsed, Gone, Never }

    public enum InputContentAlignment { Near, Center, Far, Spread, Left, LeftTop, Middle, MiddleLeft, RightCenter, Bottom, BottomLeft }

    public enum InputComboBoxStyle { DropDown, DropDownList }

    public enum InputImageAlignment { BeforeText }

    public enum VisualStyle { Custom, System, Office11, Professional, OutlookSnap, Office2010Blue, Office2010Silver, Office2010Black, VS2012Blue }
}
