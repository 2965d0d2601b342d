using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using QuanoTo;

namespace EMP
{
    /// <summary>
    /// 열전사 라벨 프린터(택배 송장 라벨) 드라이버. 서버의 라벨 양식 규칙(OMP GetFXDetailFormat)대로 주문 값을 채워
    /// 프린터 컨트롤(QuanoTo 의 ITEC_DO: PrinterOpen/SetPaper/PrintText/PrintLine/PrintImage/PrinterClose)에 보낸다.
    /// 컨트롤(COM)이 설치되지 않은 PC 에서는 같은 명령을 Windows 인쇄(GDI)로 그 프린터에 찍는다.
    ///
    /// 양식 규칙은 항목마다 사전: type(paper/text/textext/line/box/image), x, y, x2, y2, font, size, wsize, hsize,
    /// bold(Y/N), angle, thick, width, height, mag, text. text 안의 {필드} 는 주문 값으로 바뀐다 (예: "{gname} 님").
    /// </summary>
    public class ZALDEFEN_Driver
    {
        /// <summary>
        /// Printer used only by the GDI fallback; it is resolved once in the constructor.
        /// </summary>
        private readonly string printerName;

        public ZALDEFEN_Driver(string printerName)
        {
            // A null or empty name falls back to the name on a new PrinterSettings, which is the
            // system default printer.
            this.printerName = string.IsNullOrEmpty(printerName) ? new PrinterSettings().PrinterName : printerName;
        }

        /// <summary>
        /// 묶음(키)마다 라벨 한 장: 묶음의 첫 주문 값으로 찍고, {count_sum}/{pname_all} 은 묶음 전체로 채운다
        /// </summary>
        public void Label_Print(List<Dictionary<string, string>> rules, Dictionary<string, List<DataRow>> labels)
        {
            // Groups whose list is null or empty are dropped, so they produce no blank label; the
            // dictionary keys are not used.
            Print(rules, labels.Select(o => o.Value).Where(o => o != null && o.Count > 0).ToList());
        }

        /// <summary>
        /// 주문마다 라벨 한 장 (A 계열 양식)
        /// </summary>
        public void Label_Print2(List<Dictionary<string, string>> rules, Dictionary<string, List<DataRow>> labels)
        {
            // Each row becomes its own one-row page, so {count_sum} and {pname_all} describe only
            // that order. A null group counts as empty. Example: groups of 2 and 3 rows give 5
            // labels.
            Print(rules, labels.SelectMany(o => o.Value ?? new List<DataRow>()).Select(o => new List<DataRow>() { o }).ToList());
        }

        private void Print(List<Dictionary<string, string>> rules, List<List<DataRow>> pages)
        {
            // Returning before OpenPrinter means no printer object is created when there is
            // nothing to print.
            if (pages.Count == 0) return;
            ITEC_DO printer = OpenPrinter();
            try
            {
                foreach (var page in pages)
                {
                    // Each page is bracketed by PrinterOpen and PrinterClose; the GDI fallback
                    // records commands only between these two calls.
                    printer.PrinterOpen();
                    foreach (var rule in rules)
                    {
                        SendRule(printer, rule, page);
                    }
                    printer.PrinterClose();
                }
            }
            finally
            {
                // Only the GDI fallback buffers pages, so only it needs Flush. Doing this in
                // finally still prints the pages already closed when a later rule throws.
                var gdi = printer as GdiLabelPrinter;
                if (gdi != null) gdi.Flush();
            }
        }

        /// <summary>
        /// 설치된 라벨 프린터 컨트롤, 없으면 GDI 로 찍는 대신 프린터
        /// </summary>
        private ITEC_DO OpenPrinter()
        {
            // Any exception from constructing BRIDELOR is discarded, and the GDI fallback is used
            // instead.
            try
            {
                return new BRIDELOR();
            }
            catch { }
            return new GdiLabelPrinter(printerName);
        }

        /// <summary>
        /// Returns def when the key is missing or its text is not an integer, so both "12.5" and ""
        /// give def.
        /// </summary>
        private static int I(Dictionary<string, string> rule, string key, int def = 0)
        {
            string v;
            int n;
            return rule.TryGetValue(key, out v) && int.TryParse(v, out n) ? n : def;
        }

        /// <summary>
        /// Returns def only when the key is missing or its value is null; an empty string is
        /// returned as is.
        /// </summary>
        private static string S(Dictionary<string, string> rule, string key, string def = "")
        {
            string v;
            return rule.TryGetValue(key, out v) && v != null ? v : def;
        }

