// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): a block of cells and the list of merged blocks.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public struct CellRange
    {
        internal C1FlexGrid _grid;
        public int r1;
        /// <summary>
        /// c1, r2 and c2 are internal in this stub, and LeftCol and RightCol below are internal
        /// too, unlike C1FlexGrid, where these corner fields are public like r1 and the two column
        /// properties are public.
        /// </summary>
        internal int c1, r2, c2;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            _grid = grid;
            r1 = row1; c1 = col1; r2 = row2; c2 = col2;
        }

        public int TopRow { get { return Math.Min(r1, r2); } }
        public int BottomRow { get { return Math.Max(r1, r2); } }
        internal int LeftCol { get { return Math.Min(c1, c2); } }
        internal int RightCol { get { return Math.Max(c1, c2); } }

        public bool IsSingleCell { get { return r1 == r2 && c1 == c2; } }

        internal bool Contains(int row, int col)
        {
            return row >= TopRow && row <= BottomRow && col >= LeftCol && col <= RightCol;
        }

        /// <summary>The value of the first cell; setting it fills every cell of the range.</summary>
        public object Data
        {
            get { return _grid.GetData(TopRow, LeftCol); }
            set
            {
                for (int r = TopRow; r <= BottomRow; r++)
                    for (int c = LeftCol; c <= RightCol; c++)
                        _grid.SetData(r, c, value);
            }
        }

        /// <summary>What the first cell is drawn with: every style that applies to it, layered.</summary>
        public CellStyle StyleDisplay { get { return _grid.DisplayStyle(TopRow, LeftCol); } }

        public override string ToString()
        {
            return string.Format("{0},{1},{2},{3}", r1, c1, r2, c2);
        }
    }

    public class CellRangeCollection : IEnumerable
    {
        readonly C1FlexGrid _grid;
        readonly List<CellRange> _list = new List<CellRange>();

        internal CellRangeCollection(C1FlexGrid grid) { _grid = grid; }

        public int Count { get { return _list.Count; } }

        public int Add(CellRange range)
        {
            _list.Add(range);
            _grid.LayoutChanged();
            return _list.Count - 1;
        }

        public void Clear()
        {
            _list.Clear();
            _grid.LayoutChanged();
        }

        internal CellRange? Find(int row, int col)
        {
            foreach (var r in _list)
                if (r.Contains(row, col)) return r;
            return null;
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }
}
