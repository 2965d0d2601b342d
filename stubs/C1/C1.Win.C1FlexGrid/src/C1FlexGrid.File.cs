// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): Excel files and the layout strings.
// SaveExcel/LoadExcel hand the work to NPOI (.xls and .xlsx). ColumnInfo and StyleInfo write the column layout and
// the named styles as text and read them back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public void SaveExcel(string fileName, FileFlags flags)
        {
            SaveExcel(fileName, "Sheet1", flags);
        }

        /// <summary>Writes the grid's cells to an Excel sheet (.xlsx by extension or OpenXml, else .xls).</summary>
        public void SaveExcel(string fileName, string sheetName, FileFlags flags)
        {
            bool xlsx = (flags & FileFlags.OpenXml) != 0 || string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase);
            IWorkbook wb = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var sheet = wb.CreateSheet(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName);
            bool fixedCells = (flags & FileFlags.IncludeFixedCells) != 0;
            bool visibleOnly = (flags & FileFlags.VisibleOnly) != 0;
            bool display = (flags & (FileFlags.AsDisplayed | FileFlags.DisplayStyle)) != 0 && (flags & FileFlags.UnFormatted) == 0;
            var cols = Enumerable.Range(fixedCells ? 0 : _cols.Fixed, Math.Max(0, _cols.Count - (fixedCells ? 0 : _cols.Fixed)))
                .Where(c => !visibleOnly || _cols[c]._visible).ToList();
            var rowIndex = new Dictionary<int, int>();
            int xr = 0;
            if ((flags & FileFlags.ColumnNames) != 0)
            {
                var hr = sheet.CreateRow(xr++);
                for (int k = 0; k < cols.Count; k++) hr.CreateCell(k).SetCellValue(_cols[cols[k]].Name ?? "");
            }
            for (int r = fixedCells ? 0 : _rows.Fixed; r < _rows.Count; r++)
            {
                if (_rows[r]._isNew || (visibleOnly && (!_rows[r]._visible || _rows[r]._hiddenByTree))) continue;
                rowIndex[r] = xr;
                var xrow = sheet.CreateRow(xr++);
                for (int k = 0; k < cols.Count; k++)
                {
                    int c = cols[k];
                    var cell = xrow.CreateCell(k);
                    object v = GetData(r, c);
                    if (display || v is DateTime) { cell.SetCellValue(GetDataDisplay(r, c)); continue; }
                    if (v == null || v == DBNull.Value) continue;
                    if (v is bool) cell.SetCellValue((bool)v);
                    else if (v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float)
                        cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    else
                    {
                        // as the grid shows it (Convert.ToString throws on a MySQL zero date, which shows as 00/00/0000)
                        string s = v.ToString();
                        double d;
                        if ((flags & FileFlags.SaveTextAsNumber) != 0 && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) cell.SetCellValue(d);
                        else cell.SetCellValue(s);
                    }
                }
            }
            if ((flags & (FileFlags.IncludeMergedRanges | FileFlags.SaveMergedRanges)) != 0)
            {
                foreach (CellRange m in _merged)
                {
                    int k1 = cols.IndexOf(m.LeftCol), k2 = cols.IndexOf(m.RightCol);
                    if (k1 < 0 || k2 < 0 || !rowIndex.ContainsKey(m.TopRow) || !rowIndex.ContainsKey(m.BottomRow) || m.IsSingleCell) continue;
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex[m.TopRow], rowIndex[m.BottomRow], k1, k2));
                }
            }
            for (int k = 0; k < cols.Count; k++)
            {
                int w = _colLeft != null && cols[k] + 1 < _colLeft.Length ? _colLeft[cols[k] + 1] - _colLeft[cols[k]] : _cols.DefaultSize;
                sheet.SetColumnWidth(k, Math.Min(255 * 256, Math.Max(1, w) * 256 / 7));
            }
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                wb.Write(fs);
        }

        /// <summary>Reads the first sheet of an Excel file (.xls or .xlsx) into the grid's cells, unbinding it.</summary>
        public void LoadExcel(string fileName, FileFlags flags)
        {
            IWorkbook wb;
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                wb = WorkbookFactory.Create(fs);
            var sheet = wb.GetSheetAt(0);
            if (_list != null) SetDataBinding(null, null, false);
            int r0 = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : _rows.Fixed;
            int c0 = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : _cols.Fixed;
            int nRows = sheet.LastRowNum + 1, nCols = 0;
            for (int i = sheet.FirstRowNum; i < nRows; i++)
            {
                var xr = sheet.GetRow(i);
                if (xr != null && xr.LastCellNum > nCols) nCols = xr.LastCellNum;
            }
            if (sheet.PhysicalNumberOfRows == 0) nRows = 0;
            BeginUpdate();
            try
            {
                foreach (Row r in _rows) { if (r.Index >= r0) { r._cells = null; r._cellStyles = null; } }
                _rows.Count = r0 + nRows;
                _cols.Count = c0 + nCols;
                var fmt = new DataFormatter(CultureInfo.CurrentCulture);
                for (int i = 0; i < nRows; i++)
                {
                    var xr = sheet.GetRow(i);
                    if (xr == null) continue;
                    foreach (var cell in xr.Cells)
                    {
                        if (cell.ColumnIndex >= nCols) continue;
                        _rows[r0 + i].SetCell(_cols[c0 + cell.ColumnIndex], CellValue(cell, fmt));
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        static object CellValue(ICell cell, DataFormatter fmt)
        {
            var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Blank: return null;
                default: return fmt.FormatCellValue(cell);
            }
        }

        // ---- layout strings ----

        /// <summary>The columns as text: "count,fixed,defaultWidth (0 keeps the grid's),Columns:" then, per column, "i{Name:..;Caption:..;...}" separated by tabs.</summary>
        public string ColumnInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0},{1},{2},Columns:", _cols.Count, _cols.Fixed, _cols.DefaultSize);
                for (int i = 0; i < _cols.Count; i++)
                {
                    var c = _cols[i];
                    if (i > 0) sb.Append('\t');
                    sb.Append(i).Append('{');
                    if (c._name != null) sb.Append("Name:\"").Append(Escape(c._name)).Append("\";");
                    if (c._caption != null) sb.Append("Caption:\"").Append(Escape(c._caption)).Append("\";");
                    if (c._size >= 0) sb.Append("Width:").Append(c._size).Append(';');
                    if (!c._visible) sb.Append("Visible:False;");
                    if (!c.AllowEditing) sb.Append("AllowEditing:False;");
                    if (c.AllowMerging) sb.Append("AllowMerging:True;");
                    if (c.DataType != null) sb.Append("DataType:").Append(c.DataType.FullName).Append(';');
                    if (c.Format != null) sb.Append("Format:\"").Append(Escape(c.Format)).Append("\";");
                    if (c._style != null && c._style._align.HasValue) sb.Append("TextAlign:").Append(c._style._align.Value).Append(';');
                    sb.Append('}');
                }
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                int colon = value.IndexOf("Columns:", StringComparison.Ordinal);
                var head = (colon >= 0 ? value.Substring(0, colon) : value).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int n;
                BeginUpdate();
                try
                {
                    if (head.Length > 0 && int.TryParse(head[0], out n) && (_list == null || n == _cols.Count)) _cols.Count = n;
                    if (head.Length > 1 && int.TryParse(head[1], out n)) _cols._fixed = n;
                    if (head.Length > 2 && int.TryParse(head[2], out n) && n > 0) _cols._defaultSize = n;   // 0: the grid's own default width
                    if (colon < 0) return;
                    foreach (var part in value.Substring(colon + 8).Split('\t'))
                    {
                        int brace = part.IndexOf('{');
                        int idx;
                        if (brace < 0 || !int.TryParse(part.Substring(0, brace), out idx) || idx >= _cols.Count) continue;
                        var c = _cols[idx];
                        foreach (var kv in Pairs(part.Substring(brace + 1).TrimEnd('}')))
                        {
                            switch (kv.Key)
                            {
                                case "Name": c._name = kv.Value; break;
                                case "Caption": c._caption = kv.Value; break;
                                case "Width": int w; if (int.TryParse(kv.Value, out w)) c._size = w; break;
                                case "Visible": c._visible = !kv.Value.Equals("False", StringComparison.OrdinalIgnoreCase); break;
                                case "AllowEditing": c.AllowEditing = !kv.Value.Equals("False", StringComparison.OrdinalIgnoreCase); break;
                                case "AllowMerging": c.AllowMerging = kv.Value.Equals("True", StringComparison.OrdinalIgnoreCase); break;
                                case "DataType": var t = Type.GetType(kv.Value); if (t != null) c.DataType = t; break;
                                case "Format": c.Format = kv.Value; break;
                                case "TextAlign": TextAlignEnum a; if (Enum.TryParse(kv.Value, out a)) c.StyleNew.TextAlign = a; break;
                            }
                        }
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>The named styles as text: "Name{BackColor:..;ForeColor:..;Font:..;TextAlign:..;...}" separated by tabs.</summary>
        public string StyleInfo
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var s in _styles.All)
                {
                    if (sb.Length > 0) sb.Append('\t');
                    sb.Append(s.Name).Append('{');
                    // Only the elements below are written, and only they are read back in the
                    // setter. C1FlexGrid's StyleInfo also carries the other CellStyle settings,
                    // such as Margins and ImageAlign, so those do not survive a round trip through
                    // this stub.
                    if (s._back.HasValue) sb.Append("BackColor:").Append(ColorText(s._back.Value)).Append(';');
                    if (s._fore.HasValue) sb.Append("ForeColor:").Append(ColorText(s._fore.Value)).Append(';');
                    if (s._font != null) sb.Append("Font:\"").Append(Escape(TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(s._font))).Append("\";");
                    if (s._align.HasValue) sb.Append("TextAlign:").Append(s._align.Value).Append(';');
                    if (s._wrap.HasValue) sb.Append("WordWrap:").Append(s._wrap.Value).Append(';');
                    if (s._format != null) sb.Append("Format:\"").Append(Escape(s._format)).Append("\";");
                    if (s._border._color.HasValue) sb.Append("Border.Color:").Append(ColorText(s._border._color.Value)).Append(';');
                    if (s._border._style.HasValue) sb.Append("Border.Style:").Append(s._border._style.Value).Append(';');
                    sb.Append('}');
                }
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                var colors = TypeDescriptor.GetConverter(typeof(Color));
                var fonts = TypeDescriptor.GetConverter(typeof(Font));
                foreach (var part in value.Split('\t'))
                {
                    int brace = part.IndexOf('{');
                    if (brace <= 0) continue;
                    var s = _styles.Add(part.Substring(0, brace).Trim());
                    foreach (var kv in Pairs(part.Substring(brace + 1).TrimEnd('}')))
                    {
                        try
                        {
                            switch (kv.Key)
                            {
                                case "BackColor": s.BackColor = (Color)colors.ConvertFromInvariantString(kv.Value); break;
                                case "ForeColor": s.ForeColor = (Color)colors.ConvertFromInvariantString(kv.Value); break;
                                case "Font": s.Font = (Font)fonts.ConvertFromInvariantString(kv.Value); break;
                                case "TextAlign": TextAlignEnum a; if (Enum.TryParse(kv.Value, out a)) s.TextAlign = a; break;
                                case "WordWrap": s.WordWrap = kv.Value.Equals("True", StringComparison.OrdinalIgnoreCase); break;
                                case "Format": s.Format = kv.Value; break;
                                case "Border.Color": s.Border.Color = (Color)colors.ConvertFromInvariantString(kv.Value); break;
                                case "Border.Style": BorderStyleEnum b; if (Enum.TryParse(kv.Value, out b)) s.Border.Style = b; break;
                            }
                        }
                        catch (Exception)
                        {
                            // a value that does not read as its kind is left as it was
                        }
                    }
                }
                LayoutChanged();
            }
        }

        static string ColorText(Color c)
        {
            return c.IsNamedColor ? c.Name : string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}", c.R, c.G, c.B);
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\"", "\\\""); }

        /// <summary>Reads "Key:value;" pairs where a value may be quoted (with \" and \\ inside).</summary>
        static IEnumerable<KeyValuePair<string, string>> Pairs(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                int colon = text.IndexOf(':', i);
                if (colon < 0) yield break;
                string key = text.Substring(i, colon - i).Trim();
                var sb = new StringBuilder();
                int j = colon + 1;
                if (j < text.Length && text[j] == '"')
                {
                    j++;
                    while (j < text.Length && text[j] != '"')
                    {
                        if (text[j] == '\\' && j + 1 < text.Length) j++;
                        sb.Append(text[j++]);
                    }
                    j++;
                    while (j < text.Length && text[j] != ';') j++;
                }
                else
                {
                    while (j < text.Length && text[j] != ';') sb.Append(text[j++]);
                }
                yield return new KeyValuePair<string, string>(key, sb.ToString());
                i = j + 1;
            }
        }
    }
}
