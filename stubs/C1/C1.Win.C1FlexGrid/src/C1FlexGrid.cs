// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): the grid control.
// This part keeps rows, columns, cell values and styles, binds to a list (DataTable, DataView, DataSet + member,
// BindingSource) and keeps the selection. Drawing and input are in C1FlexGrid.Paint.cs, the cell editor in
// C1FlexGrid.Edit.cs, outline/subtotals/sorting in C1FlexGrid.SubtotalSort.cs, files in C1FlexGrid.File.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid : Control, ISupportInitialize
    {
        readonly RowCollection _rows;
        readonly ColumnCollection _cols;
        readonly CellStyleCollection _styles;
        readonly CellRangeCollection _merged;
        readonly GridTree _tree;
        int _row = -1, _col = -1, _rowSel = -1, _colSel = -1;
        int _updating;
        bool _redraw = true;

        object _dataSource;
        string _dataMember;
        IList _list;
        IBindingList _blist;
        bool _rebinding;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = true;
            _rows = new RowCollection(this);
            _cols = new ColumnCollection(this);
            _styles = new CellStyleCollection(this);
            _merged = new CellRangeCollection(this);
            _tree = new GridTree(this);
            // A new grid here starts with one row and one column, unlike C1FlexGrid, whose default
            // grid has 50 rows and 10 columns.
            _rows.Count = 1;
            _cols.Count = 1;
            InitScrollBars();
        }

        public RowCollection Rows { get { return _rows; } }
        public ColumnCollection Cols { get { return _cols; } }
        public CellStyleCollection Styles { get { return _styles; } }
        public CellRangeCollection MergedRanges { get { return _merged; } }
        public GridTree Tree { get { return _tree; } }

        public object this[int row, int col]
        {
            get { return GetData(row, col); }
            set { SetData(row, col, value); }
        }

        public object this[int row, string colName]
        {
            get { return GetData(row, ColIndex(colName)); }
            set { SetData(row, colName, value); }
        }

        // ---- settings kept for drawing and input ----

        public bool AllowEditing { get; set; } = true;
        /// <summary>Shows a new-row template at the bottom; a value entered there makes it a row of its own.</summary>
        public bool AllowAddNew
        {
            get { return _allowAddNew; }
            set { _allowAddNew = value; StructureChanged(); }
        }
        bool _allowAddNew;
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowMergingEnum AllowMerging { get { return _allowMerging; } set { _allowMerging = value; LayoutChanged(); } }
        AllowMergingEnum _allowMerging;
        public AllowResizingEnum AllowResizing { get; set; } = AllowResizingEnum.Columns;
        public AllowSortingEnum AllowSorting { get; set; } = AllowSortingEnum.SingleColumn;
        public AutoSearchEnum AutoSearch { get; set; }
        public bool AutoResize { get; set; }
        public ClipboardCopyModeEnum ClipboardCopyMode { get; set; }
        public DragModeEnum DragMode { get; set; }
        public DrawModeEnum DrawMode { get { return _drawMode; } set { _drawMode = value; Invalidate(); } }
        DrawModeEnum _drawMode;
        public DropModeEnum DropMode
        {
            get { return _dropMode; }
            set { _dropMode = value; AllowDrop = value != DropModeEnum.None; }
        }
        DropModeEnum _dropMode;
        public EditFlags EditOptions { get; set; } = EditFlags.AutoSearch | EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseMnemonic;
        public bool ExtendLastCol { get { return _extendLastCol; } set { _extendLastCol = value; LayoutChanged(); } }
        bool _extendLastCol;
        public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.Light;
        public HighLightEnum HighLight { get; set; } = HighLightEnum.Always;
        public KeyActionEnum KeyActionEnter { get; set; } = KeyActionEnum.MoveDown;
        public KeyActionEnum KeyActionTab { get; set; } = KeyActionEnum.None;
        public SelectionModeEnum SelectionMode { get { return _selMode; } set { _selMode = value; Invalidate(); } }
        SelectionModeEnum _selMode;
        public ShowButtonsEnum ShowButtons { get; set; }
        public bool ShowCursor { get; set; }
        public bool ShowErrors { get; set; }
        public ShowSortPositionEnum ShowSortPosition { get; set; } = ShowSortPositionEnum.Hover;
        public SubtotalPositionEnum SubtotalPosition { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public string NewRowWatermark { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; Invalidate(); }
        }
        C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum _borderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;

        /// <summary>When false, the grid stops drawing until it is set back to true.</summary>
        public bool Redraw
        {
            get { return _redraw; }
            set { _redraw = value; if (value) LayoutChanged(); }
        }

        public void BeginUpdate() { _updating++; }

        public void EndUpdate()
        {
            if (_updating > 0) _updating--;
            if (_updating == 0) LayoutChanged();
        }

        public void BeginInit() { _updating++; }

        public void EndInit() { EndUpdate(); }

        // ---- cell values ----

        Column ColAt(int col)
        {
            if (col < 0 || col >= _cols.Count) throw new IndexOutOfRangeException("Invalid column index: " + col);
            return _cols[col];
        }

        Row RowAt(int row)
        {
            if (row < 0 || row >= _rows.Count) throw new IndexOutOfRangeException("Invalid row index: " + row);
            return _rows[row];
        }

        int ColIndex(string colName)
        {
            int c = _cols.IndexOf(colName);
            if (c < 0) throw new ArgumentException("Column '" + colName + "' not found.");
            return c;
        }

        /// <summary>The value of a cell: from the bound item, or as kept by the row; row 0 of a fixed header shows the column caption.</summary>
        public object GetData(int row, int col)
        {
            var r = RowAt(row);
            var c = ColAt(col);
            if (row == 0 && _rows.Fixed > 0) return c.Caption;
            if (r._item != null && c._field != null) return c._field.GetValue(r._item);
            return r.GetCell(c);
        }

        public bool SetData(int row, string colName, object value)
        {
            return SetData(row, ColIndex(colName), value);
        }

        public bool SetData(int row, int col, object value)
        {
            return SetData(row, col, value, true);
        }

        /// <summary>Stores a value in a cell (in the bound item when there is one) and raises CellChanged.</summary>
        public bool SetData(int row, int col, object value, bool coerce)
        {
            var r = RowAt(row);
            var c = ColAt(col);
            if (row == 0 && _rows.Fixed > 0)
            {
                c._caption = value == null ? null : Convert.ToString(value);
            }
            else if (r._item != null && c._field != null)
            {
                object v = Coerce(value, c._field.PropertyType, true);
                _rebinding = true;
                try { c._field.SetValue(r._item, v); }
                finally { _rebinding = false; }
            }
            else
            {
                r.SetCell(c, coerce && c.DataType != null ? Coerce(value, c.DataType, false) : value);
            }
            OnCellChanged(new RowColEventArgs(row, col));
            Invalidate();
            // This stub returns true on every call, even when Coerce could not convert the value
            // and stored it as given, whereas C1FlexGrid's SetData returns false when the value
            // cannot be converted.
            return true;
        }

        /// <summary>The value converted to the type where that can be done; otherwise the value itself.</summary>
        internal static object Coerce(object value, Type type, bool forData)
        {
            if (type == null) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0 && t != typeof(string)))
                return forData ? (object)DBNull.Value : null;
            if (t.IsInstanceOfType(value) || t == typeof(object)) return value;
            try
            {
                if (t == typeof(string)) return Convert.ToString(value);
                if (t == typeof(bool) && value is string)
                {
                    var s = ((string)value).Trim();
                    return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("y", StringComparison.OrdinalIgnoreCase);
                }
                if (t.IsEnum) return Enum.Parse(t, Convert.ToString(value));
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>The text a cell shows: the mapped or formatted value.</summary>
        public string GetDataDisplay(int row, int col)
        {
            object v = GetData(row, col);
            var c = _cols[col];
            if (v == null || v == DBNull.Value) return "";
            if (c.DataMap != null && c.DataMap.Contains(v)) return Convert.ToString(c.DataMap[v]);
            if (v is bool && row >= _rows.Fixed) return "";
            string fmt = c.Format;
            if (string.IsNullOrEmpty(fmt))
            {
                var st = CellStyleOf(row, col);
                if (st != null) fmt = st.Format;
            }
            if (!string.IsNullOrEmpty(fmt) && v is IFormattable) return ((IFormattable)v).ToString(fmt, CultureInfo.CurrentCulture);
            if (v is string && row >= _rows.Fixed && !string.IsNullOrEmpty(fmt) && c.DataType != null && c.DataType != typeof(string))
            {
                var cv = Coerce(v, c.DataType, false) as IFormattable;
                if (cv != null) return cv.ToString(fmt, CultureInfo.CurrentCulture);
            }
            return v.ToString();
        }

        public string GetDataDisplay(int row, string colName)
        {
            return GetDataDisplay(row, ColIndex(colName));
        }

        public event RowColEventHandler CellChanged;

        void OnCellChanged(RowColEventArgs e)
        {
            if (CellChanged != null) CellChanged(this, e);
        }

        /// <summary>After rows were removed (Rows.Remove / RemoveRange, bound rows with their list items).</summary>
        public event RowColEventHandler AfterDeleteRow;

        internal void OnAfterDeleteRow(RowColEventArgs e)
        {
            if (AfterDeleteRow != null) AfterDeleteRow(this, e);
        }

        // ---- cell styles, checks and images ----

        CellStyle CellStyleOf(int row, int col)
        {
            var r = _rows[row];
            CellStyle s;
            if (r._cellStyles != null && r._cellStyles.TryGetValue(_cols[col], out s)) return s;
            return null;
        }

        /// <summary>The style given to that cell itself, or null.</summary>
        public CellStyle GetCellStyle(int row, int col)
        {
            return CellStyleOf(row, col);
        }

        public void SetCellStyle(int row, int col, CellStyle style)
        {
            var r = RowAt(row);
            var c = ColAt(col);
            if (style == null)
            {
                if (r._cellStyles != null) r._cellStyles.Remove(c);
            }
            else
            {
                if (r._cellStyles == null) r._cellStyles = new Dictionary<Column, CellStyle>();
                r._cellStyles[c] = style;
            }
            Invalidate();
        }

        /// <summary>Gives the cell the named style of the Styles collection (none when there is no such style).</summary>
        public void SetCellStyle(int row, int col, string styleName)
        {
            SetCellStyle(row, col, _styles[styleName]);
        }

        public void SetCellImage(int row, int col, Image image)
        {
            var r = RowAt(row);
            if (r._images == null) r._images = new Dictionary<Column, Image>();
            if (image == null) r._images.Remove(ColAt(col)); else r._images[ColAt(col)] = image;
            Invalidate();
        }

        internal Image CellImage(int row, int col)
        {
            var r = _rows[row];
            var c = _cols[col];
            Image img;
            if (r._images != null && r._images.TryGetValue(c, out img)) return img;
            if (c.ImageMap != null && row >= _rows.Fixed)
            {
                object v = GetData(row, col);
                if (v != null && c.ImageMap.Contains(v)) return c.ImageMap[v] as Image;
            }
            return null;
        }

        bool IsBoolCell(int row, int col)
        {
            if (row < _rows.Fixed) return false;
            var c = _cols[col];
            var t = c.DataType ?? (c._field != null ? c._field.PropertyType : null);
            return t == typeof(bool) || t == typeof(bool?);
        }

        /// <summary>Checked/Unchecked for a boolean cell or one given a check box; None for other cells.</summary>
        public CheckEnum GetCellCheck(int row, int col)
        {
            if (IsBoolCell(row, col))
            {
                object v = GetData(row, col);
                return v is bool && (bool)v ? CheckEnum.Checked : CheckEnum.Unchecked;
            }
            var r = RowAt(row);
            CheckEnum ce;
            if (r._checks != null && r._checks.TryGetValue(ColAt(col), out ce)) return ce;
            return CheckEnum.None;
        }

        public void SetCellCheck(int row, int col, CheckEnum check)
        {
            if (IsBoolCell(row, col))
            {
                SetData(row, col, check == CheckEnum.Checked);
                return;
            }
            var r = RowAt(row);
            if (r._checks == null) r._checks = new Dictionary<Column, CheckEnum>();
            r._checks[ColAt(col)] = check;
            Invalidate();
        }

        // ---- ranges ----

        public CellRange GetCellRange(int row1, int col1, int row2, int col2)
        {
            return new CellRange(this, row1, col1, row2, col2);
        }

        /// <summary>Text of the selected cells, tab between cells and a new line between rows; setting it pastes from the cursor.</summary>
        public string Clip
        {
            get
            {
                var sel = Selection;
                if (sel.TopRow < 0 || sel.LeftCol < 0) return "";
                var sb = new StringBuilder();
                for (int r = sel.TopRow; r <= sel.BottomRow; r++)
                {
                    if (r > sel.TopRow) sb.Append("\r\n");
                    for (int c = sel.LeftCol; c <= sel.RightCol; c++)
                    {
                        if (c > sel.LeftCol) sb.Append('\t');
                        sb.Append(GetDataDisplay(r, c));
                    }
                }
                return sb.ToString();
            }
            set
            {
                if (_row < 0 || _col < 0 || value == null) return;
                var lines = value.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
                for (int i = 0; i < lines.Length && _row + i < _rows.Count; i++)
                {
                    var cells = lines[i].Split('\t');
                    for (int j = 0; j < cells.Length && _col + j < _cols.Count; j++)
                        SetData(_row + i, _col + j, cells[j]);
                }
            }
        }

        // ---- rows by text ----

        public Row AddItem(object[] items)
        {
            var r = _rows.Add();
            for (int c = 0; c < items.Length && c < _cols.Count; c++) SetData(r.Index, c, items[c]);
            return r;
        }

        public void RemoveItem(int index)
        {
            _rows.Remove(index);
        }

        /// <summary>Index of the first row at or after rowStart whose cell in col matches the text; -1 if none.</summary>
        public int FindRow(string text, int rowStart, int col, bool caseSensitive, bool fullMatch, bool wrap)
        {
            if (col < 0 || col >= _cols.Count || _rows.Count == 0) return -1;
            var cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int n = _rows.Count - Math.Max(rowStart, 0);
            int total = wrap ? _rows.Count - _rows.Fixed : n;
            for (int i = 0, r = Math.Max(rowStart, _rows.Fixed); i < total; i++, r++)
            {
                if (r >= _rows.Count)
                {
                    if (!wrap) break;
                    r = _rows.Fixed;
                }
                string s = GetDataDisplay(r, col);
                if (fullMatch ? string.Equals(s, text, cmp) : s.StartsWith(text ?? "", cmp)) return r;
            }
            return -1;
        }

        /// <summary>Clears cell contents and/or styles of the scrollable cells.</summary>
        public void Clear(ClearFlags flags)
        {
            foreach (Row r in _rows)
            {
                if ((flags & ClearFlags.Content) != 0 && r._item == null) { r._cells = null; r._checks = null; r._images = null; }
                if ((flags & ClearFlags.Style) != 0) { r._cellStyles = null; r._style = null; }
            }
            if ((flags & ClearFlags.Style) != 0) foreach (Column c in _cols) c._style = null;
            LayoutChanged();
        }

        // ---- selection ----

        public int Row
        {
            get { return _row; }
            set { Select(value, _col < 0 && value >= 0 ? _cols.Fixed : _col); }
        }

        public int Col
        {
            get { return _col; }
            set { Select(_row, value); }
        }

        public int RowSel
        {
            get { return _rowSel; }
            set { Select(_row, _col, value, _colSel, false); }
        }

        bool RowMode
        {
            get { return _selMode == SelectionModeEnum.Row || _selMode == SelectionModeEnum.RowRange || _selMode == SelectionModeEnum.ListBox; }
        }

        /// <summary>The selected block; in the row modes it spans every scrollable column.</summary>
        public CellRange Selection
        {
            get
            {
                if (RowMode && _row >= 0)
                    return new CellRange(this, _row, _cols.Fixed, _rowSel, _cols.Count - 1);
                return new CellRange(this, _row, _col, _rowSel, _colSel);
            }
        }

        public void Select(int row, int col)
        {
            Select(row, col, row, col, true);
        }

        public void Select(int row1, int col1, int row2, int col2)
        {
            Select(row1, col1, row2, col2, true);
        }

        public void Select(int row, int col, bool show)
        {
            Select(row, col, row, col, show);
        }

        public void Select(CellRange range)
        {
            Select(range.r1, range.c1, range.r2, range.c2, true);
        }

        /// <summary>Moves the cursor to (row1, col1) and extends the selection to (row2, col2); raises BeforeSelChange, RowColChange and AfterSelChange.</summary>
        public void Select(int row1, int col1, int row2, int col2, bool show)
        {
            if (row1 >= _rows.Count) row1 = _rows.Count - 1;
            if (row2 >= _rows.Count) row2 = _rows.Count - 1;
            if (col1 >= _cols.Count) col1 = _cols.Count - 1;
            if (col2 >= _cols.Count) col2 = _cols.Count - 1;
            if (row1 == _row && col1 == _col && row2 == _rowSel && col2 == _colSel) return;
            var e = new RangeEventArgs(new CellRange(this, row1, col1, row2, col2));
            OnBeforeSelChange(e);
            if (e.Cancel) return;
            if (_editor != null) FinishEditing();
            bool moved = row1 != _row || col1 != _col;
            _row = row1; _col = col1; _rowSel = row2; _colSel = col2;
            if (show && row1 >= 0 && col1 >= 0) ShowCell(row2, col2);
            Invalidate();
            if (moved) OnRowColChange(EventArgs.Empty);
            OnAfterSelChange(new RangeEventArgs(Selection));
        }

        internal bool IsSelected(RowCol rc)
        {
            var row = rc as Row;
            if (row == null) return rc._selected;
            if (_selMode == SelectionModeEnum.ListBox) return row._selected;
            if (_selMode != SelectionModeEnum.Row && _selMode != SelectionModeEnum.RowRange) return row._selected;
            int i = row.Index;
            return _row >= 0 && i >= _rows.Fixed && i >= Math.Min(_row, _rowSel) && i <= Math.Max(_row, _rowSel);
        }

        internal void OnListSelect()
        {
            Invalidate();
            OnAfterSelChange(new RangeEventArgs(Selection));
        }

        public bool IsCellSelected(int row, int col)
        {
            if (row < 0 || row >= _rows.Count || col < 0 || col >= _cols.Count) return false;
            if (_selMode == SelectionModeEnum.ListBox) return _rows[row]._selected || (row == _row);
            if (_row < 0) return false;
            var sel = Selection;
            return sel.Contains(row, col);
        }

        public event RangeEventHandler BeforeSelChange;
        public event RangeEventHandler AfterSelChange;
        public event EventHandler RowColChange;

        void OnBeforeSelChange(RangeEventArgs e) { if (BeforeSelChange != null) BeforeSelChange(this, e); }
        void OnAfterSelChange(RangeEventArgs e) { if (AfterSelChange != null) AfterSelChange(this, e); }
        void OnRowColChange(EventArgs e) { if (RowColChange != null) RowColChange(this, e); }

        // ---- data binding ----

        public object DataSource
        {
            get { return _dataSource; }
            set { SetDataBinding(value, _dataMember, false); }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { SetDataBinding(_dataSource, value, false); }
        }

        internal bool IsBound { get { return _list != null; } }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            SetDataBinding(dataSource, dataMember, false);
        }

        /// <summary>Binds the grid to a list: one column per field, one row per item, kept in step as the list changes.</summary>
        public void SetDataBinding(object dataSource, string dataMember, bool holdSelection)
        {
            if (_blist != null) _blist.ListChanged -= List_ListChanged;
            _dataSource = dataSource;
            _dataMember = dataMember;
            _list = null;
            _blist = null;
            if (dataSource != null)
            {
                _list = ListBindingHelper.GetList(dataSource, dataMember) as IList;
                _blist = _list as IBindingList;
                if (_blist != null) _blist.ListChanged += List_ListChanged;
            }
            int keepRow = holdSelection ? _row : -1;
            BuildColumns();
            BuildRows();
            if (_list != null && _list.Count > 0)
                Select(keepRow >= _rows.Fixed && keepRow < _rows.Count ? keepRow : _rows.Fixed, Math.Max(_col, _cols.Fixed), false);
            else
                Select(-1, -1, false);
        }

        void BuildColumns()
        {
            var fields = new List<Column>();
            for (int i = 0; i < _cols.Fixed && i < _cols.Count; i++) { _cols[i]._field = null; fields.Add(_cols[i]); }
            if (_list != null)
            {
                var table = _list is DataView ? ((DataView)_list).Table : null;
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(_list))
                {
                    if (typeof(IList).IsAssignableFrom(pd.PropertyType)) continue;
                    var col = _cols[pd.Name];
                    if (col == null || col.Index < _cols.Fixed)
                    {
                        col = new Column { _name = pd.Name };
                        col._caption = table != null && table.Columns.Contains(pd.Name) ? table.Columns[pd.Name].Caption : pd.DisplayName;
                        col.DataType = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    }
                    col._field = pd;
                    fields.Add(col);
                }
            }
            else
            {
                for (int i = _cols.Fixed; i < _cols.Count; i++) { _cols[i]._field = null; fields.Add(_cols[i]); }
            }
            foreach (Column c in _cols) if (!fields.Contains(c)) c._grid = null;
            _cols._list.Clear();
            foreach (var c in fields) { c._grid = this; _cols._list.Add(c); }
        }

        /// <summary>Rows for the fixed part, then one per list item; a row already showing an item is kept with what it holds.</summary>
        void BuildRows()
        {
            var old = new Dictionary<object, Row>();
            foreach (Row r in _rows) if (r._item != null && !old.ContainsKey(r._item)) old[r._item] = r;
            var rows = new List<Row>();
            for (int i = 0; i < _rows.Fixed && i < _rows.Count; i++) rows.Add(_rows[i]);
            if (_list != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    var item = _list[i];
                    Row r;
                    if (item == null || !old.TryGetValue(item, out r)) r = new Row { _item = item };
                    r._dataIndex = i;
                    r._grid = this;
                    rows.Add(r);
                }
            }
            foreach (Row r in _rows) if (!rows.Contains(r)) r._grid = null;
            _rows._list.Clear();
            _rows._list.AddRange(rows);
            if (_row >= _rows.Count) { _row = _rowSel = _rows.Count > _rows.Fixed ? _rows.Count - 1 : -1; }
            StructureChanged();
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                Invalidate();
                return;
            }
            if (_rebinding) return;
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
                BuildColumns();
            BuildRows();
        }

        /// <summary>Adds a new item to the bound list and returns its row.</summary>
        internal Row AddBoundRow()
        {
            object item;
            _rebinding = true;
            try
            {
                if (_blist != null && _blist.AllowNew)
                {
                    item = _blist.AddNew();
                    var ed = item as IEditableObject;
                    if (ed != null) ed.EndEdit();
                }
                else
                {
                    var t = ListBindingHelper.GetListItemType(_list);
                    item = Activator.CreateInstance(t);
                    _list.Add(item);
                }
            }
            finally { _rebinding = false; }
            BuildRows();
            foreach (Row r in _rows) if (ReferenceEquals(r._item, item)) return r;
            return _rows[_rows.Count - 1];
        }

        /// <summary>Removes rows from a bound grid: items leave the list, unbound rows just go.</summary>
        internal void RemoveBoundRows(List<Row> rows)
        {
            _rebinding = true;
            try
            {
                foreach (var r in rows)
                {
                    if (r._item == null) { _rows._list.Remove(r); r._grid = null; continue; }
                    var drv = r._item as DataRowView;
                    if (drv != null) drv.Delete();
                    else _list.Remove(r._item);
                }
            }
            finally { _rebinding = false; }
            var keep = _rows._list.Where(r => r._item == null).ToList();
            BuildRows();
            foreach (var r in keep.Where(r => r.Index < 0 && !rows.Contains(r)))
            {
                r._grid = this;
                _rows._list.Add(r);
            }
            StructureChanged();
        }

        internal void ColumnRenamed(Column c)
        {
            Invalidate();
        }

        // ---- change notices ----

        /// <summary>Rows or columns were added, removed or moved.</summary>
        internal void StructureChanged()
        {
            SyncNewRow();
            if (_row >= _rows.Count) _row = _rows.Count - 1;
            if (_rowSel >= _rows.Count) _rowSel = _rows.Count - 1;
            if (_col >= _cols.Count) _col = _cols.Count - 1;
            if (_colSel >= _cols.Count) _colSel = _cols.Count - 1;
            LayoutChanged();
        }

        /// <summary>Keeps the new-row template, and only it, as the last row while AllowAddNew is set.</summary>
        void SyncNewRow()
        {
            var list = _rows._list;
            Row template = null;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!list[i]._isNew) continue;
                if (template == null && _allowAddNew) template = list[i];
                else list[i]._grid = null;
                list.RemoveAt(i);
            }
            if (!_allowAddNew) return;
            if (template == null) template = new Row { _isNew = true };
            template._grid = this;
            if (list.Count < _rows.Fixed) return;
            list.Add(template);
        }

        /// <summary>Sizes, visibility or styles changed: lay out and draw again.</summary>
        internal void LayoutChanged()
        {
            _layoutValid = false;
            if (_updating > 0 || !_redraw) return;
            UpdateScrollBars();
            Invalidate();
        }

        /// <summary>The top-level nodes.</summary>
        public Node[] Nodes { get { return TopNodes(); } }

        internal Node[] TopNodes()
        {
            var list = new List<Node>();
            foreach (Row r in _rows)
                if (r._isNode && r.Node.Parent == null) list.Add(r.Node);
            return list.ToArray();
        }
    }
}
