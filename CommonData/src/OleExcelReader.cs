/*
 * Reads xls/xlsx workbooks through NPOI into a DataSet with one object-typed table per sheet. Open
 * loads the workbook once and caches it in workbook, and each public read then calls
 * CloseIfNotKept. With KeepConnectionOpen set, that cached copy serves later calls until Dispose;
 * otherwise each call reopens the file. ReadSheet sizes columns by the widest row, names them from
 * the header row or as F1, F2 and so on, and skips missing and all-blank rows. GetValue turns each
 * cell into a double, DateTime, bool, string or DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace CommonLib
{
    /// <summary>
    /// 엑셀 파일(xls/xlsx)을 시트별 DataTable 로 읽는다. 표 이름은 시트 이름.
    /// HasHeaders 이면 시트의 첫 줄이 컬럼 이름이 되고 (빈 이름은 F1, F2 ...), 아니면 컬럼 이름은 F1, F2 ...
    /// 셀 값은 숫자는 double, 날짜 서식은 DateTime, 논리값은 bool, 글자는 string, 빈 칸은 DBNull.
    /// </summary>
    public class OleExcelReader : IDisposable
    {
        /// <summary>
        /// The cached workbook; null when nothing is open, which makes Open read the file again.
        /// </summary>
        private IWorkbook workbook;

        public string Filename { get; set; }
        public bool HasHeaders { get; set; }
        /// <summary>true 이면 GetDataSet 뒤에도 파일을 열어 둔다 (Dispose 에서 닫는다).</summary>
        public bool KeepConnectionOpen { get; set; }
        /// <summary>GetDataSet 이 읽을 시트들. 비어 있으면 모든 시트.</summary>
        public string[] SheetName { get; set; }

        public OleExcelReader()
        {
            HasHeaders = true;
            KeepConnectionOpen = false;
        }

        /// <summary>파일의 시트 이름들 (파일 순서). 파일을 열 수 없으면 null.</summary>
        public string[] GetExcelSheetNames()
        {
            try
            {
                IWorkbook wb = Open();
                string[] names = new string[wb.NumberOfSheets];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = wb.GetSheetName(i);
                }
                CloseIfNotKept();
                return names;
            }
            catch
            {
                // On a failure the workbook is closed even when KeepConnectionOpen is set.
                Close();
                return null;
            }
        }

        public DataSet GetDataSet()
        {
            // Opened outside the try, so a failure to open is thrown to the caller with nothing to
            // close.
            IWorkbook wb = Open();
            try
            {
                DataSet ds = new DataSet();
                string[] sheets = (SheetName == null || SheetName.Length == 0) ? GetAllSheetNames(wb) : SheetName;
                foreach (string name in sheets)
                {
                    ISheet sheet = wb.GetSheet(name);
                    // An unknown sheet name throws; the finally block still closes the workbook
                    // and the tables read so far are lost.
                    if (sheet == null) throw new Exception(string.Format("'{0}' 시트가 없습니다.", name));
                    ds.Tables.Add(ReadSheet(sheet));
                }
                return ds;
            }
            finally
            {
                CloseIfNotKept();
            }
        }

        private DataTable ReadSheet(ISheet sheet)
        {
            DataTable dt = new DataTable(sheet.SheetName);
            int first = sheet.FirstRowNum;
            int last = sheet.LastRowNum;
            // A sheet with no rows gives a table with no columns.
            if (sheet.PhysicalNumberOfRows == 0) return dt;

            int colCount = 0;
            for (int r = first; r <= last; r++)
            {
                IRow row = sheet.GetRow(r);
                // LastCellNum is one past the last cell index, so it works as a count: cells in
                // columns A to C give 3.
                if (row != null && row.LastCellNum > colCount) colCount = row.LastCellNum;
            }

            // The header is the first row that exists in the sheet, which need not be the sheet's
            // first line.
            IRow header = HasHeaders ? sheet.GetRow(first) : null;
            for (int c = 0; c < colCount; c++)
            {
                string colName = "F" + (c + 1);
                if (header != null)
                {
                    object v = GetValue(header.GetCell(c));
                    string s = v == DBNull.Value ? "" : Convert.ToString(v).Trim();
                    // A blank or repeated header keeps the F name for its column.
                    if (s != "" && !dt.Columns.Contains(s)) colName = s;
                }
                // A name that is still taken gets the column index added: headers "F2" and blank
                // make columns F2 and F2_1.
                dt.Columns.Add(dt.Columns.Contains(colName) ? colName + "_" + c : colName, typeof(object));
            }

            for (int r = HasHeaders ? first + 1 : first; r <= last; r++)
            {
                IRow row = sheet.GetRow(r);
                // Missing rows are skipped, so table row numbers can differ from sheet row
                // numbers.
                if (row == null) continue;

                object[] values = new object[colCount];
                bool empty = true;
                for (int c = 0; c < colCount; c++)
                {
                    values[c] = GetValue(row.GetCell(c));
                    if (values[c] != DBNull.Value) empty = false;
                }
                // Rows whose cells all give DBNull are dropped.
                if (!empty) dt.Rows.Add(values);
            }
            return dt;
        }

        private static object GetValue(ICell cell)
        {
            if (cell == null) return DBNull.Value;

            // Formula cells use their cached result; nothing is recalculated.
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    // Numbers with a date format come back as DateTime, all other numbers as
                    // double.
                    if (DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.String:
                    string s = cell.StringCellValue;
                    // An empty string counts as blank, the same as a missing cell.
                    return string.IsNullOrEmpty(s) ? (object)DBNull.Value : s;
                default:
                    // Blank, error and other cell types all give DBNull.
                    return DBNull.Value;
            }
        }

        private static string[] GetAllSheetNames(IWorkbook wb)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < wb.NumberOfSheets; i++) names.Add(wb.GetSheetName(i));
            return names.ToArray();
        }

        private IWorkbook Open()
        {
            if (workbook == null)
            {
                // FileShare.ReadWrite lets the file be read while another program has it open for
                // writing.
                using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The stream is closed once the workbook is built; the workbook is then used
                    // from memory.
                    workbook = WorkbookFactory.Create(fs);
                }
            }
            return workbook;
        }

        private void CloseIfNotKept()
        {
            if (!KeepConnectionOpen) Close();
        }

        private void Close()
        {
            if (workbook != null)
            {
                // The field is reset so the next read opens the file again.
                workbook.Close();
                workbook = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
