// Stand-in for ComponentOne C1.C1Preview (commercial, served by no registry): print documents made of pages.
// A document keeps what it is given (render tables and images in its body, or the pages of a rendered report),
// lays each body table or image out on a page of its own, and prints, previews or exports the pages
// (PDF through PDFsharp, Excel through NPOI, RTF/DOC as pictures).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace C1.C1Preview
{
    // One page: its size in hundredths of an inch and what draws it (in those units, origin at the page's corner).
    internal class PageDef
    {
        public SizeF Size;
        public Action<Graphics> Paint;

        // the page as a picture of the given resolution
        public Bitmap ToBitmap(float dpi)
        {
            var bmp = new Bitmap(Math.Max(1, (int)(Size.Width * dpi / 100)), Math.Max(1, (int)(Size.Height * dpi / 100)));
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Hundredths(g);
                Paint(g);
            }
            return bmp;
        }

        // prints the page as a 300 dpi picture on the printer's page (its display unit is a hundredth of an inch): Mono's
        // printer graphics place text at another scale than shapes and pictures
        public void Print(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Display;
            using (var bmp = ToBitmap(300))
                g.DrawImage(bmp, 0, 0, Size.Width, Size.Height);
        }

        // makes the world unit of g a hundredth of an inch (by a scale on device pixels, which every GDI+ draws alike)
        public static void Hundredths(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Pixel;
            float dx = g.DpiX > 0 ? g.DpiX : 96f, dy = g.DpiY > 0 ? g.DpiY : 96f;
            g.ScaleTransform(dx / 100f, dy / 100f);
        }

        private static readonly System.Collections.Generic.Dictionary<Font, Font> worldFonts = new System.Collections.Generic.Dictionary<Font, Font>();

        // the font sized in hundredths of an inch, so that it scales with the page
        public static Font WorldFont(Font font)
        {
            lock (worldFonts)
            {
                Font w;
                if (!worldFonts.TryGetValue(font, out w))
                {
                    w = new Font(font.FontFamily, font.SizeInPoints * 100f / 72f, font.Style, GraphicsUnit.World);
                    worldFonts[font] = w;
                }
                return w;
            }
        }

        // pictures made from pages (metafiles of rendered reports) are drawn from their page, which plays back everywhere
        private static readonly ConditionalWeakTable<Image, PageDef> pictures = new ConditionalWeakTable<Image, PageDef>();

        public Metafile ToMetafile()
        {
            Metafile mf;
            using (var bmp = new Bitmap(1, 1))
            using (var g0 = Graphics.FromImage(bmp))
            {
                IntPtr hdc = g0.GetHdc();
                try
                {
                    mf = new Metafile(new MemoryStream(), hdc, new RectangleF(0, 0, Size.Width / 100, Size.Height / 100), MetafileFrameUnit.Inch, EmfType.EmfPlusDual);
                }
                finally
                {
                    g0.ReleaseHdc(hdc);
                }
            }
            using (var g = Graphics.FromImage(mf))
            {
                Hundredths(g);
                Paint(g);
            }
            pictures.Add(mf, this);
            return mf;
        }

        public static void DrawPicture(Graphics g, Image image, RectangleF at)
        {
            PageDef page;
            if (image != null && pictures.TryGetValue(image, out page))
            {
                var state = g.Save();
                g.TranslateTransform(at.X, at.Y);
                g.ScaleTransform(at.Width / page.Size.Width, at.Height / page.Size.Height);
                page.Paint(g);
                g.Restore(state);
            }
            else if (image != null)
            {
                g.DrawImage(image, at);
            }
        }

        public static SizeF NaturalSize(Image image)
        {
            PageDef page;
            if (image != null && pictures.TryGetValue(image, out page)) return page.Size;
            if (image == null) return SizeF.Empty;
            return new SizeF(image.Width * 100f / image.HorizontalResolution, image.Height * 100f / image.VerticalResolution);
        }
    }

    public class C1PrintDocument : Component, ISupportInitialize
    {
        private readonly RenderArea body = new RenderArea();
        private readonly PageLayout pageLayout = new PageLayout();
        private readonly List<PageDef> fixedPages = new List<PageDef>();
        private readonly List<PageDef> flowed = new List<PageDef>();

        public C1PrintDocument() { }

        // a document holding already made pages (a rendered report)
        internal C1PrintDocument(List<PageDef> pages) { fixedPages.AddRange(pages); }

        public RenderArea Body { get { return body; } }
        public PageLayout PageLayout { get { return pageLayout; } }

        public void BeginInit() { }

        public void EndInit() { }

        // lays the body out again: each table or image of the body gets a page of its own
        public void Reflow()
        {
            // C1 flows body objects one after another and breaks them across pages. Here each
            // child instead gets a whole page of its own inside the margins, and nothing carries
            // on to a following page.
            flowed.Clear();
            var ps = pageLayout.PageSettings;
            SizeF paper = PaperSize(ps.PaperKind, ps.Landscape);
            var area = new RectangleF(ps.LeftMargin.Hundredths(0), ps.TopMargin.Hundredths(0),
                paper.Width - ps.LeftMargin.Hundredths(0) - ps.RightMargin.Hundredths(0),
                paper.Height - ps.TopMargin.Hundredths(0) - ps.BottomMargin.Hundredths(0));
            foreach (var o in body.Children)
            {
                var obj = o;
                flowed.Add(new PageDef { Size = paper, Paint = g => obj.Draw(g, area) });
            }
        }

        internal List<PageDef> Pages
        {
            get
            {
                if (flowed.Count == 0 && body.Children.Count > 0) Reflow();
                var all = new List<PageDef>(fixedPages);
                all.AddRange(flowed);
                return all;
            }
        }

        internal static SizeF PaperSize(PaperKind kind, bool landscape)
        {
            SizeF s;
            switch (kind)
            {
                // Only A5, B5 and Letter have their own sizes here. Every other paper kind, custom
                // sizes included, is laid out as A4 (827 x 1169 hundredths of an inch), whereas C1
                // uses the size of the kind chosen.
                case PaperKind.A5: s = new SizeF(583, 827); break;
                case PaperKind.B5: s = new SizeF(717, 1012); break;
                case PaperKind.Letter: s = new SizeF(850, 1100); break;
                default: s = new SizeF(827, 1169); break;
            }
            return landscape ? new SizeF(s.Height, s.Width) : s;
        }
    }

    public class PageLayout
    {
        private readonly C1PageSettings pageSettings = new C1PageSettings();

        public C1PageSettings PageSettings { get { return pageSettings; } }
    }

    public class C1PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public bool Landscape { get; set; }
        public Unit LeftMargin { get; set; } = "10mm";
        public Unit TopMargin { get; set; } = "10mm";
        public Unit RightMargin { get; set; } = "10mm";
        public Unit BottomMargin { get; set; } = "10mm";
    }

    // A length such as "3mm", "1.5cm", "1in", "10pt" or "auto".
    public struct Unit
    {
        private readonly string text;

        public Unit(string text) { this.text = text; }

        public static implicit operator Unit(string text) { return new Unit(text); }

        public bool IsAuto { get { return string.IsNullOrEmpty(text) || text.Trim().Equals("auto", StringComparison.OrdinalIgnoreCase); } }

        // the length in hundredths of an inch (auto gives the fallback)
        internal float Hundredths(float auto)
        {
            if (IsAuto) return auto;
            string t = text.Trim().ToLowerInvariant();
            string[] units = { "mm", "cm", "in", "pt" };
            float[] per = { 100f / 25.4f, 1000f / 25.4f, 100f, 100f / 72f };
            for (int i = 0; i < units.Length; i++)
            {
                if (!t.EndsWith(units[i])) continue;
                float v;
                if (float.TryParse(t.Substring(0, t.Length - units[i].Length), NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return v * per[i];
            }
            float plain;
            return float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out plain) ? plain : auto;
        }

        public override string ToString() { return text ?? "auto"; }
    }

    public class RenderObject
    {
        public Unit Width { get; set; }
        public Unit Height { get; set; }

        internal virtual void Draw(Graphics g, RectangleF area) { }
    }

    public class RenderArea : RenderObject
    {
        private readonly RenderObjectCollection children = new RenderObjectCollection();

        public RenderObjectCollection Children { get { return children; } }

        internal override void Draw(Graphics g, RectangleF area)
        {
            foreach (var c in children) c.Draw(g, area);
        }
    }

    public class RenderObjectCollection : Collection<RenderObject>
    {
    }

    // A picture; with auto sizes it takes its natural size, shrunk to fit where it stands.
    public class RenderImage : RenderObject
    {
        public RenderImage() { }

        public RenderImage(Image image) { Image = image; }

        public Image Image { get; set; }

        internal override void Draw(Graphics g, RectangleF area)
        {
            if (Image == null) return;
            SizeF natural = PageDef.NaturalSize(Image);
            float w = Width.Hundredths(natural.Width), h = Height.Hundredths(natural.Height);
            if (Width.IsAuto && !Height.IsAuto && natural.Height > 0) w = natural.Width * h / natural.Height;
            if (Height.IsAuto && !Width.IsAuto && natural.Width > 0) h = natural.Height * w / natural.Width;
            float scale = Math.Min(1f, Math.Min(area.Width / Math.Max(1f, w), area.Height / Math.Max(1f, h)));
            PageDef.DrawPicture(g, Image, new RectangleF(area.X, area.Y, w * scale, h * scale));
        }
    }

    // A grid of equal cells over the area it stands in.
    public class RenderTable : RenderObject
    {
        private readonly TableCells cells;

        public RenderTable() : this(1, 1) { }

        public RenderTable(int rows, int cols) { cells = new TableCells(rows, cols); }

        public TableCells Cells { get { return cells; } }

        internal override void Draw(Graphics g, RectangleF area)
        {
            // Every cell gets an equal share of the area: a 2 x 4 table on an area 1000 wide gets
            // columns 250 wide. In C1, rows grow to fit their content instead.
            float cw = area.Width / cells.Cols, rh = area.Height / cells.Rows;
            for (int r = 0; r < cells.Rows; r++)
                for (int c = 0; c < cells.Cols; c++)
                {
                    var o = cells[r, c].RenderObject;
                    if (o != null) o.Draw(g, new RectangleF(area.X + c * cw, area.Y + r * rh, cw, rh));
                }
        }
    }

    public class TableCells
    {
        private readonly TableCell[,] cells;

        internal TableCells(int rows, int cols)
        {
            cells = new TableCell[Math.Max(1, rows), Math.Max(1, cols)];
            for (int r = 0; r < cells.GetLength(0); r++)
                for (int c = 0; c < cells.GetLength(1); c++) cells[r, c] = new TableCell();
        }

        internal int Rows { get { return cells.GetLength(0); } }
        internal int Cols { get { return cells.GetLength(1); } }

        public TableCell this[int row, int col] { get { return cells[row, col]; } }
    }

    public class TableCell
    {
        public RenderObject RenderObject { get; set; }
    }

    // Several documents printed, previewed or exported one after another.
    public class C1MultiDocument : Component
    {
        private readonly C1MultiDocumentItemCollection items = new C1MultiDocumentItemCollection();

        public C1MultiDocumentItemCollection Items { get { return items; } }

        public int PageCount { get { return AllPages().Count; } }

        public void Clear() { items.Clear(); }

        internal List<PageDef> AllPages()
        {
            var all = new List<PageDef>();
            foreach (var d in items) all.AddRange(d.Pages);
            return all;
        }

        /// <summary>
        /// showProgress is ignored here, while C1 can show a progress dialog when printing.
        /// </summary>
        public void Print(PrinterSettings printerSettings, bool showProgress)
        {
            using (var pd = MakePrintDocument(AllPages()))
            {
                if (printerSettings != null) pd.PrinterSettings = printerSettings;
                pd.Print();
            }
        }

        public void Export(string fileName) { Export(fileName, false); }

        // the file name's extension chooses the format: .pdf, .xls/.xlsx, or RTF for .rtf and .doc
        public void Export(string fileName, bool showOptions)
        {
            // showOptions is ignored, so no export options dialog appears as it can in C1. Each
            // format here holds only pictures of the pages, with no selectable text or spreadsheet
            // cells, unlike C1's exports.
            var pages = AllPages();
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext == ".xls" || ext == ".xlsx") Exporter.ToExcel(pages, fileName, ext == ".xlsx");
            else if (ext == ".rtf" || ext == ".doc") Exporter.ToRtf(pages, fileName);
            else Exporter.ToPdf(pages, fileName);
        }

        // a printable document of the pages, each page at its own paper size
        internal static PrintDocument MakePrintDocument(List<PageDef> pages)
        {
            var pd = new PrintDocument();
            int next = 0;
            pd.BeginPrint += (s, e) => next = 0;
            pd.QueryPageSettings += (s, e) =>
            {
                if (next >= pages.Count) return;
                var size = pages[next].Size;
                e.PageSettings.Landscape = false;
                e.PageSettings.PaperSize = new PaperSize("Page", (int)size.Width, (int)size.Height);
            };
            pd.PrintPage += (s, e) =>
            {
                if (next < pages.Count)
                {
                    pages[next].Print(e.Graphics);
                }
                next++;
                e.HasMorePages = next < pages.Count;
            };
            return pd;
        }
    }

    public class C1MultiDocumentItemCollection : Collection<C1PrintDocument>
    {
    }

    internal static class Exporter
    {
        public static void ToPdf(List<PageDef> pages, string fileName)
        {
            using (var pdf = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (var p in pages) AddPdfPage(pdf, p.Size, p.ToBitmap(150));
                if (pdf.PageCount == 0) pdf.AddPage();
                pdf.Save(fileName);
            }
        }

        // a page of the PDF (size in hundredths of an inch) showing the picture over the whole page
        internal static void AddPdfPage(PdfSharp.Pdf.PdfDocument pdf, SizeF size, Bitmap picture)
        {
            var page = pdf.AddPage();
            page.Width = PdfSharp.Drawing.XUnit.FromPoint(size.Width * 0.72);
            page.Height = PdfSharp.Drawing.XUnit.FromPoint(size.Height * 0.72);
            using (picture)
            using (var ms = new MemoryStream())
            {
                picture.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                using (var gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page))
                using (var img = PdfSharp.Drawing.XImage.FromStream(ms))
                    gfx.DrawImage(img, 0, 0, page.Width.Point, page.Height.Point);
            }
        }

        public static void ToRtf(List<PageDef> pages, string fileName)
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0");
            for (int i = 0; i < pages.Count; i++)
            {
                var p = pages[i];
                if (i > 0) sb.Append(@"\page");
                using (var bmp = p.ToBitmap(150))
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    int twW = (int)(p.Size.Width * 14.4), twH = (int)(p.Size.Height * 14.4);
                    sb.AppendFormat(@"{{\pict\pngblip\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ", bmp.Width, bmp.Height, twW, twH);
                    foreach (byte b in ms.ToArray()) sb.Append(b.ToString("x2"));
                    sb.Append("}");
                }
            }
            sb.Append("}");
            File.WriteAllText(fileName, sb.ToString(), Encoding.ASCII);
        }

        public static void ToExcel(List<PageDef> pages, string fileName, bool xlsx)
        {
            NPOI.SS.UserModel.IWorkbook book = xlsx ? (NPOI.SS.UserModel.IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            for (int i = 0; i < pages.Count; i++)
            {
                var sheet = book.CreateSheet("Page" + (i + 1));
                using (var bmp = pages[i].ToBitmap(96))
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    int pic = book.AddPicture(ms.ToArray(), NPOI.SS.UserModel.PictureType.PNG);
                    var anchor = book.GetCreationHelper().CreateClientAnchor();
                    anchor.Col1 = 0;
                    anchor.Row1 = 0;
                    sheet.CreateDrawingPatriarch().CreatePicture(anchor, pic).Resize();
                }
            }
            if (pages.Count == 0) book.CreateSheet("Page1");
            using (var fs = File.Create(fileName)) book.Write(fs);
        }
    }
}
