// Stand-in for Yogesh.ExcelXml (not served by any registry): the workbook / worksheet / cell calls EMP makes.
// DataSetToWorkbook puts each table on a sheet (first row = column names, then the rows); Export writes the
// workbook as an Excel 2003 XML spreadsheet (SpreadsheetML), which Excel and the OLE DB reader open as .xls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Yogesh.ExcelXml
{
    public class ExcelXmlWorkbook
    {
        readonly List<Worksheet> sheets = new List<Worksheet>();

        public Worksheet this[int index]
        {
            get
            {
                while (sheets.Count <= index) sheets.Add(new Worksheet("Sheet" + (sheets.Count + 1)));
                return sheets[index];
            }
        }

        public int SheetCount { get { return sheets.Count; } }

        /// <summary>한 테이블에 한 시트: 첫 줄은 열 이름, 다음 줄부터 값.</summary>
        public static ExcelXmlWorkbook DataSetToWorkbook(DataSet ds)
        {
            ExcelXmlWorkbook wb = new ExcelXmlWorkbook();
            foreach (DataTable tb in ds.Tables)
            {
                Worksheet ws = new Worksheet(string.IsNullOrEmpty(tb.TableName) ? "Sheet" + (wb.sheets.Count + 1) : tb.TableName);
                for (int c = 0; c < tb.Columns.Count; c++)
                    ws[c, 0].Value = tb.Columns[c].ColumnName;
                for (int r = 0; r < tb.Rows.Count; r++)
                    for (int c = 0; c < tb.Columns.Count; c++)
                    {
                        object v = tb.Rows[r][c];
                        ws[c, r + 1].Value = v == DBNull.Value ? "" : v;
                    }
                wb.sheets.Add(ws);
            }
            return wb;
        }

        /// <summary>SpreadsheetML 로 저장한다. XML 에 쓸 수 없는 글자가 있으면 ArgumentException("... 잘못된 문자입니다.").</summary>
        public void Export(string fileName)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = false };
            using (var ms = new MemoryStream())
            {
                using (XmlWriter w = XmlWriter.Create(ms, settings))
                {
                    const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                    w.WriteStartDocument();
                    w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                    w.WriteStartElement("Workbook", ss);
                    w.WriteAttributeString("xmlns", "ss", null, ss);
                    // Each sheet gets only its name, rows and cell values, with no Styles section
                    // and no column widths, whereas Yogesh.ExcelXml also writes the cells' styles.
                    foreach (Worksheet sheet in sheets)
                    {
                        w.WriteStartElement("Worksheet", ss);
                        w.WriteAttributeString("Name", ss, sheet.Name);
                        w.WriteStartElement("Table", ss);
                        for (int r = 0; r < sheet.RowCount; r++)
                        {
                            w.WriteStartElement("Row", ss);
                            ExcelRow row = sheet[r];
                            for (int c = 0; c < sheet.ColumnCount; c++)
                            {
                                ExcelCell cell = row[c];
                                w.WriteStartElement("Cell", ss);
                                w.WriteAttributeString("Index", ss, (c + 1).ToString(CultureInfo.InvariantCulture));
                                w.WriteStartElement("Data", ss);
                                object v = cell.Value;
                                bool number = v is int || v is long || v is short || v is double || v is float || v is decimal;
                                w.WriteAttributeString("Type", ss, number ? "Number" : (v is DateTime ? "DateTime" : "String"));
                                string text = number ? Convert.ToString(v, CultureInfo.InvariantCulture)
                                    : v is DateTime ? ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                                    : Convert.ToString(v);
                                foreach (char ch in text ?? "")
                                    if (ch < 0x20 && ch != '\t' && ch != '\n' && ch != '\r')
                                        throw new ArgumentException(string.Format("'\\x{0:X2}' ({1}행 {2}열)은 잘못된 문자입니다.", (int)ch, r + 1, c + 1));
                                w.WriteString(text ?? "");
                                w.WriteEndElement();
                                w.WriteEndElement();
                            }
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }
    }

    /// <summary>시트 (행 번호로 ExcelRow, [열, 행] 으로 ExcelCell; 없는 칸은 물으면 생긴다)</summary>
    public class ExcelXmlWorksheet
    {
        protected readonly List<ExcelRow> rows = new List<ExcelRow>();

        public string Name { get; set; }

        public int RowCount { get { return rows.Count; } }

        public int ColumnCount
        {
            get
            {
                int n = 0;
                foreach (ExcelRow r in rows) n = Math.Max(n, r.CellCount);
                return n;
            }
        }

        public ExcelRow this[int rowIndex]
        {
            get
            {
                while (rows.Count <= rowIndex) rows.Add(new ExcelRow(rows.Count));
                return rows[rowIndex];
            }
        }

        public ExcelCell this[int columnIndex, int rowIndex]
        {
            get { return this[rowIndex][columnIndex]; }
        }
    }

    public class Worksheet : ExcelXmlWorksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }
    }

    public class ExcelRow : IEnumerable<ExcelCell>
    {
        readonly List<ExcelCell> cells = new List<ExcelCell>();
        readonly int rowIndex;

        internal ExcelRow(int rowIndex)
        {
            this.rowIndex = rowIndex;
        }

        /// <summary>값이 있는 마지막 칸까지의 칸 수 (물어서 생긴 빈 칸은 세지 않는다)</summary>
        public int CellCount
        {
            get
            {
                int n = cells.Count;
                while (n > 0 && "".Equals(cells[n - 1].Value ?? "")) n--;
                return n;
            }
        }

        public ExcelCell this[int columnIndex]
        {
            get
            {
                while (cells.Count <= columnIndex) cells.Add(new ExcelCell(new ExcelCellIndex(cells.Count, rowIndex)));
                return cells[columnIndex];
            }
        }

        public IEnumerator<ExcelCell> GetEnumerator() { return cells.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return cells.GetEnumerator(); }
    }

    public struct ExcelCellIndex
    {
        public ExcelCellIndex(int column, int row)
        {
            ColumnIndex = column;
            RowIndex = row;
        }
        public int ColumnIndex { get; }
        public int RowIndex { get; }
    }

    public class ExcelCell
    {
        internal ExcelCell(ExcelCellIndex index)
        {
            Index = index;
            Value = "";
        }

        public ExcelCellIndex Index { get; }
        public object Value { get; set; }
    }
}
