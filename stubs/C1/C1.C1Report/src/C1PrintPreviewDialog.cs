// Stand-in for ComponentOne C1.Win.C1Preview (commercial, served by no registry): the print preview dialog, a Windows Forms
// form showing the pages of a C1MultiDocument or C1PrintDocument one under another, with print, save, zoom and page buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.C1Preview;

namespace C1.Win.C1Preview
{
    public class C1PrintPreviewDialog : Form
    {
        private readonly C1PrintPreviewControl previewControl = new C1PrintPreviewControl();
        private object document;

        public C1PrintPreviewDialog()
        {
            Width = 900;
            Height = 700;
            StartPosition = FormStartPosition.CenterParent;
            previewControl.Dock = DockStyle.Fill;
            Controls.Add(previewControl);
        }

        public C1PrintPreviewControl PrintPreviewControl { get { return previewControl; } }

        // a C1MultiDocument or a C1PrintDocument
        public object Document
        {
            get { return document; }
            set { document = value; previewControl.SetPages(PagesOf(value)); }
        }

        private static List<PageDef> PagesOf(object doc)
        {
            if (doc is C1MultiDocument) return ((C1MultiDocument)doc).AllPages();
            if (doc is C1PrintDocument) return ((C1PrintDocument)doc).Pages;
            return new List<PageDef>();
        }
    }

    // The preview: a tool strip over the page pane; the outline, thumbnail and text search side views are kept but not shown.
    public class C1PrintPreviewControl : Panel, ISupportInitialize
    {
        private readonly C1PreviewPane previewPane = new C1PreviewPane();
        private readonly TreeView previewOutlineView = new TreeView { Visible = false };
        private readonly C1PreviewThumbnailView previewThumbnailView = new C1PreviewThumbnailView { Visible = false };
        private readonly Panel previewTextSearchPanel = new Panel { Visible = false };
        private readonly PreviewToolBars toolBars;
        private List<PageDef> pages = new List<PageDef>();

        public C1PrintPreviewControl()
        {
            toolBars = new PreviewToolBars(this);
            previewPane.Dock = DockStyle.Fill;
            toolBars.Strip.Dock = DockStyle.Top;
            Controls.Add(previewPane);
            Controls.Add(toolBars.Strip);
        }

        public PreviewToolBars ToolBars { get { return toolBars; } }
        public C1PreviewPane PreviewPane { get { return previewPane; } }
        public TreeView PreviewOutlineView { get { return previewOutlineView; } }
        public C1PreviewThumbnailView PreviewThumbnailView { get { return previewThumbnailView; } }
        public Panel PreviewTextSearchPanel { get { return previewTextSearchPanel; } }

        public void BeginInit() { }

        public void EndInit() { }

        internal void SetPages(List<PageDef> list)
        {
            pages = list;
            previewPane.SetPages(list);
        }

        internal void PrintPages()
        {
            using (var dlg = new PrintDialog { UseEXDialog = true })
            using (var pd = C1MultiDocument.MakePrintDocument(pages))
            {
                dlg.Document = pd;
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) pd.Print();
            }
        }