        /// <summary>
        /// text 안의 {필드} 를 주문 값으로 바꾼다. {count_sum} 은 수량 합, {pname_all} 은 상품명(옵션) 모두.
        /// </summary>
        public static string FillText(string text, List<DataRow> rows)
        {
            // With no rows the text comes back unfilled, and a null text becomes an empty string.
            if (string.IsNullOrEmpty(text) || rows.Count == 0) return text ?? "";
            var first = rows[0];
            // Only names made of ASCII letters, digits and underscores inside braces are replaced;
            // anything else in braces stays literal.
            return Regex.Replace(text, @"\{([A-Za-z0-9_]+)\}", m =>
            {
                string f = m.Groups[1].Value;
                // Count values that are not numbers add 0. Example: counts "2", "3" and "x" give
                // "5".
                if (f == "count_sum") return rows.Sum(o => { double d; return double.TryParse(Convert.ToString(o["count"]), out d) ? d : 0; }).ToString();
                // Each row becomes pname, then popt in parentheses when it is not empty, then " x"
                // and the count, all joined by " / ". Example: "Shirt(Red) x2 / Cap x1".
                if (f == "pname_all") return string.Join(" / ", rows.Select(o => string.Format("{0}{1} x{2}", o["pname"], string.IsNullOrEmpty(Convert.ToString(o["popt"])) ? "" : "(" + o["popt"] + ")", o["count"])).ToArray());
                // Other names are read from the first row only. A name that is not a column, such
                // as {abc}, is left unchanged in the output.
                return first.Table.Columns.Contains(f) ? Convert.ToString(first[f]) : m.Value;
            });
        }

        private static void SendRule(ITEC_DO p, Dictionary<string, string> rule, List<DataRow> rows)
        {
            // Type matching ignores case. An unknown or missing type falls through the switch, and
            // the rule is skipped.
            string type = S(rule, "type").ToLower();
            // Bold is on only for "Y" or "y"; any other value, or no value, means regular.
            bool bold = S(rule, "bold").ToUpper() == "Y";
            switch (type)
            {
                case "paper":
                    // The defaults are 100 by 150; the GDI fallback reads them as millimetres.
                    p.SetPaper(I(rule, "width", 100), I(rule, "height", 150));
                    break;
                case "text":
                    // When the rule lacks them, size defaults to 10 and angle to 0.
                    p.PrintText(I(rule, "x"), I(rule, "y"), S(rule, "font", "굴림"), I(rule, "size", 10), bold, I(rule, "angle"), FillText(S(rule, "text"), rows));
                    break;
                case "textext":
                    p.PrintTextExt(I(rule, "x"), I(rule, "y"), S(rule, "font", "굴림"), I(rule, "wsize", 10), I(rule, "hsize", 10), bold, I(rule, "angle"), FillText(S(rule, "text"), rows));
                    break;
                case "line":
                case "box":
                    // Lines and boxes share one call. The last argument is true only for "box",
                    // where x,y and x2,y2 are taken as opposite corners.
                    p.PrintLine(I(rule, "x"), I(rule, "y"), I(rule, "x2"), I(rule, "y2"), I(rule, "thick", 1), type == "box");
                    break;
                case "image":
                    // The text field holds the image file name, so it can also contain
                    // placeholders.
                    p.PrintImage(I(rule, "x"), I(rule, "y"), I(rule, "mag", 1), I(rule, "angle"), FillText(S(rule, "text"), rows));
                    break;
            }
        }

        /// <summary>
        /// 라벨 프린터 컨트롤이 없는 PC 에서 같은 명령을 Windows 인쇄로 찍는다 (좌표 단위는 0.1mm).
        /// PrinterOpen~PrinterClose 사이의 명령이 한 장이다.
        /// </summary>
        private class GdiLabelPrinter : ITEC_DO
        {
            private readonly string printerName;
            /// <summary>
            /// Finished pages, each a list of drawing actions that Flush replays against the print
            /// Graphics.
            /// </summary>
            private readonly List<List<Action<Graphics>>> pages = new List<List<Action<Graphics>>>();
            /// <summary>
            /// Page being recorded. It is null outside PrinterOpen/PrinterClose, which makes
            /// drawing calls there do nothing.
            /// </summary>
            private List<Action<Graphics>> current;
            /// <summary>
            /// Paper size shared by every page of a job; the value set last before Flush is used
            /// for all pages.
            /// </summary>
            private int paperW = 1000, paperH = 1500; // 0.1mm

            public GdiLabelPrinter(string printerName) { this.printerName = printerName; }

            /// <summary>
            /// Converts 0.1 mm units to the millimetre page unit that Flush sets; 250 becomes 25
            /// mm.
            /// </summary>
            private static float Mm(int v) { return v / 10f; }

