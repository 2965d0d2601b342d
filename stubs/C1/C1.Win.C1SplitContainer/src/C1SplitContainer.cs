// Stand-in for ComponentOne C1.Win.C1SplitContainer (not served by any registry): a container that lays its panels
// side by side (each docked left, right, top or bottom in turn, the last one filling what is left), with a splitter
// bar between them that the mouse can drag; a double click on the bar collapses a Collapsible panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1SplitContainer
{
    public enum PanelDockStyle { Top, Bottom, Left, Right }

    public class SplitterPanelCollection : IEnumerable
    {
        readonly C1SplitContainer _owner;
        readonly List<C1SplitterPanel> _list = new List<C1SplitterPanel>();

        internal SplitterPanelCollection(C1SplitContainer owner) { _owner = owner; }

        public int Count { get { return _list.Count; } }

        public C1SplitterPanel this[int index] { get { return _list[index]; } }

        public void Add(C1SplitterPanel panel)
        {
            _list.Add(panel);
            _owner.Controls.Add(panel);
            _owner.PerformLayout();
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class C1SplitContainer : Control, ISupportInitialize
    {
        readonly SplitterPanelCollection _panels;
        readonly List<KeyValuePair<Rectangle, C1SplitterPanel>> _bars = new List<KeyValuePair<Rectangle, C1SplitterPanel>>();
        C1SplitterPanel _dragPanel;
        Point _dragStart;
        int _dragSize;
        int _splitterWidth = 4;
        int _headerHeight = 20;

        public C1SplitContainer()
        {
            _panels = new SplitterPanelCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public SplitterPanelCollection Panels { get { return _panels; } }

        public int SplitterWidth
        {
            get { return _splitterWidth; }
            set { _splitterWidth = value; PerformLayout(); }
        }

        /// <summary>Height of the caption bar drawn above each panel's content (0 for none).</summary>
        public int HeaderHeight
        {
            get { return _headerHeight; }
            set { _headerHeight = value; foreach (C1SplitterPanel p in _panels) p.PerformLayout(); PerformLayout(); Invalidate(true); }
        }

        public Color SplitterColor { get; set; } = SystemColors.Control;
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        /// <summary>
        /// This setting and the others down to UseParentVisualStyle are only stored in this stub,
        /// and this control's painting reads none of them; C1SplitContainer changes its drawing of
        /// collapsing handles, lines and the moving splitter with them.
        /// </summary>
        public Color CollapsingAreaColor { get; set; }
        public Color CollapsingCueColor { get; set; }
        public bool EnlargeCollapsingHandle { get; set; }
        public Color FixedLineColor { get; set; }
        public int FixedLineWidth { get; set; }
        public int HeaderLineWidth { get; set; }
        public bool LineBelowHeader { get; set; }
        public double SplitterMovingOpacity { get; set; }
        public bool UseParentVisualStyle { get; set; }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(true); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _bars.Clear();
            var rem = DisplayRectangle;
            int b = Math.Max(0, BorderWidth);
            rem.Inflate(-b, -b);
            var shown = new List<C1SplitterPanel>();
            foreach (C1SplitterPanel p in _panels) if (p._shown || p._collapsed) shown.Add(p);
            for (int i = 0; i < shown.Count; i++)
            {
                var p = shown[i];
                if (i == shown.Count - 1)
                {
                    p.SetBounds(rem.X, rem.Y, Math.Max(0, rem.Width), Math.Max(0, rem.Height));
                    break;
                }
                bool horizontal = p.Dock == PanelDockStyle.Left || p.Dock == PanelDockStyle.Right;
                int whole = horizontal ? rem.Width : rem.Height;
                p._remSize = whole;
                int size = p._collapsed ? 0 : p.Wanted(horizontal, whole);
                size = Math.Max(0, Math.Min(size, whole - _splitterWidth));
                int sw = _splitterWidth;
                Rectangle pr, bar;
                switch (p.Dock)
                {
                    case PanelDockStyle.Left:
                        pr = new Rectangle(rem.X, rem.Y, size, rem.Height);
                        bar = new Rectangle(rem.X + size, rem.Y, sw, rem.Height);
                        rem = Rectangle.FromLTRB(bar.Right, rem.Top, rem.Right, rem.Bottom);
                        break;
                    case PanelDockStyle.Right:
                        pr = new Rectangle(rem.Right - size, rem.Y, size, rem.Height);
                        bar = new Rectangle(pr.X - sw, rem.Y, sw, rem.Height);
                        rem = Rectangle.FromLTRB(rem.Left, rem.Top, bar.Left, rem.Bottom);
                        break;
                    case PanelDockStyle.Bottom:
                        pr = new Rectangle(rem.X, rem.Bottom - size, rem.Width, size);
                        bar = new Rectangle(rem.X, pr.Y - sw, rem.Width, sw);
                        rem = Rectangle.FromLTRB(rem.Left, rem.Top, rem.Right, bar.Top);
                        break;
                    default:
                        pr = new Rectangle(rem.X, rem.Y, rem.Width, size);
                        bar = new Rectangle(rem.X, rem.Y + size, rem.Width, sw);
                        rem = Rectangle.FromLTRB(rem.Left, bar.Bottom, rem.Right, rem.Bottom);
                        break;
                }
                p._laying = true;
                try
                {
                    p.Visible = !p._collapsed;
                    p.SetBounds(pr.X, pr.Y, pr.Width, pr.Height);
                }
                finally { p._laying = false; }
                _bars.Add(new KeyValuePair<Rectangle, C1SplitterPanel>(bar, p));
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (SplitterColor.A > 0)
                using (var br = new SolidBrush(SplitterColor))
                    foreach (var bar in _bars) e.Graphics.FillRectangle(br, bar.Key);
            if (BorderWidth > 0 && BorderColor.A > 0)
                using (var pen = new Pen(BorderColor, BorderWidth))
                    e.Graphics.DrawRectangle(pen, BorderWidth / 2, BorderWidth / 2, Width - BorderWidth, Height - BorderWidth);
        }

        C1SplitterPanel BarAt(Point pt, out bool horizontal)
        {
            foreach (var bar in _bars)
            {
                var r = bar.Key;
                horizontal = bar.Value.Dock == PanelDockStyle.Left || bar.Value.Dock == PanelDockStyle.Right;
                if (horizontal) r.Inflate(2, 0); else r.Inflate(0, 2);
                if (r.Contains(pt)) return bar.Value;
            }
            horizontal = false;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool horizontal;
            if (_dragPanel != null)
            {
                horizontal = _dragPanel.Dock == PanelDockStyle.Left || _dragPanel.Dock == PanelDockStyle.Right;
                int delta = horizontal ? e.X - _dragStart.X : e.Y - _dragStart.Y;
                if (_dragPanel.Dock == PanelDockStyle.Right || _dragPanel.Dock == PanelDockStyle.Bottom) delta = -delta;
                int size = Math.Max(horizontal ? 0 : _dragPanel.MinHeight, _dragSize + delta);
                _dragPanel.Want(horizontal, size);
                PerformLayout();
            }
            else
            {
                var p = BarAt(e.Location, out horizontal);
                Cursor = p != null && p.Resizable ? (horizontal ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool horizontal;
            var p = BarAt(e.Location, out horizontal);
            if (e.Button == MouseButtons.Left && p != null && p.Resizable && !p._collapsed)
            {
                _dragPanel = p;
                _dragStart = e.Location;
                _dragSize = horizontal ? p.Width : p.Height;
                Capture = true;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragPanel = null;
            Capture = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            bool horizontal;
            var p = BarAt(e.Location, out horizontal);
            if (p != null && p.Collapsible)
            {
                p._collapsed = !p._collapsed;
                PerformLayout();
            }
            base.OnMouseDoubleClick(e);
        }
    }

    /// <summary>A panel of a C1SplitContainer; it keeps the width or height asked of it (or a share of the container, with KeepRelativeSize).</summary>
    public class C1SplitterPanel : Panel
    {
        internal bool _collapsed;
        internal bool _laying;
        internal bool _shown = true;
        internal int _remSize;
        int _wantWidth = -1, _wantHeight = -1;
        double _sizeRatio;
        bool _ratioWins;
        PanelDockStyle _dock;

        public C1SplitterPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        C1SplitContainer Owner { get { return Parent as C1SplitContainer; } }

        public new PanelDockStyle Dock
        {
            get { return _dock; }
            set { _dock = value; if (Owner != null) Owner.PerformLayout(); }
        }

        public bool Collapsible { get; set; }
        public bool KeepRelativeSize { get; set; } = true;
        public bool Resizable { get; set; } = true;
        public int MinHeight { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }

        /// <summary>Share, in percent, of the space left by the panels before it that the panel takes; kept on resizing
        /// with KeepRelativeSize, and taking over from Width/Height when set after them.</summary>
        public double SizeRatio
        {
            get { return _sizeRatio; }
            set { _sizeRatio = value; _ratioWins = true; if (Owner != null) Owner.PerformLayout(); }
        }

        public new int Width
        {
            get { return base.Width; }
            set { _wantWidth = value; _ratioWins = false; base.Width = value; if (Owner != null) Owner.PerformLayout(); }
        }

        public new int Height
        {
            get { return base.Height; }
            set { _wantHeight = value; _ratioWins = false; base.Height = value; if (Owner != null) Owner.PerformLayout(); }
        }

        internal int Wanted(bool horizontal, int whole)
        {
            int w;
            if (_sizeRatio > 0 && (_ratioWins || KeepRelativeSize)) w = (int)Math.Round(whole * _sizeRatio / 100.0);
            else
            {
                w = horizontal ? _wantWidth : _wantHeight;
                if (w < 0) w = horizontal ? base.Width : base.Height;
            }
            return Math.Max(w, horizontal ? 0 : MinHeight);
        }

        internal void Want(bool horizontal, int size)
        {
            if (horizontal) _wantWidth = size; else _wantHeight = size;
            if (_remSize > 0) _sizeRatio = size * 100.0 / _remSize;
        }

        int HeaderHeight
        {
            get { var o = Owner; return o == null ? 0 : Math.Max(0, o.HeaderHeight); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                int h = HeaderHeight;
                return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = HeaderHeight;
            if (h > 0)
            {
                var hr = new Rectangle(0, 0, base.Width, h);
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, hr);
                TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(hr, -4, 0), Owner != null ? Owner.ForeColor : ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            if (BorderWidth > 0 && BorderColor.A > 0)
                using (var pen = new Pen(BorderColor, BorderWidth))
                    e.Graphics.DrawRectangle(pen, 0, 0, base.Width - 1, base.Height - 1);
        }

        /// <summary>Keeps whether the panel is meant to be shown (the layout hides collapsed panels by itself).</summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!_laying) _shown = value;
            base.SetVisibleCore(value);
            if (!_laying && Owner != null) Owner.PerformLayout();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