        internal void SavePages()
        {
            using (var dlg = new SaveFileDialog { Filter = "PDF|*.pdf|Excel|*.xls|RTF|*.rtf" })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                var doc = new C1MultiDocument();
                doc.Items.Add(new C1PrintDocument(pages));
                doc.Export(dlg.FileName);
            }
        }
    }

    // The page pane: the pages one under another, drawn at the zoom (no printer is needed to look at them).
    public class C1PreviewPane : Panel, ISupportInitialize
    {
        private const int Gap = 12;
        private List<PageDef> pages = new List<PageDef>();
        private double zoom = 0.5;

        public C1PreviewPane()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = System.Drawing.SystemColors.AppWorkspace;
        }

        public bool IntegrateExternalTools { get; set; }

        internal double Zoom { get { return zoom; } set { zoom = value; Measure(); } }

        public void BeginInit() { }

        public void EndInit() { }

        internal void SetPages(List<PageDef> list)
        {
            pages = list;
            Measure();
        }

        // scrolls to the page
        internal void ShowPage(int index)
        {
            float y = Gap;
            for (int i = 0; i < pages.Count && i < index; i++) y += (float)(pages[i].Size.Height * zoom) + Gap;
            AutoScrollPosition = new System.Drawing.Point(0, (int)y);
        }

        internal int TopPage()
        {
            float y = Gap, top = -AutoScrollPosition.Y;
            for (int i = 0; i < pages.Count; i++)
            {
                y += (float)(pages[i].Size.Height * zoom) + Gap;
                if (y > top) return i;
            }
            return 0;
        }

        private void Measure()
        {
            float w = 0, h = Gap;
            foreach (var p in pages)
            {
                w = Math.Max(w, (float)(p.Size.Width * zoom));
                h += (float)(p.Size.Height * zoom) + Gap;
            }
            AutoScrollMinSize = new System.Drawing.Size((int)w + 2 * Gap, (int)h);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            float y = Gap + AutoScrollPosition.Y;
            foreach (var p in pages)
            {
                float w = (float)(p.Size.Width * zoom), h = (float)(p.Size.Height * zoom);
                float x = Math.Max(Gap, (ClientSize.Width - w) / 2) + AutoScrollPosition.X;
                if (y + h >= 0 && y <= ClientSize.Height)
                {
                    g.FillRectangle(System.Drawing.Brushes.White, x, y, w, h);
                    g.DrawRectangle(System.Drawing.Pens.Black, x, y, w, h);
                    var state = g.Save();
                    g.SetClip(new System.Drawing.RectangleF(x, y, w, h));
                    // pages draw in hundredths of an inch; at zoom 1 a hundredth is one dot of the screen
                    g.TranslateTransform(x, y);
                    g.ScaleTransform((float)zoom, (float)zoom);
                    p.Paint(g);
                    g.Restore(state);
                }
                y += h + Gap;
            }
        }
    }

    public class C1PreviewThumbnailView : ListView
    {
        public bool UseImageAsThumbnail { get; set; }
    }

    /// <summary>
    /// Only the File bar exists here, while C1's PreviewToolBars also exposes other bars such as
    /// Navigation and Zoom. The zoom and page buttons sit directly on the strip, so no Visible
    /// setting can hide them.
    /// </summary>
    public class PreviewToolBars
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        private readonly PreviewToolBar file;

        internal PreviewToolBars(C1PrintPreviewControl control)
        {
            var print = new ToolStripButton("인쇄");
            print.Click += (s, e) => control.PrintPages();
            var save = new ToolStripButton("저장");
            save.Click += (s, e) => control.SavePages();
            file = new PreviewToolBar(print, save);
            Strip.Items.Add(print);
            Strip.Items.Add(save);
            Strip.Items.Add(new ToolStripSeparator());
            var zoomIn = new ToolStripButton("+");
            zoomIn.Click += (s, e) => control.PreviewPane.Zoom = Math.Min(4, control.PreviewPane.Zoom * 1.25);
            var zoomOut = new ToolStripButton("-");
            zoomOut.Click += (s, e) => control.PreviewPane.Zoom = Math.Max(0.1, control.PreviewPane.Zoom / 1.25);
            var prev = new ToolStripButton("◀");
            prev.Click += (s, e) => control.PreviewPane.ShowPage(Math.Max(0, control.PreviewPane.TopPage() - 1));
            var next = new ToolStripButton("▶");
            next.Click += (s, e) => control.PreviewPane.ShowPage(control.PreviewPane.TopPage() + 1);
            Strip.Items.AddRange(new ToolStripItem[] { zoomOut, zoomIn, prev, next });
        }

        // the print and save buttons
        public PreviewToolBar File { get { return file; } }
    }

    public class PreviewToolBar
    {
        private readonly ToolStripItem[] items;
        private bool visible = true;

        internal PreviewToolBar(params ToolStripItem[] items) { this.items = items; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; foreach (var i in items) i.Visible = value; }
        }
    }
}