            public void PrinterOpen() { current = new List<Action<Graphics>>(); }
            /// <summary>
            /// An opened page is added even when nothing was drawn on it, so it prints as a blank
            /// page.
            /// </summary>
            public void PrinterClose() { if (current != null) pages.Add(current); current = null; }
            /// <summary>
            /// Input is in millimetres and is stored in 0.1 mm units; 100 by 150 becomes 1000 by
            /// 1500.
            /// </summary>
            public void SetPaper(int pWidth, int pHeight) { paperW = pWidth * 10; paperH = pHeight * 10; }

            public void PrintText(int x, int y, string font, int size, bool bold, int angle, string text)
            {
                // Plain text uses the same size for width and height.
                PrintTextExt(x, y, font, size, size, bold, angle, text);
            }

            public void PrintTextExt(int x, int y, string font, int w, int h, bool bold, int angle, string text)
            {
                current?.Add(g =>
                {
                    // Only h sets the font size, in points and at least 1; w is not used on this
                    // path. The font is created and disposed at print time.
                    using (var f = new Font(string.IsNullOrEmpty(font) ? "굴림" : font, Math.Max(1, h), bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point))
                    {
                        // The origin is moved to the text position before rotating, so the text
                        // turns by angle degrees around its own start point. Restore keeps this
                        // transform from carrying into the next command.
                        var state = g.Save();
                        g.TranslateTransform(Mm(x), Mm(y));
                        g.RotateTransform(angle);
                        g.DrawString(text ?? "", f, Brushes.Black, 0, 0);
                        g.Restore(state);
                    }
                });
            }

            public void PrintImage(int x, int y, int mag, int angle, string fileName)
            {
                current?.Add(g =>
                {
                    // The file is checked at print time, and a missing file is simply skipped.
                    if (!System.IO.File.Exists(fileName)) return;
                    using (var img = Image.FromFile(fileName))
                    {
                        // The drawn size is pixels times mag over 8, in millimetres, with mag at
                        // least 1. Example: a 240-pixel-wide image at mag 2 is 60 mm wide.
                        g.DrawImage(img, Mm(x), Mm(y), img.Width * Math.Max(1, mag) / 8f, img.Height * Math.Max(1, mag) / 8f);
                    }
                });
            }

            public void PrintLine(int sx, int sy, int ex, int ey, int thick, bool box)
            {
                current?.Add(g =>
                {
                    // Pen width is the thickness in millimetres, at least 0.1 mm, so thick 0 still
                    // draws a line.
                    using (var pen = new Pen(Color.Black, Math.Max(0.1f, Mm(thick))))
                    {
                        // Min and Abs let the two corners be given in any order.
                        if (box) g.DrawRectangle(pen, Mm(Math.Min(sx, ex)), Mm(Math.Min(sy, ey)), Mm(Math.Abs(ex - sx)), Mm(Math.Abs(ey - sy)));
                        else g.DrawLine(pen, Mm(sx), Mm(sy), Mm(ex), Mm(ey));
                    }
                });
            }

            /// <summary>
            /// These calls have no effect here; of this group only JobDelete acts, by dropping the
            /// recorded pages.
            /// </summary>
            public void PreviewOpen() { }
            public void PreviewClose() { }
            public void SetDriverStock(int pMethod, int lSensor, double lGap, int iMode, int pSpeed) { }
            public void SetCutter(int kCutter, int interval, int cChk, double cAdjust) { }
            public void SetAdjustment(int cChk, double fAdjust, double bAdjust) { }
            public void SetPrintDensity(int cChk, int dThermal, int tTransfer) { }
            public void JobPause() { }
            public void JobDelete() { pages.Clear(); }
            public void JobResume() { }
            public void SetEnergyType(int eType) { }

            /// <summary>
            /// 모은 장들을 프린터로 보낸다
            /// </summary>
            public void Flush()
            {
                // If nothing was recorded, no print job is created.
                if (pages.Count == 0) return;
                int index = 0;
                using (var doc = new PrintDocument())
                {
                    doc.DocumentName = "택배 라벨";
                    doc.PrinterSettings.PrinterName = printerName;
                    // PaperSize takes hundredths of an inch, so 0.1 mm values are divided by 254
                    // and multiplied by 100. Example: 1000 by 1500 becomes 393 by 590.
                    doc.DefaultPageSettings.PaperSize = new PaperSize("label", (int)(paperW / 254f * 100), (int)(paperH / 254f * 100));
                    doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    // The handler runs once per printed page. index picks the recorded page, and
                    // HasMorePages asks for another page until all have been drawn.
                    doc.PrintPage += (s, e) =>
                    {
                        // Millimetre page units match the values Mm returns.
                        e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                        foreach (var cmd in pages[index]) cmd(e.Graphics);
                        index++;
                        e.HasMorePages = index < pages.Count;
                    };
                    doc.Print();
                }
                // Clearing after printing keeps a later Flush from printing the same pages again.
                pages.Clear();
            }
        }
    }
}
