// Stand-in for ComponentOne C1.C1Pdf (commercial, served by no registry): a PDF document drawn page by page.
// Text is laid out with GDI+ (RTF is read through a Windows Forms RichTextBox); Save hands the pages to PDFsharp,
// each page as a picture.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace C1.C1Pdf
{
    public class C1PdfDocument : Component
    {
        private const float Dpi = 150f;
        // A4 in points
        private static readonly SizeF PageSize = new SizeF(595f, 842f);
        private readonly List<List<Action<Graphics>>> pages = new List<List<Action<Graphics>>>();

        public C1PdfDocument()
        {
            Clear();
        }

        public float RotateAngle { get; set; }
        public bool UseFileCaching { get; set; }

        // the page in points
        public RectangleF PageRectangle { get { return new RectangleF(PointF.Empty, PageSize); } }

        public void Clear()
        {
            pages.Clear();
            pages.Add(new List<Action<Graphics>>());
        }

        public void NewPage()
        {
            pages.Add(new List<Action<Graphics>>());
        }

        // draws the text of the RTF from character firstChar on, wrapped in rect (points) on the current page;
        // gives the first character that did not fit, or int.MaxValue when all of it did
        public int DrawStringRtf(string rtf, Font font, Brush brush, RectangleF rect, int firstChar)
        {
            string text;
            using (var box = new RichTextBox())
            {
                box.Rtf = rtf;
                text = box.Text;
            }
            if (firstChar >= text.Length) return int.MaxValue;
            string rest = text.Substring(Math.Max(0, firstChar));
            int fitted, lines;
            // world units are points: the font is sized in them
            var f = new Font(font.FontFamily, font.SizeInPoints, font.Style, GraphicsUnit.World);
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                g.MeasureString(rest, f, rect.Size, StringFormat.GenericTypographic, out fitted, out lines);
            }
            if (fitted <= 0) fitted = Math.Min(rest.Length, 1);
            string part = rest.Substring(0, fitted);
            var b = (Brush)brush.Clone();
            pages[pages.Count - 1].Add(g => g.DrawString(part, f, b, rect, StringFormat.GenericTypographic));
            int next = Math.Max(0, firstChar) + fitted;
            return next >= text.Length ? int.MaxValue : next;
        }

        public void Save(string fileName)
        {
            using (var pdf = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (var drawings in pages)
                {
                    var page = pdf.AddPage();
                    page.Width = PdfSharp.Drawing.XUnit.FromPoint(PageSize.Width);
                    page.Height = PdfSharp.Drawing.XUnit.FromPoint(PageSize.Height);
                    using (var bmp = new Bitmap((int)(PageSize.Width * Dpi / 72), (int)(PageSize.Height * Dpi / 72)))
                    using (var ms = new MemoryStream())
                    {
                        bmp.SetResolution(Dpi, Dpi);
                        using (var g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.White);
                            g.ScaleTransform(Dpi / 72f, Dpi / 72f);
                            if (RotateAngle != 0) g.RotateTransform(RotateAngle);
                            foreach (var d in drawings) d(g);
                        }
                        bmp.Save(ms, ImageFormat.Png);
                        ms.Position = 0;
                        using (var gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page))
                        using (var img = PdfSharp.Drawing.XImage.FromStream(ms))
                            gfx.DrawImage(img, 0, 0, page.Width.Point, page.Height.Point);
                    }
                }
                pdf.Save(fileName);
            }
        }
    }
}
