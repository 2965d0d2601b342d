// Stand-in for ComponentOne C1.C1Report (commercial, served by no registry): a banded report that keeps its definition,
// fields, layout and data source and renders them plainly onto pages with GDI+.
// A definition is XML: <Report> elements (in a <Reports> root or alone) holding <Name>, optional <Layout> (Width, Orientation,
// PaperSize, MarginLeft/Top/Right/Bottom, CustomWidth/Height), optional <Sections> of <Section> (Type, Height, Visible)
// and <Fields> of <Field> (Name, Section, Text, Calculated, Left, Top, Width, Height, Visible, Align, Subreport, Font with
// Name/Size/Bold). Lengths are twips; sections are 0 detail, 1 report header, 2 report footer, 3 page header, 4 page footer.
// A calculated field's Text is joined with '&' from "literals", [column] or column names, Page, Pages and Now().
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using C1.C1Preview;

namespace C1.C1Report
{
    public class C1Report : Component, ISupportInitialize
    {
        private const float TwipsPerHundredth = 14.4f;
        private readonly FieldCollection fields = new FieldCollection();
        private readonly Layout layout = new Layout();
        private readonly DataSource dataSource = new DataSource();
        private readonly CompatibilityOptions compatibilityOptions = new CompatibilityOptions();
        private readonly Dictionary<int, SectionInfo> sections = new Dictionary<int, SectionInfo>();
        private readonly PrintDocument document;
        private XElement definition;
        private string definitionText;
        private string reportName;
        private List<PageDef> pages = new List<PageDef>();

        public C1Report()
        {
            document = MakeDocument();
        }

        public FieldCollection Fields { get { return fields; } }
        public Layout Layout { get { return layout; } }
        public DataSource DataSource { get { return dataSource; } }
        public CompatibilityOptions CompatibilityOptions { get { return compatibilityOptions; } }

        // prints the pages of the last Render
        public PrintDocument Document { get { return document; } }

        // the pages of the last Render as a print document (rendered here if not since the last Load/Clear)
        public C1PrintDocument C1Document { get { if (pages.Count == 0) Render(); return new C1PrintDocument(pages); } }

        public string ReportDefinition
        {
            get { return definitionText; }
            set
            {
                definitionText = value;
                definition = null;
                if (string.IsNullOrEmpty(value)) return;
                try { definition = XElement.Parse(value); }
                catch (System.Xml.XmlException) { return; }
                LoadReport(definition, reportName);
            }
        }

