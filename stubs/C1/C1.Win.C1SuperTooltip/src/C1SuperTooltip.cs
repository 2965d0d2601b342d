// Stand-in for ComponentOne C1.Win.C1SuperTooltip (not served by any registry): C1SuperTooltip shows its (HTML) text
// as a plain Windows Forms ToolTip; C1SuperLabel is a label that draws its HTML text as plain text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    public delegate void C1SuperLabelLinkClickedEventHandler(object sender, C1SuperLabelLinkClickedEventArgs e);

    public class C1SuperLabelLinkClickedEventArgs : EventArgs
    {
        public C1SuperLabelLinkClickedEventArgs() : this("") { }

        public C1SuperLabelLinkClickedEventArgs(string href) { HRef = href ?? ""; }

        /// <summary>The href of the clicked link.</summary>
        public string HRef { get; private set; }
    }

    internal static class Html
    {
        /// <summary>The text of simple HTML: line breaks and paragraphs become new lines, tags go, entities are decoded.</summary>
        public static string ToText(string html)
        {
            if (string.IsNullOrEmpty(html)) return html ?? "";
            var s = Regex.Replace(html, @"\r?\n", "");
            s = Regex.Replace(s, @"<\s*br\s*/?\s*>|</\s*p\s*>|</\s*div\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            return System.Net.WebUtility.HtmlDecode(s).Trim('\n');
        }
    }

    public class C1SuperTooltip : Component
    {
        readonly ToolTip _tip = new ToolTip();

        Font _font;

        public C1SuperTooltip()
        {
            _tip.Popup += Tip_Popup;
            _tip.Draw += Tip_Draw;
        }

        void Tip_Popup(object sender, PopupEventArgs e)
        {
            var s = TextRenderer.MeasureText(_tip.GetToolTip(e.AssociatedControl), _font);
            e.ToolTipSize = new Size(s.Width + 8, s.Height + 6);
        }

        void Tip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, _font, Rectangle.Inflate(e.Bounds, -4, -3), _tip.ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
        }

        public C1SuperTooltip(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>Raised when a link in a tooltip is clicked; a plain ToolTip shows no links, so it is not raised here.</summary>
        public event C1SuperLabelLinkClickedEventHandler LinkClicked;

        /// <summary>Font of the tip text; a tip with its own font is drawn by this component (balloons keep the system font).</summary>
        public Font Font
        {
            get { return _font; }
            set { _font = value; _tip.OwnerDraw = value != null && !_tip.IsBalloon; }
        }
        public bool RoundedCorners { get; set; }
        public bool Shadow { get; set; }
        public bool HitTestVisible { get; set; }

        public bool IsBalloon
        {
            get { return _tip.IsBalloon; }
            set { _tip.IsBalloon = value; _tip.OwnerDraw = _font != null && !value; }
        }
        public int AutoPopDelay { get { return _tip.AutoPopDelay; } set { _tip.AutoPopDelay = value; } }
        public int InitialDelay { get { return _tip.InitialDelay; } set { _tip.InitialDelay = value; } }
        public bool UseFading { get { return _tip.UseFading; } set { _tip.UseFading = value; } }
        public bool ShowAlways { get { return _tip.ShowAlways; } set { _tip.ShowAlways = value; } }
        public Color ForeColor { get { return _tip.ForeColor; } set { _tip.ForeColor = value; } }

        public void SetToolTip(Control control, string text)
        {
            _tip.SetToolTip(control, Html.ToText(text));
        }

        /// <summary>Hides any tip now shown (the tips come back on the next hover).</summary>
        public void Hide()
        {
            _tip.Active = false;
            _tip.Active = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A label whose Text may hold simple HTML; it is drawn as plain text.</summary>
    public class C1SuperLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            var flags = TextFormatFlags.WordBreak | (UseMnemonic ? 0 : TextFormatFlags.NoPrefix);
            TextRenderer.DrawText(e.Graphics, Html.ToText(Text), Font, DisplayRectangle, ForeColor, flags);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var s = TextRenderer.MeasureText(Html.ToText(Text), Font, proposedSize, TextFormatFlags.WordBreak);
            return new Size(s.Width + Padding.Horizontal, s.Height + Padding.Vertical);
        }
    }
}
