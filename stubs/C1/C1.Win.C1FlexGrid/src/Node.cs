// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): outline nodes and the grid's tree.
// A node is a row marked IsNode with a level; the rows below it up to the next node of the same or a lower level
// belong to it, as in an outline.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace C1.Win.C1FlexGrid
{
    public class Node
    {
        readonly Row _row;

        internal Node(Row row) { _row = row; }

        C1FlexGrid Grid { get { return _row._grid; } }

        public Row Row { get { return _row; } }

        public int Level
        {
            get { return _row._level; }
            set { _row._level = value; _row.Changed(); }
        }

        /// <summary>Index of the row after this node's last row.</summary>
        internal int End
        {
            get
            {
                var rows = Grid.Rows;
                int i = _row.Index + 1;
                while (i < rows.Count && !(rows[i]._isNode && rows[i]._level <= _row._level)) i++;
                return i;
            }
        }

        public Node Parent
        {
            get
            {
                var rows = Grid.Rows;
                for (int i = _row.Index - 1; i >= rows.Fixed; i--)
                    if (rows[i]._isNode && rows[i]._level < _row._level) return rows[i].Node;
                return null;
            }
        }

        public Node[] Nodes
        {
            get
            {
                var rows = Grid.Rows;
                var list = new List<Node>();
                for (int i = _row.Index + 1, end = End; i < end; i++)
                    if (rows[i]._isNode && rows[i].Node.Parent == this) list.Add(rows[i].Node);
                return list.ToArray();
            }
        }

        public int Children { get { return Nodes.Length; } }

        public bool Collapsed
        {
            get { return _row._collapsed; }
            set
            {
                if (_row._collapsed == value) return;
                var e = new RowColEventArgs(_row.Index, -1);
                Grid.OnBeforeCollapse(e);
                if (e.Cancel) return;
                _row._collapsed = value;
                _row.Changed();
            }
        }

        public bool Expanded
        {
            get { return !Collapsed; }
            set { Collapsed = !value; }
        }

        /// <summary>The value of the node row in the tree column.</summary>
        public object Data
        {
            get { return Grid.GetData(_row.Index, Grid.Tree.DataColumn); }
            set { Grid.SetData(_row.Index, Grid.Tree.DataColumn, value); }
        }

        public Image Image
        {
            get { return _row._nodeImage as Image; }
            set { _row._nodeImage = value; _row.Changed(); }
        }

        public CheckEnum Checked
        {
            get { return _row._nodeCheck; }
            set { _row._nodeCheck = value; _row.Changed(); }
        }

        public Node GetNode(NodeTypeEnum type)
        {
            var parent = Parent;
            Node[] siblings = parent != null ? parent.Nodes : Grid.TopNodes();
            int me = Array.IndexOf(siblings, this);
            switch (type)
            {
                case NodeTypeEnum.Parent: return parent;
                case NodeTypeEnum.FirstChild: return Nodes.FirstOrDefault();
                case NodeTypeEnum.LastChild: return Nodes.LastOrDefault();
                case NodeTypeEnum.LastSibling: return siblings.LastOrDefault();
                case NodeTypeEnum.NextSibling: return me >= 0 && me + 1 < siblings.Length ? siblings[me + 1] : null;
            }
            return null;
        }

        /// <summary>Inserts a new node row where the type says and gives it the data.</summary>
        public Node AddNode(NodeTypeEnum type, object data)
        {
            int at, level;
            var parent = Parent;
            switch (type)
            {
                case NodeTypeEnum.FirstChild: at = _row.Index + 1; level = Level + 1; break;
                case NodeTypeEnum.LastChild: at = End; level = Level + 1; break;
                case NodeTypeEnum.LastSibling: at = parent != null ? parent.End : Grid.Rows.Count; level = Level; break;
                default: at = End; level = Level; break;
            }
            var r = Grid.Rows.InsertNode(at, level);
            var node = r.Node;
            if (data != null) node.Data = data;
            return node;
        }

        /// <summary>Removes this node row and the rows that belong to it.</summary>
        public void RemoveNode()
        {
            int start = _row.Index;
            Grid.Rows.RemoveRange(start, End - start);
        }

        public void Move(NodeMoveEnum move)
        {
            Move(move, null);
        }

        /// <summary>Moves this node with its rows: up or down past a sibling, or under another node as its last child.</summary>
        public void Move(NodeMoveEnum move, Node target)
        {
            var list = Grid.Rows._list;
            int start = _row.Index, end = End;
            var block = list.GetRange(start, end - start);
            int at, delta = 0;
            if (move == NodeMoveEnum.Up)
            {
                var parent = Parent;
                var siblings = parent != null ? parent.Nodes : Grid.TopNodes();
                int me = Array.IndexOf(siblings, this);
                var prev = me > 0 ? siblings[me - 1] : null;
                if (prev == null) return;
                at = prev.Row.Index;
                list.RemoveRange(start, block.Count);
            }
            else if (move == NodeMoveEnum.Down)
            {
                var next = GetNode(NodeTypeEnum.NextSibling);
                if (next == null) return;
                int nextEnd = next.End;
                list.RemoveRange(start, block.Count);
                at = nextEnd - block.Count;
            }
            else
            {
                if (target == null || target == this || (target.Row.Index > start && target.Row.Index < end)) return;
                int targetEnd = target.End;
                delta = target.Level + 1 - Level;
                list.RemoveRange(start, block.Count);
                at = targetEnd > start ? targetEnd - block.Count : targetEnd;
            }
            foreach (var r in block) if (r._isNode) r._level += delta;
            list.InsertRange(at, block);
            Grid.StructureChanged();
        }

        public void Select()
        {
            Grid.Select(_row.Index, Math.Max(Grid.Col, Grid.Cols.Fixed));
        }

        /// <summary>Expands the nodes above this one and scrolls its row into view.</summary>
        public void EnsureVisible()
        {
            for (var p = Parent; p != null; p = p.Parent) p.Expanded = true;
            Grid.ShowCell(_row.Index, Math.Max(Grid.Col, Grid.Cols.Fixed));
        }

        /// <summary>The rows of this node (its own and those that belong to it) across all columns.</summary>
        public CellRange GetCellRange()
        {
            return Grid.GetCellRange(_row.Index, 0, End - 1, Grid.Cols.Count - 1);
        }
    }

    public class GridTree
    {
        readonly C1FlexGrid _grid;
        int _column = -1;
        TreeStyleFlags _style = TreeStyleFlags.Complete;

        internal GridTree(C1FlexGrid grid) { _grid = grid; }

        /// <summary>Column that shows the outline; -1 for none.</summary>
        public int Column
        {
            get { return _column; }
            set { _column = value; _grid.LayoutChanged(); }
        }

        internal int DataColumn { get { return _column >= 0 ? _column : Math.Min(_grid.Cols.Fixed, _grid.Cols.Count - 1); } }

        public TreeStyleFlags Style
        {
            get { return _style; }
            set { _style = value; _grid.LayoutChanged(); }
        }

        public DashStyle LineStyle { get; set; } = DashStyle.Dot;
        public Color LineColor { get; set; } = Color.DarkGray;
        public int Indent { get; set; } = 16;
        public Image NodeImageExpanded { get; set; }
        public Image NodeImageCollapsed { get; set; }

        /// <summary>The deepest node level in the grid.</summary>
        public int MaximumLevel
        {
            get
            {
                int max = -1;
                foreach (Row r in _grid.Rows) if (r._isNode && r._level > max) max = r._level;
                return max;
            }
        }

        /// <summary>Expands the nodes above the level and collapses those at or below it.</summary>
        public void Show(int level)
        {
            foreach (Row r in _grid.Rows)
                if (r._isNode) r._collapsed = r._level >= level;
            _grid.LayoutChanged();
        }
    }
}
