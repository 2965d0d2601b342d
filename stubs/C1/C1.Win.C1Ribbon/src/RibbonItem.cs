// Stand-in for ComponentOne C1.Win.C1Ribbon (commercial, served by no registry): the ribbon item base and its collection.
// Each item keeps its values and shows itself through a plain Windows Forms ToolStripItem made by the ribbon, status bar or drop-down that holds it.
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class RibbonItem : Component
    {
        private string name = "";
        private string text = "";
        private string toolTip = "";
        private bool enabled = true;
        private bool visible = true;
        private Font font;
        private Image smallImage;
        private Image largeImage;
        private TextImageRelation textImageRelation = TextImageRelation.ImageBeforeText;
        private Color foreColorInner = Color.Empty;

        // the ToolStripItems now showing this item (one per place it is shown)
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        // raised when the item's layout must be made again (items added or removed, shown or hidden)
        internal event EventHandler LayoutChanged;

        public event EventHandler Click;

        public string Name { get { return name; } set { name = value ?? ""; } }
        public object Tag { get; set; }
        /// <summary>
        /// Only stored; no key tip is ever shown for an item here.
        /// </summary>
        public string KeyTip { get; set; }
        public virtual string Text { get { return text; } set { text = value ?? ""; UpdateViews(); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value ?? ""; UpdateViews(); } }
        public virtual bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; UpdateViews(); if (VisibleAffectsLayout) OnLayoutChanged(); } }
        public Font Font { get { return font; } set { font = value; UpdateViews(); } }
        public Image SmallImage { get { return smallImage; } set { smallImage = value; UpdateViews(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; UpdateViews(); } }
        public TextImageRelation TextImageRelation { get { return textImageRelation; } set { textImageRelation = value; UpdateViews(); } }
        public Color ForeColorInner { get { return foreColorInner; } set { foreColorInner = value; UpdateViews(); } }

        public override string ToString() { return Text; }

        // true for items whose showing or hiding changes the ribbon's layout (tabs, groups, tool bars)
        internal virtual bool VisibleAffectsLayout { get { return false; } }

        protected internal virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void OnLayoutChanged()
        {
            LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        // makes a new ToolStripItem showing this item; inMenu is true inside a drop-down menu
        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem v = inMenu ? CreateMenuView() : CreateToolView();
            if (!Views.Contains(v))
            {
                Views.Add(v);
                v.Disposed += (s, e) => Views.Remove((ToolStripItem)s);
            }
            ApplyTo(v);
            return v;
        }

        internal void ForgetViews()
        {
            Views.Clear();
        }

        protected virtual ToolStripItem CreateToolView()
        {
            var b = new ToolStripButton();
            b.Click += (s, e) => OnClick(EventArgs.Empty);
            return b;
        }

        protected virtual ToolStripItem CreateMenuView()
        {
            var m = new ToolStripMenuItem();
            m.Click += (s, e) => OnClick(EventArgs.Empty);
            return m;
        }

        protected void UpdateViews()
        {
            foreach (var v in Views.ToArray()) ApplyTo(v);
        }

        // copies the item's values onto a view
        protected virtual void ApplyTo(ToolStripItem v)
        {
            if (!(v is ToolStripControlHost)) v.Text = text;
            v.ToolTipText = toolTip;
            v.Enabled = enabled;
            v.Visible = visible;
            if (font != null) v.Font = font;
            bool large = textImageRelation == TextImageRelation.ImageAboveText && !(v is ToolStripMenuItem);
            v.Image = large ? (largeImage ?? smallImage) : (smallImage ?? largeImage);
            if (large) v.ImageScaling = ToolStripItemImageScaling.None;
            switch (textImageRelation)
            {
                case TextImageRelation.ImageAboveText: v.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText; break;
                case TextImageRelation.Overlay: v.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay; break;
                default: v.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText; break;
            }
            if (foreColorInner != Color.Empty && foreColorInner != Color.Transparent) v.ForeColor = foreColorInner;
            else v.ResetForeColor();
            v.DisplayStyle = v.Image == null ? ToolStripItemDisplayStyle.Text
                : string.IsNullOrEmpty(text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    // Items of a ribbon, group, tool bar, menu or combo box, kept in order; the owner is told of each change.
    public class RibbonItemCollectionBase : CollectionBase
    {
        internal event EventHandler Changed;

        public RibbonItem this[int index] { get { return (RibbonItem)List[index]; } set { List[index] = value; } }

        public RibbonItem this[string name]
        {
            get
            {
                foreach (RibbonItem i in List) if (i.Name == name) return i;
                return null;
            }
        }

        public int Add(RibbonItem item) { return List.Add(item); }

        // adds a button showing the text
        public int Add(string text) { return List.Add(new RibbonButton { Text = text }); }

        public void AddRange(RibbonItem[] items)
        {
            foreach (var i in items) List.Add(i);
        }

        public void Insert(int index, RibbonItem item) { List.Insert(index, item); }
        public void Remove(RibbonItem item) { List.Remove(item); }
        public bool Contains(RibbonItem item) { return List.Contains(item); }
        public int IndexOf(RibbonItem item) { return List.IndexOf(item); }

        // index of the first item showing the text
        public int IndexOf(string text)
        {
            for (int i = 0; i < List.Count; i++) if (((RibbonItem)List[i]).Text == text) return i;
            return -1;
        }

        protected override void OnValidate(object value)
        {
            if (!(value is RibbonItem)) throw new ArgumentException("A ribbon item is needed.");
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((RibbonItem)value).LayoutChanged += ItemLayoutChanged;
            OnChanged();
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            ((RibbonItem)oldValue).LayoutChanged -= ItemLayoutChanged;
            ((RibbonItem)newValue).LayoutChanged += ItemLayoutChanged;
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((RibbonItem)value).LayoutChanged -= ItemLayoutChanged;
            OnChanged();
        }

        protected override void OnClear()
        {
            foreach (RibbonItem i in List) i.LayoutChanged -= ItemLayoutChanged;
        }

        protected override void OnClearComplete() { OnChanged(); }

        private void ItemLayoutChanged(object sender, EventArgs e) { OnChanged(); }

        private int updating;
        private bool changedWhileUpdating;

        // holds back the Changed refresh until the matching EndUpdate
        public void BeginUpdate() { updating++; }

        public void EndUpdate()
        {
            if (updating > 0 && --updating == 0 && changedWhileUpdating)
            {
                changedWhileUpdating = false;
                OnChanged();
            }
        }

        // removes every item and disposes it
        public void ClearAndDisposeItems()
        {
            var old = new List<RibbonItem>(Items());
            Clear();
            foreach (var i in old) i.Dispose();
        }

        private void OnChanged()
        {
            if (updating > 0) { changedWhileUpdating = true; return; }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal IEnumerable<RibbonItem> Items()
        {
            foreach (RibbonItem i in List) yield return i;
        }
    }

    // An item holding other items (tool bars, the configuration tool bar, the quick access tool bar).
    public class RibbonItemContainer : RibbonItem
    {
        private readonly RibbonItemCollectionBase items = new RibbonItemCollectionBase();

        public RibbonItemContainer()
        {
            items.Changed += (s, e) => OnLayoutChanged();
        }

        public RibbonItemCollectionBase Items { get { return items; } }

        internal override bool VisibleAffectsLayout { get { return true; } }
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

    // Tool tip settings of a ribbon or status bar, handed on to a Windows Forms ToolTip.
    public class RibbonToolTipSettings
    {
        internal readonly ToolTip ToolTip = new ToolTip();
        private readonly List<ImageEntry> images = new List<ImageEntry>();

        /// <summary>
        /// Only stored: no image is ever drawn in a tool tip here.
        /// </summary>
        public List<ImageEntry> Images { get { return images; } }
        public int AutomaticDelay { get { return ToolTip.AutomaticDelay; } set { ToolTip.AutomaticDelay = value; } }
        public bool IsBalloon { get { return ToolTip.IsBalloon; } set { ToolTip.IsBalloon = value; } }
        public Color ForeColor { get { return ToolTip.ForeColor; } set { ToolTip.ForeColor = value; } }
        /// <summary>
        /// Only stored: the Windows Forms ToolTip behind these settings has no font setting, so
        /// tips keep the system font.
        /// </summary>
        public Font Font { get; set; }
        public bool Active { get { return ToolTip.Active; } set { ToolTip.Active = value; } }
        public bool ShowAlways { get { return ToolTip.ShowAlways; } set { ToolTip.ShowAlways = value; } }
        public bool StripAmpersands { get { return ToolTip.StripAmpersands; } set { ToolTip.StripAmpersands = value; } }
        public bool UseFading { get { return ToolTip.UseFading; } set { ToolTip.UseFading = value; } }
        // kept for the designer; the WinForms tooltip draws plainly
        public double Opacity { get; set; } = 1.0;
        /// <summary>
        /// Like Opacity, RoundedCorners and Shadow are only stored and change nothing the Windows
        /// Forms ToolTip draws.
        /// </summary>
        public bool RoundedCorners { get; set; }
        public bool Shadow { get; set; }
    }

    public enum ComboBoxAutoCompleteMode { None, Append, Suggest, AutoSuggest }

    public enum RibbonComboBoxStyle { DropDown, DropDownList }

    public enum SupportedGroupSizing { SmallImageOnly }

    public enum TextImageRelation { ImageBeforeText, ImageAboveText, Overlay }

    public enum VisualStyle { Custom, System, Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black }
}
