// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): rows, columns and their collections.
// A Row keeps its own cell values (or reads them from the data item it is bound to); a Column names a field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace C1.Win.C1FlexGrid
{
    /// <summary>What rows and columns share.</summary>
    public abstract class RowCol
    {
        internal C1FlexGrid _grid;
        internal bool _visible = true;
        internal bool _selected;
        internal CellStyle _style;
        internal int _size = -1;

        public C1FlexGrid Grid { get { return _grid; } }
        public object UserData { get; set; }
        public bool AllowEditing { get; set; } = true;
        public bool AllowMerging { get; set; }
        /// <summary>Kept in the row or column style, as the real grid does: setting it (binding does) makes the style.</summary>
        public Type DataType { get { return _style != null ? _style.DataType : null; } set { StyleNew.DataType = value; } }
        public string Format { get; set; }
        public string ComboList { get; set; }
        public IDictionary DataMap { get; set; }

        public abstract int Index { get; }

        /// <summary>Width of a column (for a row, its size as kept).</summary>
        public int Width
        {
            get { return _size; }
            set { _size = value; Changed(); }
        }

        /// <summary>Index, or -1 when the row or column is no longer in the grid.</summary>
        public int SafeIndex { get { return Index; } }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public bool Selected
        {
            get { return _grid != null ? _grid.IsSelected(this) : _selected; }
            set { _selected = value; if (_grid != null) _grid.OnListSelect(); }
        }

        /// <summary>The row or column style, null when none was made.</summary>
        public CellStyle Style
        {
            get { return _style; }
            set { _style = value; Changed(); }
        }

        /// <summary>The row or column style, made on first use.</summary>
        public CellStyle StyleNew
        {
            get
            {
                if (_style == null) _style = new CellStyle(null, null);
                return _style;
            }
        }

        internal void Changed()
        {
            if (_grid != null) _grid.LayoutChanged();
        }
    }

    public class Row : RowCol
    {
        internal object _item;
        internal int _dataIndex = -1;
        internal Dictionary<Column, object> _cells;
        internal Dictionary<Column, CellStyle> _cellStyles;
        internal Dictionary<Column, Image> _images;
        internal Dictionary<Column, CheckEnum> _checks;
        internal bool _isNode;
        internal int _level;
        internal bool _collapsed;
        internal object _nodeImage;
        internal CheckEnum _nodeCheck;
        internal bool _hiddenByTree;
        internal Node _node;
        internal bool _isNew;

        /// <summary>True for the new-row template shown at the bottom when AllowAddNew is set.</summary>
        public bool IsNew { get { return _isNew; } }

        public override int Index { get { return _grid == null ? -1 : _grid.Rows.IndexOf(this); } }

        public object this[int col]
        {
            get { return _grid.GetData(Index, col); }
            set { _grid.SetData(Index, col, value); }
        }

        public object this[string colName]
        {
            get { return _grid.GetData(Index, ColIndex(colName)); }
            set { _grid.SetData(Index, ColIndex(colName), value); }
        }

        int ColIndex(string colName)
        {
            int c = _grid.Cols.IndexOf(colName);
            if (c < 0) throw new ArgumentException("Column '" + colName + "' not found.");
            return c;
        }

        /// <summary>The data item (a DataRowView when bound to a table) this row shows, null for unbound rows.</summary>
        public object DataSource { get { return _item; } }

        /// <summary>Index of the row's item in the data source, -1 for unbound rows.</summary>
        public int DataIndex { get { return _dataIndex; } }

        public int Height
        {
            get { return _size; }
            set { _size = value; Changed(); }
        }

        public int HeightDisplay
        {
            get { return _grid == null ? _size : _grid.RowHeight(this); }
            set { Height = value; }
        }

        public bool IsNode
        {
            get { return _isNode; }
            set { _isNode = value; Changed(); }
        }

        /// <summary>The node of a node row, null for a data row.</summary>
        public Node Node
        {
            get
            {
                if (_grid == null || !_isNode) return null;
                if (_node == null) _node = new Node(this);
                return _node;
            }
        }

        /// <summary>The fixed style of this row, made on first use (the row's own style; setting it sets that style).</summary>
        public CellStyle StyleFixed
        {
            get { return StyleNew; }
            set { Style = value; }
        }

        internal object GetCell(Column col)
        {
            object v;
            if (_cells != null && _cells.TryGetValue(col, out v)) return v;
            return null;
        }

        internal void SetCell(Column col, object value)
        {
            if (_cells == null) _cells = new Dictionary<Column, object>();
            _cells[col] = value;
        }
    }

    public class Column : RowCol
    {
        internal string _name;
        internal string _caption;
        internal PropertyDescriptor _field;

        public override int Index { get { return _grid == null ? -1 : _grid.Cols.IndexOf(this); } }

        public string Name
        {
            get { return _name; }
            set { _name = value; if (_grid != null) _grid.ColumnRenamed(this); }
        }

        /// <summary>The text of the column's cell in the first fixed row.</summary>
        public string Caption
        {
            get { return _caption ?? _name ?? ""; }
            set { _caption = value; Changed(); }
        }

        /// <summary>Control used to edit the column's cells instead of the grid's own text box.</summary>
        public System.Windows.Forms.Control Editor { get; set; }

        /// <summary>Values mapped to images drawn in the cells.</summary>
        public IDictionary ImageMap { get; set; }

        /// <summary>With an ImageMap, draw the text beside the image too.</summary>
        public bool ImageAndText { get; set; }

        public ImageAlignEnum ImageAlign { get; set; }

    }

    /// <summary>Base of the row and column collections.</summary>
    public abstract class RowColCollection<T> : IEnumerable where T : RowCol
    {
        internal readonly C1FlexGrid _grid;
        internal readonly List<T> _list = new List<T>();
        internal int _fixed = 1;
        internal int _frozen;
        internal int _defaultSize;

        internal RowColCollection(C1FlexGrid grid, int defaultSize)
        {
            _grid = grid;
            _defaultSize = defaultSize;
        }

        internal abstract T Make();

        public T this[int index] { get { return _list[index]; } }

        public int Count
        {
            get { return _list.Count; }
            set
            {
                if (value < 0) value = 0;
                while (_list.Count < value) { var x = Make(); x._grid = _grid; _list.Add(x); }
                if (_list.Count > value) { Detach(_list.GetRange(value, _list.Count - value)); _list.RemoveRange(value, _list.Count - value); }
                _grid.StructureChanged();
            }
        }

        public int Fixed
        {
            get { return _fixed; }
            set
            {
                _fixed = value;
                if (Count < value) Count = value;
                _grid.StructureChanged();
            }
        }

        public int Frozen
        {
            get { return _frozen; }
            set { _frozen = value; _grid.LayoutChanged(); }
        }

        public int DefaultSize
        {
            get { return _defaultSize; }
            set { _defaultSize = value; _grid.LayoutChanged(); }
        }

        internal int IndexOf(T item) { return _list.IndexOf(item); }

        public bool Contains(T item) { return _list.Contains(item); }

        public T Add()
        {
            return Insert(_list.Count);
        }

        public T Insert(int index)
        {
            var x = Make();
            InsertItem(index, x);
            return x;
        }

        internal void InsertItem(int index, T x)
        {
            x._grid = _grid;
            _list.Insert(index, x);
            _grid.StructureChanged();
        }

        public void Remove(int index)
        {
            RemoveRange(index, 1);
        }

        public void Remove(T item)
        {
            int i = _list.IndexOf(item);
            if (i >= 0) RemoveRange(i, 1);
        }

        public virtual void RemoveRange(int index, int count)
        {
            var gone = _list.GetRange(index, count);
            _list.RemoveRange(index, count);
            Detach(gone);
            _grid.StructureChanged();
        }

        void Detach(IEnumerable<T> items)
        {
            foreach (var x in items) x._grid = null;
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid) : base(grid, 18) { }

        internal override Row Make() { return new Row(); }

        /// <summary>Fixed rows. The column captions are row 0's content, so a row 0 that stops being fixed keeps them as its cells.
        /// A bound grid adds the new fixed rows above its data rows (each list item keeps its data row).</summary>
        public new int Fixed
        {
            get { return _fixed; }
            set
            {
                if (_fixed > 0 && value == 0 && _list.Count > 0)
                    foreach (Column c in _grid.Cols) if (c._caption != null) _list[0].SetCell(c, c._caption);
                while (_grid.IsBound && _fixed < value) InsertItem(_fixed++, Make());
                base.Fixed = value;
            }
        }

        /// <summary>Adds a row; a grid bound to a list adds a new item to the list.</summary>
        public new Row Add()
        {
            if (_grid.IsBound) return _grid.AddBoundRow();
            int n = _list.Count;
            if (n > 0 && _list[n - 1]._isNew) return Insert(n - 1);
            return base.Add();
        }

        /// <summary>Removes rows; rows bound to list items remove their items from the list. Then AfterDeleteRow.</summary>
        public override void RemoveRange(int index, int count)
        {
            if (_grid.IsBound && _list.Skip(index).Take(count).Any(r => r._item != null))
                _grid.RemoveBoundRows(_list.GetRange(index, count));
            else
                base.RemoveRange(index, count);
            _grid.OnAfterDeleteRow(new RowColEventArgs(index, -1));
        }

        internal Row InsertNode(int index, int level)
        {
            var r = Insert(index);
            r._isNode = true;
            r._level = level;
            return r;
        }

        /// <summary>The selected rows (ListBox mode: the rows marked; Row modes: the rows of the selection).</summary>
        public RowList Selected
        {
            get { return new RowList(_list.Where(r => _grid.IsSelected(r)).ToList()); }
        }
    }

    /// <summary>A list of rows, such as the selected rows.</summary>
    public class RowList : IEnumerable
    {
        readonly List<Row> _rows;
        internal RowList(List<Row> rows) { _rows = rows; }
        public int Count { get { return _rows.Count; } }
        public Row this[int index] { get { return _rows[index]; } }
        public IEnumerator GetEnumerator() { return _rows.GetEnumerator(); }
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid, 75) { }

        internal override Column Make() { return new Column(); }

        /// <summary>The column of that name, or null.</summary>
        public Column this[string name]
        {
            get { int i = IndexOf(name); return i < 0 ? null : _list[i]; }
        }

        public int IndexOf(string name)
        {
            return _list.FindIndex(c => string.Equals(c._name, name, StringComparison.OrdinalIgnoreCase));
        }

        public bool Contains(string name) { return IndexOf(name) >= 0; }

        public void Remove(string name)
        {
            int i = IndexOf(name);
            if (i >= 0) RemoveRange(i, 1);
        }
    }
}
