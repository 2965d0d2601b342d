// Stand-in for Microsoft.Office.Interop.Excel (not served by any registry): ApplicationClass, the object EMP creates
// with `new ApplicationClass()` to fill a sheet or to convert a file. Here it is a small in-process Excel: a workbook
// of sheets of cells; Workbooks.Open reads an Excel 2003 XML spreadsheet (what Yogesh.ExcelXml writes) or an
// xls/xlsx file (through NPOI); SaveAs writes xls (NPOI HSSF), csv, XML
// spreadsheet or an html table (an xls with an open password cannot be written here: SaveAs then fails with a
// COMException, as Excel does when it cannot save). Cell colours and font sizes are kept and written to xls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range Columns { get; }
        Range UsedRange { get; }
        Range get_Range(object Cell1, object Cell2);
    }

    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; set; }
        object Value2 { get; set; }
        Interior Interior { get; }
        Font Font { get; }
        object AutoFit();
    }

    public interface Interior
    {
        object Color { get; set; }
    }

    public interface Font
    {
        object Size { get; set; }
        object Bold { get; set; }
    }

    public class ApplicationClass : Application
    {
        readonly WorkbooksImpl workbooks = new WorkbooksImpl();

        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool UserControl { get; set; }
        public Workbooks Workbooks { get { return workbooks; } }

        /// <summary>
        /// Quit only empties the workbook list here, while Excel's Quit ends the Excel application
        /// itself.
        /// </summary>
        public void Quit()
        {
            workbooks.List.Clear();
        }
    }

    class WorkbooksImpl : Workbooks
    {
        internal readonly List<WorkbookImpl> List = new List<WorkbookImpl>();

        public Workbook Add(object Template)
        {
            var wb = new WorkbookImpl();
            wb.Sheets.Add(new SheetImpl("Sheet1"));
            List.Add(wb);
            return wb;
        }

        /// <summary>
        /// Only Filename is read here, and ReadOnly, Password and the other arguments are ignored,
        /// while Excel applies them when it opens the file.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            var wb = WorkbookImpl.Load(Filename);
            List.Add(wb);
            return wb;
        }
    }

    class WorkbookImpl : Workbook
    {
        internal readonly List<SheetImpl> Sheets = new List<SheetImpl>();

        /// <summary>
        /// This stub always gives the first sheet, while Excel gives whichever sheet is active.
        /// </summary>
        public object ActiveSheet { get { return Sheets[0]; } }
        public string Password { get; set; }

        internal static WorkbookImpl Load(string fileName)
        {
            var wb = new WorkbookImpl();
            byte[] head = new byte[5];
            using (var fs = File.OpenRead(fileName)) fs.Read(head, 0, head.Length);
            string start = Encoding.ASCII.GetString(head).TrimStart('\uFEFF', '\xEF', '\xBB', '\xBF');
            if (start.StartsWith("<"))
            {
                var doc = new XmlDocument();
                doc.Load(fileName);
                var ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
                foreach (XmlElement ws in doc.SelectNodes("//ss:Worksheet", ns))
                {
                    var sheet = new SheetImpl(ws.GetAttribute("Name", "urn:schemas-microsoft-com:office:spreadsheet"));
                    int r = 0;
                    // Rows are numbered by their order in the table, and the row Index attribute
                    // is not read, while Excel places a row at its Index.
                    foreach (XmlElement row in ws.SelectNodes("ss:Table/ss:Row", ns))
                    {
                        r++;
                        int c = 0;
                        foreach (XmlElement cell in row.SelectNodes("ss:Cell", ns))
                        {
                            string idx = cell.GetAttribute("Index", "urn:schemas-microsoft-com:office:spreadsheet");
                            c = string.IsNullOrEmpty(idx) ? c + 1 : int.Parse(idx, CultureInfo.InvariantCulture);
                            var data = (XmlElement)cell.SelectSingleNode("ss:Data", ns);
                            if (data == null) continue;
                            string type = data.GetAttribute("Type", "urn:schemas-microsoft-com:office:spreadsheet");
                            double d;
                            // Only Number data becomes a double, and DateTime and Boolean data
                            // stay as text, while Excel converts them.
                            object v = type == "Number" && double.TryParse(data.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (object)d : data.InnerText;
                            sheet.Set(r, c, v);
                        }
                    }
                    wb.Sheets.Add(sheet);
                }
            }
            else
            {
                IWorkbook book;
                using (var fs = File.OpenRead(fileName)) book = WorkbookFactory.Create(fs);
                for (int i = 0; i < book.NumberOfSheets; i++)
                {
                    ISheet s = book.GetSheetAt(i);
                    var sheet = new SheetImpl(s.SheetName);
                    for (int r = s.FirstRowNum; r <= s.LastRowNum; r++)
                    {
                        IRow row = s.GetRow(r);
                        if (row == null) continue;
                        foreach (ICell cell in row.Cells)
                        {
                            object v = cell.CellType == CellType.Numeric ? (object)cell.NumericCellValue : cell.ToString();
                            sheet.Set(r + 1, cell.ColumnIndex + 1, v);
                        }
                    }
                    wb.Sheets.Add(sheet);
                }
            }
            if (wb.Sheets.Count == 0) wb.Sheets.Add(new SheetImpl("Sheet1"));
            return wb;
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            string file = Convert.ToString(Filename);
            string pw = Password as string;
            if (string.IsNullOrEmpty(pw)) pw = this.Password;
            // A plain int such as 6 is not a boxed XlFileFormat, so this stub saves it as xls,
            // while Excel takes the number as the format.
            XlFileFormat format = FileFormat is XlFileFormat ? (XlFileFormat)FileFormat : XlFileFormat.xlWorkbookNormal;
            switch (format)
            {
                case XlFileFormat.xlCSV:
                    File.WriteAllText(file, ToCsv(Sheets[0]), Encoding.Default);
                    break;
                case XlFileFormat.xlXMLSpreadsheet:
                    WriteXml(file);
                    break;
                case XlFileFormat.xlHtml:
                    File.WriteAllText(file, ToHtml(Sheets[0]), Encoding.UTF8);
                    break;
                // xlExcel7 also lands here and is written as an NPOI HSSF xls rather than in Excel
                // 95 format.
                default:
                    // NPOI 는 xls 를 암호로 잠가 쓰지 못한다: 암호 없는 파일을 내지 않고 Excel 처럼 COM 오류로 멈춘다.
                    if (!string.IsNullOrEmpty(pw))
                        throw new COMException("암호를 건 xls 파일은 이 환경에서 저장할 수 없습니다.", unchecked((int)0x800A03EC));
                    WriteXls(file);
                    break;
            }
        }

        /// <summary>
        /// This body is empty, so the workbook stays in the list and SaveChanges and Filename are
        /// ignored, while Excel closes the workbook and saves it when SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }

        void WriteXls(string file)
        {
            var book = new HSSFWorkbook();
            var styles = new Dictionary<string, ICellStyle>();
            foreach (var s in Sheets)
            {
                ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(s.Name) ? "Sheet" + (book.NumberOfSheets + 1) : s.Name);
                foreach (var kv in s.Cells)
                {
                    IRow row = sheet.GetRow(kv.Key.Item1 - 1) ?? sheet.CreateRow(kv.Key.Item1 - 1);
                    ICell cell = row.CreateCell(kv.Key.Item2 - 1);
                    object v = kv.Value.Value;
                    double d;
                    if (v is double || v is int || v is long || v is decimal || v is float)
                        cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    else if (v != null && !(v is string) && double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        cell.SetCellValue(d);
                    else
                        cell.SetCellValue(Convert.ToString(v));
                    if (kv.Value.Color.HasValue || kv.Value.FontSize.HasValue || kv.Value.Bold)
                    {
                        string key = string.Format("{0}|{1}|{2}", kv.Value.Color, kv.Value.FontSize, kv.Value.Bold);
                        ICellStyle st;
                        if (!styles.TryGetValue(key, out st))
                        {
                            st = book.CreateCellStyle();
                            if (kv.Value.Color.HasValue)
                            {
                                Color c = ColorTranslator.FromOle(kv.Value.Color.Value);
                                var palette = book.GetCustomPalette();
                                var hc = palette.FindSimilarColor(c.R, c.G, c.B);
                                st.FillForegroundColor = hc.Indexed;
                                st.FillPattern = FillPattern.SolidForeground;
                            }
                            IFont f = book.CreateFont();
                            if (kv.Value.FontSize.HasValue) f.FontHeightInPoints = kv.Value.FontSize.Value;
                            f.IsBold = kv.Value.Bold;
                            st.SetFont(f);
                            styles[key] = st;
                        }
                        cell.CellStyle = st;
                    }
                }
                foreach (int col in s.AutoFitColumns)
                {
                    try { sheet.AutoSizeColumn(col - 1); }
                    catch (Exception) { }
                }
            }
            using (var fs = File.Create(file)) book.Write(fs);
        }

        void WriteXml(string file)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            using (XmlWriter w = XmlWriter.Create(file, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                foreach (var s in Sheets)
                {
                    w.WriteStartElement("Worksheet", ss);
                    w.WriteAttributeString("Name", ss, s.Name);
                    w.WriteStartElement("Table", ss);
                    foreach (var r in s.Cells.GroupBy(kv => kv.Key.Item1).OrderBy(g => g.Key))
                    {
                        w.WriteStartElement("Row", ss);
                        w.WriteAttributeString("Index", ss, r.Key.ToString(CultureInfo.InvariantCulture));
                        foreach (var kv in r.OrderBy(kv => kv.Key.Item2))
                        {
                            w.WriteStartElement("Cell", ss);
                            w.WriteAttributeString("Index", ss, kv.Key.Item2.ToString(CultureInfo.InvariantCulture));
                            w.WriteStartElement("Data", ss);
                            bool number = kv.Value.Value is double || kv.Value.Value is int || kv.Value.Value is long;
                            w.WriteAttributeString("Type", ss, number ? "Number" : "String");
                            w.WriteString(Convert.ToString(kv.Value.Value, CultureInfo.InvariantCulture));
                            w.WriteEndElement();
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        static IEnumerable<string[]> Rows(SheetImpl s)
        {
            if (s.Cells.Count == 0) yield break;
            int rows = s.Cells.Keys.Max(k => k.Item1), cols = s.Cells.Keys.Max(k => k.Item2);
            for (int r = 1; r <= rows; r++)
            {
                var line = new string[cols];
                for (int c = 1; c <= cols; c++)
                {
                    CellValue v;
                    line[c - 1] = s.Cells.TryGetValue(Tuple.Create(r, c), out v) ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : "";
                }
                yield return line;
            }
        }

        static string ToCsv(SheetImpl s)
        {
            var sb = new StringBuilder();
            foreach (var line in Rows(s))
                sb.AppendLine(string.Join(",", line.Select(v => v.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v)));
            return sb.ToString();
        }

        static string ToHtml(SheetImpl s)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">");
            foreach (var line in Rows(s))
            {
                sb.Append("<tr>");
                foreach (var v in line) sb.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(v)).Append("</td>");
                sb.Append("</tr>");
            }
            return sb.Append("</table></body></html>").ToString();
        }
    }

    class CellValue
    {
        public object Value;
        public int? Color;
        public double? FontSize;
        public bool Bold;
    }

    class SheetImpl : _Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, CellValue> Cells = new Dictionary<Tuple<int, int>, CellValue>();
        internal readonly HashSet<int> AutoFitColumns = new HashSet<int>();

        public SheetImpl(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        internal CellValue Get(int row, int col)
        {
            CellValue v;
            var key = Tuple.Create(row, col);
            if (!Cells.TryGetValue(key, out v)) Cells[key] = v = new CellValue();
            return v;
        }

        internal void Set(int row, int col, object value)
        {
            Get(row, col).Value = value;
        }

        Range _Worksheet.Cells { get { return new RangeImpl(this, 1, 1, int.MaxValue, int.MaxValue); } }
        public Range Columns { get { return new RangeImpl(this, 1, 1, int.MaxValue, int.MaxValue); } }

        public Range UsedRange
        {
            get
            {
                if (Cells.Count == 0) return new RangeImpl(this, 1, 1, 1, 1);
                return new RangeImpl(this, Cells.Keys.Min(k => k.Item1), Cells.Keys.Min(k => k.Item2), Cells.Keys.Max(k => k.Item1), Cells.Keys.Max(k => k.Item2));
            }
        }

        /// <summary>"A1" 꼴의 두 칸 사이 (Cell2 가 없으면 한 칸)</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            // This stub takes only A1-style text, one cell per argument, while Excel also takes
            // Range objects, names and "A1:B2" in Cell1.
            var a = Parse(Convert.ToString(Cell1));
            var b = Cell2 == null || Cell2 == Type.Missing ? a : Parse(Convert.ToString(Cell2));
            return new RangeImpl(this, Math.Min(a.Item1, b.Item1), Math.Min(a.Item2, b.Item2), Math.Max(a.Item1, b.Item1), Math.Max(a.Item2, b.Item2));
        }

        static Tuple<int, int> Parse(string a1)
        {
            a1 = a1.Replace("$", "").Trim().ToUpperInvariant();
            int i = 0, col = 0;
            while (i < a1.Length && char.IsLetter(a1[i])) col = col * 26 + (a1[i++] - 'A' + 1);
            int row = int.Parse(a1.Substring(i), CultureInfo.InvariantCulture);
            return Tuple.Create(row, col);
        }
    }

    class RangeImpl : Range, Interior, Font
    {
        readonly SheetImpl sheet;
        readonly int r1, c1, r2, c2;

        public RangeImpl(SheetImpl sheet, int r1, int c1, int r2, int c2)
        {
            this.sheet = sheet;
            this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        IEnumerable<CellValue> Each()
        {
            // A range is cut at the highest row and column that already hold an entry, but never
            // below r1 and c1. Setting a value on the whole-sheet Cells range therefore fills only
            // that area, while Excel fills every cell.
            int rr = Math.Min(r2, sheet.Cells.Count == 0 ? r1 : Math.Max(r1, sheet.Cells.Keys.Max(k => k.Item1)));
            int cc = Math.Min(c2, sheet.Cells.Count == 0 ? c1 : Math.Max(c1, sheet.Cells.Keys.Max(k => k.Item2)));
            for (int r = r1; r <= rr; r++)
                for (int c = c1; c <= cc; c++)
                    yield return sheet.Get(r, c);
        }

        /// <summary>범위 안에서 (1부터) row, col 칸의 값</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            // This indexer gives the cell's value, while in Excel it gives a Range. Reading here
            // also adds an empty entry, which can widen UsedRange.
            get { return sheet.Get(r1 + Convert.ToInt32(RowIndex) - 1, c1 + Convert.ToInt32(ColumnIndex) - 1).Value; }
            set { sheet.Set(r1 + Convert.ToInt32(RowIndex) - 1, c1 + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        public object Value2
        {
            // This stub gives only the top-left cell's value, while Excel gives a two-dimensional
            // array for a range of several cells.
            get { return sheet.Get(r1, c1).Value; }
            set { foreach (var v in Each()) v.Value = value; }
        }

        public Interior Interior { get { return this; } }
        public Font Font { get { return this; } }

        object Interior.Color
        {
            get { return sheet.Get(r1, c1).Color; }
            set { foreach (var v in Each()) v.Color = Convert.ToInt32(value, CultureInfo.InvariantCulture); }
        }

        object Font.Size
        {
            get { return sheet.Get(r1, c1).FontSize; }
            set { foreach (var v in Each()) v.FontSize = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
        }

        object Font.Bold
        {
            get { return sheet.Get(r1, c1).Bold; }
            set { foreach (var v in Each()) v.Bold = Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// AutoFit only records the columns. They are sized only when SaveAs writes xls, while
        /// Excel sizes them at once.
        /// </summary>
        public object AutoFit()
        {
            int cc = Math.Min(c2, sheet.Cells.Count == 0 ? c1 : Math.Max(c1, sheet.Cells.Keys.Max(k => k.Item2)));
            for (int c = c1; c <= cc; c++) sheet.AutoFitColumns.Add(c);
            return true;
        }
    }
}
