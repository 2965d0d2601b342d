// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): subtotals and sorting.
// Subtotal inserts a node row for each run of data rows with the same value in the group column (or one row for
// all, when the group column is -1), writes the caption and the aggregate, and raises AfterSubtotal for each.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        Column _sortCol;
        SortFlags _sortOrder;

        public event SubtotalEventHandler AfterSubtotal;
        public event SortColEventHandler AfterSort;

        /// <summary>The column the grid was last sorted on, or null.</summary>
        public Column SortColumn { get { return _sortCol != null && _sortCol._grid == this ? _sortCol : null; } }

        /// <summary>AggregateEnum.Clear removes every subtotal (node) row.</summary>
        public void Subtotal(AggregateEnum function)
        {
            if (function != AggregateEnum.Clear) { Subtotal(function, 0, -1, -1, null); return; }
            var nodes = _rows._list.Where((r, i) => i >= _rows.Fixed && r._isNode).ToList();
            if (nodes.Count == 0) return;
            foreach (var r in nodes) { _rows._list.Remove(r); r._grid = null; }
            StructureChanged();
        }

        public void Subtotal(AggregateEnum function, int level, string groupOn, string totalOn, string caption)
        {
            Subtotal(function, level, groupOn == null ? -1 : _cols.IndexOf(groupOn), totalOn == null ? -1 : _cols.IndexOf(totalOn), caption);
        }

        public void Subtotal(AggregateEnum function, int level, int groupOn, int totalOn, string caption)
        {
            if (function == AggregateEnum.Clear) { Subtotal(function); return; }
            BeginUpdate();
            try
            {
                int i = _rows.Fixed;
                while (i < _rows.Count)
                {
                    var r = _rows[i];
                    if (r._isNode || r._isNew) { i++; continue; }
                    object key = groupOn >= 0 ? GetData(i, groupOn) : null;
                    int top = i, bottom = i;
                    while (bottom + 1 < _rows.Count && !_rows[bottom + 1]._isNode && !_rows[bottom + 1]._isNew
                        && (groupOn < 0 || SameValue(GetData(bottom + 1, groupOn), key)))
                        bottom++;
                    int at = SubtotalPosition == SubtotalPositionEnum.BelowData ? bottom + 1 : top;
                    var node = _rows.InsertNode(at, level);
                    int newIndex = node.Index;
                    if (at == top) { top++; bottom++; }
                    int captionCol = _tree.Column >= 0 ? _tree.Column : (groupOn >= 0 ? groupOn : Math.Min(_cols.Fixed, _cols.Count - 1));
                    if (caption != null && captionCol >= 0)
                        node.SetCell(_cols[captionCol], string.Format(caption, key == DBNull.Value ? null : key));
                    // Only Sum gets an aggregate value in this stub. The other functions, such as
                    // Count, Average, Max and Min, still insert the node rows and captions but
                    // leave the total cell empty, unlike C1FlexGrid, which computes them.
                    if (function == AggregateEnum.Sum && totalOn >= 0)
                    {
                        decimal sum = 0;
                        for (int k = top; k <= bottom; k++)
                        {
                            object v = GetData(k, totalOn);
                            decimal d;
                            if (v != null && v != DBNull.Value && decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) sum += d;
                        }
                        node.SetCell(_cols[totalOn], sum);
                    }
                    if (AfterSubtotal != null) AfterSubtotal(this, new SubtotalEventArgs(newIndex, level, top, bottom));
                    i = bottom + 1;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        static bool SameValue(object a, object b)
        {
            if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value;
            return a.Equals(b);
        }

        /// <summary>Sorts the rows on a column: a bound DataView is sorted by the view, unbound rows in place (within their groups).</summary>
        internal void Sort(SortFlags order, int col)
        {
            // Sort is internal in this stub, while C1FlexGrid exposes Sort(SortFlags, int) as a
            // public method, so callers outside this assembly cannot reach it here.
            if (col < 0 || col >= _cols.Count) return;
            if (_editor != null) FinishEditing();
            var c = _cols[col];
            bool desc = (order & SortFlags.Descending) != 0;
            var view = _list as DataView;
            object current = _row >= _rows.Fixed && _row < _rows.Count ? (object)_rows[_row] : null;
            if (view != null && c._field != null)
            {
                view.Sort = "[" + c.Name + "]" + (desc ? " DESC" : " ASC");
            }
            else
            {
                int i = _rows.Fixed;
                while (i < _rows.Count)
                {
                    if (_rows[i]._isNode || _rows[i]._isNew) { i++; continue; }
                    int end = i;
                    while (end < _rows.Count && !_rows[end]._isNode && !_rows[end]._isNew) end++;
                    var block = _rows._list.GetRange(i, end - i);
                    var keyed = block.Select((r, k) => new { r, k, v = r._item != null && c._field != null ? c._field.GetValue(r._item) : r.GetCell(c) }).ToList();
                    keyed.Sort((a, b) =>
                    {
                        int x = CompareValues(a.v, b.v);
                        if (desc) x = -x;
                        return x != 0 ? x : a.k.CompareTo(b.k);
                    });
                    for (int k = 0; k < keyed.Count; k++) _rows._list[i + k] = keyed[k].r;
                    i = end;
                }
                StructureChanged();
            }
            _sortCol = c;
            _sortOrder = desc ? SortFlags.Descending : SortFlags.Ascending;
            var cur = current as Row;
            if (cur != null && cur._grid == this) { _row = _rowSel = cur.Index; }
            Invalidate();
            if (AfterSort != null) AfterSort(this, new SortColEventArgs(col, _sortOrder));
        }

        static int CompareValues(object a, object b)
        {
            bool na = a == null || a == DBNull.Value, nb = b == null || b == DBNull.Value;
            if (na || nb) return na && nb ? 0 : na ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            decimal da, db;
            if (decimal.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out da)
                && decimal.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out db))
                return da.CompareTo(db);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }
}