        public string ReportName
        {
            get { return reportName; }
            set
            {
                reportName = value;
                if (definition != null) LoadReport(definition, value);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        public void Clear()
        {
            fields.Clear();
            sections.Clear();
            layout.Reset();
            dataSource.Recordset = null;
            pages = new List<PageDef>();
        }

        // loads the report of that name from a definition file
        public void Load(string fileName, string reportName)
        {
            var root = XElement.Load(fileName);
            if (!LoadReport(root, reportName)) throw new ArgumentException("Report not found: " + reportName);
            definition = root;
            definitionText = root.ToString();
            this.reportName = reportName;
        }

        private bool LoadReport(XElement root, string name)
        {
            var reports = root.Name.LocalName == "Report" ? new[] { root } : root.Descendants("Report").ToArray();
            var report = reports.FirstOrDefault(r => (string)r.Element("Name") == name) ?? (string.IsNullOrEmpty(name) ? reports.FirstOrDefault() : null);
            if (report == null) return false;
            Clear();
            var lay = report.Element("Layout");
            if (lay != null) layout.Read(lay);
            foreach (var s in report.Descendants("Section"))
            {
                var info = new SectionInfo { Height = Num(s, "Height", -1), Visible = Flag(s, "Visible", true) };
                sections[(int)Num(s, "Type", 0)] = info;
            }
            foreach (var f in report.Descendants("Field"))
            {
                if (f.Ancestors("Report").First() != report) continue;
                var field = new Field
                {
                    Name = (string)f.Element("Name") ?? "",
                    Text = (string)f.Element("Text") ?? "",
                    Calculated = Flag(f, "Calculated", false),
                    Section = (int)Num(f, "Section", 0),
                    Left = Num(f, "Left", 0),
                    Top = Num(f, "Top", 0),
                    Width = Num(f, "Width", 1440),
                    Height = Num(f, "Height", 300),
                    Visible = Flag(f, "Visible", true),
                };
                FieldAlignEnum align;
                if (Enum.TryParse((string)f.Element("Align") ?? "", out align)) field.Align = align;
                var font = f.Element("Font");
                if (font != null)
                    field.Font = new Font((string)font.Element("Name") ?? "Dotum", (float)Num(font, "Size", 9), Flag(font, "Bold", false) ? FontStyle.Bold : FontStyle.Regular);
                string sub = (string)f.Element("Subreport");
                if (!string.IsNullOrEmpty(sub))
                {
                    var subreport = new C1Report();
                    if (subreport.LoadReport(root, sub)) field.Subreport = subreport;
                }
                fields.Add(field);
            }
            return true;
        }

        private static double Num(XElement e, string name, double fallback)
        {
            double d;
            var c = e.Element(name);
            return c != null && double.TryParse(c.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : fallback;
        }

        private static bool Flag(XElement e, string name, bool fallback)
        {
            var c = e.Element(name);
            if (c == null) return fallback;
            string v = c.Value.Trim();
            return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase) || v == "-1";
        }

        // lays the records out on pages: report header, then for each page its page header, the details that fit
        // and its page footer, then the report footer
        public void Render()
        {
            SizeF paper = PaperSize();
            float left = (float)layout.MarginLeft / TwipsPerHundredth, top = (float)layout.MarginTop / TwipsPerHundredth;
            float bottom = paper.Height - (float)layout.MarginBottom / TwipsPerHundredth;
            var rows = Rows();
            var bands = new List<Band>();
            float pageHeaderH = SectionHeight(3), pageFooterH = SectionHeight(4);
            float y = top + pageHeaderH, limit = bottom - pageFooterH;
            var pageBands = new List<List<Band>> { bands };

            Action<int, DataRow, int> place = (section, row, index) =>
            {
                float h = SectionHeight(section);
                if (h <= 0) return;
                if (y + h > limit && bands.Count > 0)
                {
                    bands = new List<Band>();
                    pageBands.Add(bands);
                    y = top + pageHeaderH;
                }
                bands.Add(new Band { Section = section, Row = row, Y = y });
                y += h;
            };

            // Only the report header, the detail rows and the report footer are placed, besides
            // the page header and footer drawn per page. C1Report would also render group headers
            // and footers around the detail, but group sections and sorting are not handled here.
            place(1, rows.Count > 0 ? rows[0] : null, 0);
            for (int i = 0; i < rows.Count; i++) place(0, rows[i], i);
            place(2, rows.Count > 0 ? rows[rows.Count - 1] : null, rows.Count - 1);

            var made = new List<PageDef>();
            int pageCount = pageBands.Count;
            for (int p = 0; p < pageCount; p++)
            {
                var list = pageBands[p];
                int pageNo = p + 1;
                DataRow first = list.Select(b => b.Row).FirstOrDefault(r => r != null) ?? (rows.Count > 0 ? rows[0] : null);
                made.Add(new PageDef
                {
                    Size = paper,
                    Paint = g =>
                    {
                        DrawSection(g, 3, first, left, top, pageNo, pageCount);
                        foreach (var b in list) DrawSection(g, b.Section, b.Row, left, b.Y, pageNo, pageCount);
                        DrawSection(g, 4, first, left, bottom - pageFooterH, pageNo, pageCount);
                    }
                });
            }
            pages = made;
        }

        public List<Metafile> GetPageImages()
        {
            return pages.Select(p => p.ToMetafile()).ToList();
        }

        private SizeF PaperSize()
        {
            bool landscape = layout.Orientation == OrientationEnum.Landscape;
            if (layout.PaperSize == PaperKind.Custom && layout.CustomWidth > 0 && layout.CustomHeight > 0)
            {
                var s = new SizeF((float)layout.CustomWidth / TwipsPerHundredth, (float)layout.CustomHeight / TwipsPerHundredth);
                return landscape ? new SizeF(s.Height, s.Width) : s;
            }
            return C1PrintDocument.PaperSize(layout.PaperSize, landscape);
        }

        private List<DataRow> Rows()
        {
            var rs = dataSource.Recordset;
            DataTable t = rs as DataTable;
            if (rs is DataView) return ((DataView)rs).Cast<DataRowView>().Select(v => v.Row).ToList();
            if (rs is DataSet && ((DataSet)rs).Tables.Count > 0) t = ((DataSet)rs).Tables[0];
            return t == null ? new List<DataRow>() : t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
        }

        // height of a section in hundredths of an inch: as defined, else down to its lowest field
        private float SectionHeight(int section)
        {
            SectionInfo info;
            if (sections.TryGetValue(section, out info))
            {
                if (!info.Visible) return 0;
                if (info.Height >= 0) return (float)info.Height / TwipsPerHundredth;
            }
            var inSection = fields.Where(f => f.Section == section).ToList();
            return inSection.Count == 0 ? 0 : (float)inSection.Max(f => f.Top + f.Height) / TwipsPerHundredth;
        }

        private void DrawSection(Graphics g, int section, DataRow row, float x, float y, int page, int pages)
        {
            foreach (var f in fields)
            {
                if (f.Section != section || !f.Visible) continue;
                var rect = new RectangleF(x + (float)f.Left / TwipsPerHundredth, y + (float)f.Top / TwipsPerHundredth, (float)f.Width / TwipsPerHundredth, (float)f.Height / TwipsPerHundredth);
                if (f.Subreport != null)
                {
                    f.Subreport.DrawRecords(g, rect);
                    continue;
                }
                string text = f.Calculated ? Evaluate(f.Text, row, page, pages) : f.Text;
                // The text is wrapped inside the field's fixed rectangle and clipped there. In
                // C1Report, a field that can grow would instead enlarge its section to fit the
                // text.
                using (var fmt = Format(f.Align))
                    g.DrawString(text ?? "", PageDef.WorldFont(f.Font ?? DefaultFont), Brushes.Black, rect, fmt);
            }
        }

        private static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 9f);

        // a subreport draws its detail section once per record, one under another, inside the field
        internal void DrawRecords(Graphics g, RectangleF rect)
        {
            var state = g.Save();
            g.SetClip(rect);
            float h = SectionHeight(0), y = rect.Top;
            var rows = Rows();
            DrawSection(g, 1, rows.FirstOrDefault(), rect.Left, y, 1, 1);
            y += SectionHeight(1);
            foreach (var r in rows)
            {
                if (h <= 0 || y > rect.Bottom) break;
                DrawSection(g, 0, r, rect.Left, y, 1, 1);
                y += h;
            }
            g.Restore(state);
        }

        private static StringFormat Format(FieldAlignEnum align)
        {
            var f = new StringFormat();
            string n = align.ToString();
            f.Alignment = n.StartsWith("Center") ? StringAlignment.Center : n.StartsWith("Right") ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = n.EndsWith("Middle") ? StringAlignment.Center : n.EndsWith("Bottom") ? StringAlignment.Far : StringAlignment.Near;
            return f;
        }

        /// <summary>
        /// Only literals, column names, Page, Pages and Now() joined by '&amp;' are understood, and
        /// any other part is copied through as text, whereas C1Report evaluates VBScript
        /// expressions. For example, "Page " &amp; [Page] &amp; " of " &amp; Pages gives "Page 2 of
        /// 5" on the second of five pages, unless the row has a column named Page.
        /// </summary>
        private static string Evaluate(string expr, DataRow row, int page, int pages)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < expr.Length; i++)
            {
                char c = expr[i];
                if (c == '"') quoted = !quoted;
                else if (!quoted && (c == '(' || c == '[')) depth++;
                else if (!quoted && (c == ')' || c == ']')) depth--;
                else if (!quoted && depth == 0 && c == '&') { parts.Add(expr.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(expr.Substring(start));
            var sb = new System.Text.StringBuilder();
            foreach (var raw in parts)
            {
                string t = raw.Trim();
                if (t.Length >= 2 && t[0] == '"' && t[t.Length - 1] == '"') { sb.Append(t.Substring(1, t.Length - 2)); continue; }
                string name = t.Trim('[', ']');
                if (row != null && row.Table.Columns.Contains(name)) { sb.Append(Convert.ToString(row[name])); continue; }
                if (name.Equals("Page", StringComparison.OrdinalIgnoreCase)) { sb.Append(page); continue; }
                if (name.Equals("Pages", StringComparison.OrdinalIgnoreCase)) { sb.Append(pages); continue; }
                if (name.Equals("Now()", StringComparison.OrdinalIgnoreCase)) { sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm")); continue; }
                sb.Append(t);
            }
            return sb.ToString();
        }

        private PrintDocument MakeDocument()
        {
            var pd = new PrintDocument();
            int next = 0;
            pd.BeginPrint += (s, e) => next = 0;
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

        private class Band
        {
            public int Section;
            public DataRow Row;
            public float Y;
        }

        private class SectionInfo
        {
            public double Height;
            public bool Visible;
        }
    }

    public class Field
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public FieldAlignEnum Align { get; set; }
        public C1Report Subreport { get; set; }
        internal bool Calculated;
        internal int Section;
        internal double Left, Top, Width, Height;
        internal Font Font;
    }

    public class FieldCollection : Collection<Field>
    {
        public Field this[string name]
        {
            get
            {
                foreach (var f in this) if (f.Name == name) return f;
                throw new ArgumentException("No field named " + name);
            }
        }

        public bool Contains(string name)
        {
            foreach (var f in this) if (f.Name == name) return true;
            return false;
        }
    }

    // Paper, orientation and margins; lengths in twips.
    public class Layout
    {
        public PaperKind PaperSize { get; set; }
        public OrientationEnum Orientation { get; set; }
        public double CustomWidth { get; set; }
        public double CustomHeight { get; set; }
        public double MarginLeft { get; set; }
        public double MarginRight { get; set; }
        public double MarginTop { get; set; }
        public double MarginBottom { get; set; }

        internal void Reset()
        {
            PaperSize = PaperKind.A4;
            Orientation = OrientationEnum.Portrait;
            CustomWidth = CustomHeight = 0;
            MarginLeft = MarginRight = MarginTop = MarginBottom = 1440 / 2;
        }

        internal void Read(XElement e)
        {
            PaperKind kind;
            if (Enum.TryParse((string)e.Element("PaperSize") ?? "", out kind)) PaperSize = kind;
            OrientationEnum o;
            if (Enum.TryParse((string)e.Element("Orientation") ?? "", out o)) Orientation = o;
            CustomWidth = Value(e, "CustomWidth", CustomWidth);
            CustomHeight = Value(e, "CustomHeight", CustomHeight);
            MarginLeft = Value(e, "MarginLeft", MarginLeft);
            MarginRight = Value(e, "MarginRight", MarginRight);
            MarginTop = Value(e, "MarginTop", MarginTop);
            MarginBottom = Value(e, "MarginBottom", MarginBottom);
        }

        private static double Value(XElement e, string name, double fallback)
        {
            double d;
            var c = e.Element(name);
            return c != null && double.TryParse(c.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : fallback;
        }

        public Layout() { Reset(); }
    }

    /// <summary>
    /// Only a Recordset is held here. C1Report's DataSource can also take a ConnectionString and a
    /// RecordSource to fetch its records itself, which this stub cannot do.
    /// </summary>
    public class DataSource
    {
        // a DataTable, DataView or DataSet whose records the report shows
        public object Recordset { get; set; }
    }

    public class CompatibilityOptions
    {
        public bool StretchBarCodesAsImages { get; set; }
    }

    public enum FieldAlignEnum { LeftTop, CenterTop, RightTop, LeftMiddle, CenterMiddle, RightMiddle, LeftBottom, CenterBottom, RightBottom }

    public enum OrientationEnum { Portrait, Landscape }
}
