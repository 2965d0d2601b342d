// Stand-in for ComponentOne C1.Win.C1Command (commercial, served by no registry): the topic bar, a plain scrolling panel
// showing each page's title and its links as Windows Forms link labels.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public class C1TopicBar : ScrollableControl, ISupportInitialize
    {
        private readonly C1TopicPageCollection pages = new C1TopicPageCollection();
        private Padding pagePadding = new Padding(4);

        public C1TopicBar()
        {
            AutoScroll = true;
            pages.Changed += Rebuild;
        }

        public C1TopicPageCollection Pages { get { return pages; } }
        /// <summary>
        /// The ImageList is stored and never read when the panel is rebuilt, so no title or link
        /// shows an image, unlike the C1TopicBar, which can draw link images from it.
        /// </summary>
        public ImageList ImageList { get; set; }
        public Padding PagePadding { get { return pagePadding; } set { pagePadding = value; Rebuild(); } }
        /// <summary>
        /// VisualStyle is stored and never read here, so the bar keeps the plain panel look,
        /// whereas in C1TopicBar it picks the drawn theme.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBase { get; set; }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(); Rebuild(); }

        private void Rebuild()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            int y = Padding.Top;
            int w = Math.Max(50, ClientSize.Width - Padding.Horizontal);
            foreach (var page in pages)
            {
                var title = new Label { Text = page.Text, Font = new Font(Font, FontStyle.Bold), AutoSize = false, Width = w, Height = 20, Location = new Point(Padding.Left, y), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
                Controls.Add(title);
                y += title.Height + pagePadding.Top;
                foreach (var link in page.Links)
                {
                    var l = new LinkLabel { Text = string.IsNullOrEmpty(link.Text) ? " " : link.Text, AutoSize = false, Width = w - pagePadding.Horizontal, Height = 18, Location = new Point(Padding.Left + pagePadding.Left, y), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
                    new ToolTip().SetToolTip(l, link.ToolTipText ?? "");
                    Controls.Add(l);
                    y += l.Height;
                }
                y += pagePadding.Bottom;
            }
            ResumeLayout();
        }
    }

    public class C1TopicPage
    {
        private readonly C1TopicLinkCollection links = new C1TopicLinkCollection();
        private string text = "";
        internal event Action Changed;

        public C1TopicPage()
        {
            links.Changed += () => Changed?.Invoke();
        }

        public string Text { get { return text; } set { text = value ?? ""; Changed?.Invoke(); } }
        public ImageList ImageList { get; set; }
        public C1TopicLinkCollection Links { get { return links; } }
    }

    public class C1TopicLink
    {
        public C1TopicLink(string text, string toolTipText)
        {
            Text = text;
            ToolTipText = toolTipText;
        }

        public string Text { get; private set; }
        public string ToolTipText { get; private set; }
    }

    public class C1TopicPageCollection : Collection<C1TopicPage>
    {
        internal event Action Changed;

        protected override void InsertItem(int index, C1TopicPage item) { base.InsertItem(index, item); item.Changed += OnChanged; OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Changed -= OnChanged; base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, C1TopicPage item) { base.SetItem(index, item); item.Changed += OnChanged; OnChanged(); }
        protected override void ClearItems() { foreach (var p in this) p.Changed -= OnChanged; base.ClearItems(); OnChanged(); }

        private void OnChanged() { Changed?.Invoke(); }
    }

    public class C1TopicLinkCollection : Collection<C1TopicLink>
    {
        internal event Action Changed;

        protected override void InsertItem(int index, C1TopicLink item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, C1TopicLink item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}
