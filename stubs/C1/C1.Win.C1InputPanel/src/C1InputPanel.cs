// Stand-in for ComponentOne C1.Win.C1InputPanel (commercial, served by no registry): the panel that lays its items out
// left to right in lines (a line ends after an item whose Break is not None), scrolling when they do not fit.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
    public class C1InputPanel : ScrollableControl, ISupportInitialize
    {
        private readonly InputComponentCollection items = new InputComponentCollection();
        private readonly InputToolTipSettings toolTipSettings = new InputToolTipSettings();
        private Size childSpacing = new Size(4, 4);
        private Color borderColor = Color.Empty;
        private int borderThickness;
        private int updating;

        public C1InputPanel()
        {
            AutoScroll = true;
            BackColor = SystemColors.Window;
            Padding = new Padding(4);
            items.Added += i =>
            {
                i.Owner = this;
                if (i.View != null) Controls.Add(i.View);
                SetToolTip(i);
                PerformLayout();
            };
            items.Removed += i =>
            {
                if (i.Owner == this) i.Owner = null;
                if (i.View != null && i.View.Parent == this) Controls.Remove(i.View);
                PerformLayout();
            };
        }

        public InputComponentCollection Items { get { return items; } }
        public Size ChildSpacing { get { return childSpacing; } set { childSpacing = value; PerformLayout(); } }
        public int GroupIndent { get; set; }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public int BorderThickness { get { return borderThickness; } set { borderThickness = value; Invalidate(); } }
        public Color ErrorFrameColor { get; set; }
        public bool MouseWheelEdit { get; set; }
        public bool SmoothScrolling { get; set; }
        public InputToolTipSettings ToolTipSettings { get { return toolTipSettings; } }
        /// <summary>
        /// VisualStyle is only stored, and nothing in this stub reads it, so the panel and its
        /// items keep their plain Windows Forms look. In C1InputPanel, the visual style sets the
        /// look of the panel and its items.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public void BeginUpdate()
        {
            updating++;
            SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updating > 0) updating--;
            ResumeLayout(true);
        }

        public void BeginInit() { BeginUpdate(); }

        public void EndInit() { EndUpdate(); }

        internal void SetToolTip(InputComponent i)
        {
            if (i.View != null) toolTipSettings.ToolTip.SetToolTip(i.View, i.ToolTipText);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderThickness > 0 && borderColor != Color.Empty)
                using (var pen = new Pen(borderColor, borderThickness))
                    e.Graphics.DrawRectangle(pen, borderThickness / 2, borderThickness / 2, ClientSize.Width - borderThickness, ClientSize.Height - borderThickness);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (updating > 0) return;
            // (not AutoScrollPosition: Mono counts the padding in it)
            Point scroll = new Point(-HorizontalScroll.Value, -VerticalScroll.Value);
            int left = Padding.Left + scroll.X;
            int right = Math.Max(left + 50, ClientSize.Width - Padding.Right + scroll.X);
            int x = left, y = Padding.Top + scroll.Y, lineHeight = 0;
            foreach (var item in items)
            {
                var v = item.View;
                bool shown = item.Visibility == Visibility.Visible || item.Visibility == Visibility.Show;
                bool keepsPlace = shown || item.Visibility == Visibility.Hidden;
                if (v == null) continue;
                if (!keepsPlace)
                {
                    v.Visible = false;
                    continue;
                }
                if ((item.Break == BreakType.Before || item.FullRow) && x > left)
                {
                    x = left;
                    y += lineHeight + childSpacing.Height;
                    lineHeight = 0;
                }
                Size pref = item.DefaultSize;
                int w = item.Width > 0 ? item.Width : item.ElementWidth > 0 ? item.ElementWidth : item.FullRow ? right - x - item.Padding.Horizontal : pref.Width;
                int h = item.Height > 0 ? item.Height : pref.Height;
                v.Bounds = new Rectangle(x + item.Padding.Left, y + item.Padding.Top, Math.Max(1, w), Math.Max(1, h));
                v.Visible = shown;
                x += w + item.Padding.Horizontal + childSpacing.Width;
                lineHeight = Math.Max(lineHeight, h + item.Padding.Vertical);
                if (item.Break != BreakType.None && item.Break != BreakType.Before || item.FullRow)
                {
                    x = left;
                    y += lineHeight + childSpacing.Height;
                    lineHeight = 0;
                }
            }
        }
    }

    // Tool tip settings of an input panel, handed on to a Windows Forms ToolTip.
    public class InputToolTipSettings
    {
        internal readonly ToolTip ToolTip = new ToolTip();
        private readonly System.Collections.Generic.List<ImageEntry> images = new System.Collections.Generic.List<ImageEntry>();

        public int AutomaticDelay { get { return ToolTip.AutomaticDelay; } set { ToolTip.AutomaticDelay = value; } }
        public Color ForeColor { get { return ToolTip.ForeColor; } set { ToolTip.ForeColor = value; } }
        public Font Font { get; set; }
        public System.Collections.Generic.List<ImageEntry> Images { get { return images; } }
    }
}
