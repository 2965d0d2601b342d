// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): layout, scrolling, drawing, mouse and keys.
// Cells are drawn plainly: background, border lines, tree indent, check box, image and text; OwnerDrawCell
// is raised for each cell when DrawMode is OwnerDraw.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        bool _layoutValid;
        int[] _rowTop, _colLeft;
        int _fixRows, _fixCols, _fixH, _fixW;
        VScrollBar _vs;
        HScrollBar _hs;
        ScrollBars _scrollBars = ScrollBars.Both;
        int _mouseRow = -1, _mouseCol = -1;
        int _resizeCol = -1, _resizeStartX, _resizeStartW;
        bool _dragSelect;

        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event GetErrorInfoEventHandler GetRowErrorInfo;
        public event BeforeMouseDownEventHandler BeforeMouseDown;
        public event RowColEventHandler BeforeCollapse;

        /// <summary>
        /// Only the AlwaysVisible flag is read in this stub, in UpdateScrollBars. Other ScrollFlags
        /// values are stored but have no effect here, whereas the library acts on flags such as
        /// DelayedScroll and ShowScrollTips.
        /// </summary>
        public ScrollFlags ScrollOptions { get; set; }

        public ScrollBars ScrollBars
        {
            get { return _scrollBars; }
            set { _scrollBars = value; LayoutChanged(); }
        }

        void InitScrollBars()
        {
            _vs = new VScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            _hs = new HScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            _vs.ValueChanged += delegate { if (_editor != null) FinishEditing(); Invalidate(); };
            _hs.ValueChanged += delegate { if (_editor != null) FinishEditing(); Invalidate(); };
            Controls.Add(_vs);
            Controls.Add(_hs);
        }

        // ---- layout ----

        internal int RowHeight(Row r)
        {
            EnsureLayout();
            int i = r.Index;
            return i < 0 ? 0 : _rowTop[i + 1] - _rowTop[i];
        }

        void EnsureLayout()
        {
            if (_layoutValid && _rowTop != null && _rowTop.Length == _rows.Count + 1 && _colLeft.Length == _cols.Count + 1) return;
            int n = _rows.Count;
            _rowTop = new int[n + 1];
            int collapsedLevel = -1;
            for (int i = 0; i < n; i++)
            {
                var r = _rows[i];
                bool hidden = false;
                if (i >= _rows.Fixed)
                {
                    if (collapsedLevel >= 0)
                    {
                        if (r._isNode && r._level <= collapsedLevel) collapsedLevel = -1;
                        else hidden = true;
                    }
                    if (!hidden && r._isNode && r._collapsed) collapsedLevel = r._level;
                }
                r._hiddenByTree = hidden;
                int h = !r._visible || hidden ? 0 : (r._size >= 0 ? r._size : _rows.DefaultSize);
                _rowTop[i + 1] = _rowTop[i] + h;
            }
            int m = _cols.Count;
            _colLeft = new int[m + 1];
            int lastVisible = -1;
            for (int j = 0; j < m; j++)
            {
                var c = _cols[j];
                int w = !c._visible ? 0 : (c._size >= 0 ? c._size : _cols.DefaultSize);
                if (w > 0) lastVisible = j;
                _colLeft[j + 1] = _colLeft[j] + w;
            }
            _fixRows = Math.Min(n, _rows.Fixed + _rows.Frozen);
            _fixCols = Math.Min(m, _cols.Fixed + _cols.Frozen);
            _fixH = _rowTop[_fixRows];
            _fixW = _colLeft[_fixCols];
            var view = ViewSize(false, false);
            if (_extendLastCol && lastVisible >= 0 && _colLeft[m] < view.Width)
            {
                int extra = view.Width - _colLeft[m];
                for (int j = lastVisible + 1; j <= m; j++) _colLeft[j] += extra;
            }
            _layoutValid = true;
        }

        Size ViewSize(bool vs, bool hs)
        {
            var cs = ClientSize;
            return new Size(Math.Max(0, cs.Width - (vs ? SystemInformation.VerticalScrollBarWidth : 0)),
                Math.Max(0, cs.Height - (hs ? SystemInformation.HorizontalScrollBarHeight : 0)));
        }

        Rectangle View
        {
            get
            {
                return new Rectangle(0, 0, ClientSize.Width - (_vs.Visible ? _vs.Width : 0),
                    ClientSize.Height - (_hs.Visible ? _hs.Height : 0));
            }
        }

        void UpdateScrollBars()
        {
            if (_vs == null) return;
            EnsureLayout();
            int totalH = _rowTop[_rows.Count], totalW = _colLeft[_cols.Count];
            bool always = (ScrollOptions & ScrollFlags.AlwaysVisible) != 0;
            bool allowV = _scrollBars == ScrollBars.Vertical || _scrollBars == ScrollBars.Both;
            bool allowH = _scrollBars == ScrollBars.Horizontal || _scrollBars == ScrollBars.Both;
            bool needV = false, needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                var v = ViewSize(needV, needH);
                needV = allowV && (always || totalH > v.Height);
                needH = allowH && (always || totalW > v.Width);
            }
            var view = ViewSize(needV, needH);
            var cs = ClientSize;
            _vs.Visible = needV;
            _hs.Visible = needH;
            if (needV)
            {
                _vs.SetBounds(cs.Width - SystemInformation.VerticalScrollBarWidth, 0, SystemInformation.VerticalScrollBarWidth, view.Height);
                SetRange(_vs, totalH - _fixH, view.Height - _fixH);
            }
            else if (_vs.Value != 0) _vs.Value = 0;
            if (needH)
            {
                _hs.SetBounds(0, cs.Height - SystemInformation.HorizontalScrollBarHeight, view.Width, SystemInformation.HorizontalScrollBarHeight);
                SetRange(_hs, totalW - _fixW, view.Width - _fixW);
            }
            else if (_hs.Value != 0) _hs.Value = 0;
        }

        static void SetRange(ScrollBar sb, int content, int page)
        {
            page = Math.Max(1, page);
            content = Math.Max(0, content);
            sb.Minimum = 0;
            sb.Maximum = Math.Max(0, content - 1);
            sb.LargeChange = Math.Min(page, Math.Max(1, content));
            sb.SmallChange = 18;
            int max = Math.Max(0, content - page);
            if (sb.Value > max) sb.Value = max;
        }

        int MaxScroll(ScrollBar sb) { return Math.Max(0, sb.Maximum - sb.LargeChange + 1); }

        /// <summary>Scroll offsets (zero or negative), as with AutoScrollPosition.</summary>
        public Point ScrollPosition
        {
            get { return new Point(-_hs.Value, -_vs.Value); }
            set
            {
                UpdateScrollBars();
                _hs.Value = Math.Max(0, Math.Min(MaxScroll(_hs), -value.X));
                _vs.Value = Math.Max(0, Math.Min(MaxScroll(_vs), -value.Y));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _layoutValid = false;
            UpdateScrollBars();
        }

        int RowY(int i) { return i < _fixRows ? _rowTop[i] : _rowTop[i] - _vs.Value; }
        int ColX(int j) { return j < _fixCols ? _colLeft[j] : _colLeft[j] - _hs.Value; }

        Rectangle CellRect(int row, int col)
        {
            return new Rectangle(ColX(col), RowY(row), _colLeft[col + 1] - _colLeft[col], _rowTop[row + 1] - _rowTop[row]);
        }

        /// <summary>Where the cell is drawn, in client coordinates; with show, it is scrolled into view first.</summary>
        public Rectangle GetCellRect(int row, int col, bool show)
        {
            if (show) ShowCell(row, col);
            EnsureLayout();
            return CellRect(row, col);
        }

        /// <summary>Scrolls so that the cell can be seen.</summary>
        internal void ShowCell(int row, int col)
        {
            UpdateScrollBars();
            var view = View;
            if (row >= _fixRows && row < _rows.Count)
            {
                int top = _rowTop[row] - _fixH, bottom = _rowTop[row + 1] - _fixH, page = view.Height - _fixH;
                int v = _vs.Value;
                if (top < v) v = top;
                else if (bottom > v + page) v = bottom - page;
                _vs.Value = Math.Max(0, Math.Min(MaxScroll(_vs), v));
            }
            if (col >= _fixCols && col < _cols.Count)
            {
                int left = _colLeft[col] - _fixW, right = _colLeft[col + 1] - _fixW, page = view.Width - _fixW;
                int h = _hs.Value;
                if (left < h) h = left;
                else if (right > h + page) h = right - page;
                _hs.Value = Math.Max(0, Math.Min(MaxScroll(_hs), h));
            }
        }

        // ---- hit testing ----

        int RowAtY(int y)
        {
            if (y < 0) return -1;
            int cy = y < _fixH ? y : y + _vs.Value;
            int lo = y < _fixH ? 0 : _fixRows, hi = y < _fixH ? _fixRows : _rows.Count;
            for (int i = FirstAt(_rowTop, cy, lo, hi); i < hi; i++)
                if (cy >= _rowTop[i] && cy < _rowTop[i + 1]) return i;
            return -1;
        }

        int ColAtX(int x)
        {
            if (x < 0) return -1;
            int cx = x < _fixW ? x : x + _hs.Value;
            int lo = x < _fixW ? 0 : _fixCols, hi = x < _fixW ? _fixCols : _cols.Count;
            for (int j = lo; j < hi; j++)
                if (cx >= _colLeft[j] && cx < _colLeft[j + 1]) return j;
            return -1;
        }

        /// <summary>First index in [lo, hi) whose band may hold the position (binary search on the tops).</summary>
        static int FirstAt(int[] tops, int pos, int lo, int hi)
        {
            int a = lo, b = hi;
            while (a < b)
            {
                int mid = (a + b) / 2;
                if (tops[mid + 1] <= pos) a = mid + 1; else b = mid;
            }
            return a;
        }

        /// <summary>
        /// This stub only ever reports None, ColumnHeader, RowHeader, Checkbox and Cell. The
        /// library also reports other areas, such as column-resize edges and outline tree buttons,
        /// which callers here will never see.
        /// </summary>
        public HitTestInfo HitTest(int x, int y)
        {
            EnsureLayout();
            var p = new Point(x, y);
            if (!View.Contains(p)) return new HitTestInfo(HitTestTypeEnum.None, -1, -1);
            int r = RowAtY(y), c = ColAtX(x);
            if (r < 0 || c < 0) return new HitTestInfo(HitTestTypeEnum.None, r, c);
            if (r < _rows.Fixed) return new HitTestInfo(HitTestTypeEnum.ColumnHeader, r, c);
            if (c < _cols.Fixed) return new HitTestInfo(HitTestTypeEnum.RowHeader, r, c);
            if (HasCheck(r, c) && CheckBoxRect(CellRect(r, c), r, c).Contains(p)) return new HitTestInfo(HitTestTypeEnum.Checkbox, r, c);
            return new HitTestInfo(HitTestTypeEnum.Cell, r, c);
        }

        public int MouseRow { get { return _mouseRow; } }
        public int MouseCol { get { return _mouseCol; } }

        // ---- styles for drawing ----

        /// <summary>The layered style a cell is drawn with.</summary>
        internal CellStyle DisplayStyle(int row, int col)
        {
            var r = _rows[row];
            var c = _cols[col];
            var layers = new List<CellStyle>();
            var basic = new CellStyle(null, null) { Font = Font };
            layers.Add(basic);
            layers.Add(_styles.Normal);
            bool isFixed = row < _rows.Fixed || col < _cols.Fixed;
            if (!isFixed && (row - _rows.Fixed) % 2 == 1) layers.Add(_styles.Alternate);
            if (isFixed) layers.Add(_styles.Fixed);
            else if (row < _fixRows || col < _fixCols) layers.Add(_styles[CellStyleEnum.Frozen]);
            if (r._isNode && !isFixed)
                layers.Add(r._level < 0 ? _styles[CellStyleEnum.GrandTotal] : _styles[(CellStyleEnum)((int)CellStyleEnum.Subtotal0 + Math.Min(r._level, 5))]);
            if (isFixed && row < _rows.Fixed && col >= _cols.Fixed && _row >= 0 && Selection.LeftCol <= col && col <= Selection.RightCol)
                layers.Add(_styles[CellStyleEnum.SelectedColumnHeader]);
            if (isFixed && col < _cols.Fixed && row >= _rows.Fixed && IsCellSelected(row, _cols.Fixed < _cols.Count ? _cols.Fixed : col))
                layers.Add(_styles[CellStyleEnum.SelectedRowHeader]);
            if (row >= _rows.Fixed) layers.Add(c._style);   // Column.Style is for the scrollable cells; headers keep the fixed style
            layers.Add(r._style);
            layers.Add(CellStyleOf(row, col));
            if (!isFixed && HighLight != HighLightEnum.Never && (HighLight == HighLightEnum.Always || Focused) && IsCellSelected(row, col))
            {
                bool cursorCell = row == _row && col == _col && !RowMode;
                layers.Add(cursorCell && !Selection.IsSingleCell ? _styles.Focus : _styles.Highlight);
            }
            return CellStyle.Layer(layers);
        }

        // ---- merging ----

        CellRange MergedRange(int row, int col)
        {
            var single = new CellRange(this, row, col, row, col);
            if (_allowMerging == AllowMergingEnum.None) return single;
            if (_rows[row]._isNew && !string.IsNullOrEmpty(NewRowWatermark) && col >= _cols.Fixed && NewRowEmpty(row))
                return new CellRange(this, row, _cols.Fixed, row, _cols.Count - 1);
            var custom = _merged.Find(row, col);
            if (custom.HasValue) return new CellRange(this, custom.Value.TopRow, custom.Value.LeftCol, Math.Min(custom.Value.BottomRow, _rows.Count - 1), Math.Min(custom.Value.RightCol, _cols.Count - 1));   // a merge past the last row/column ends there
            bool isFixed = row < _rows.Fixed || col < _cols.Fixed;
            if (_allowMerging == AllowMergingEnum.Custom) return single;
            if (_allowMerging == AllowMergingEnum.FixedOnly && !isFixed) return single;
            if (_allowMerging == AllowMergingEnum.Nodes)
            {
                var r = _rows[row];
                if (!r._isNode || string.IsNullOrEmpty(GetDataDisplay(row, col))) return single;
                int c2 = col;
                while (c2 + 1 < _cols.Count && string.IsNullOrEmpty(GetDataDisplay(row, c2 + 1))) c2++;
                return new CellRange(this, row, col, row, c2);
            }
            string text = GetDataDisplay(row, col);
            if (string.IsNullOrEmpty(text)) return single;
            int r1 = row, r2 = row, cl = col, cr = col;
            if (_cols[col].AllowMerging)
            {
                int lo = row < _rows.Fixed ? 0 : _rows.Fixed, hi = row < _rows.Fixed ? _rows.Fixed - 1 : _rows.Count - 1;
                while (r1 - 1 >= lo && row - r1 < 500 && GetDataDisplay(r1 - 1, col) == text) r1--;
                while (r2 + 1 <= hi && r2 - row < 500 && GetDataDisplay(r2 + 1, col) == text) r2++;
            }
            if (r1 == r2 && _rows[row].AllowMerging)
            {
                int lo = col < _cols.Fixed ? 0 : _cols.Fixed, hi = col < _cols.Fixed ? _cols.Fixed - 1 : _cols.Count - 1;
                while (cl - 1 >= lo && GetDataDisplay(row, cl - 1) == text) cl--;
                while (cr + 1 <= hi && GetDataDisplay(row, cr + 1) == text) cr++;
            }
            return new CellRange(this, r1, cl, r2, cr);
        }

        bool NewRowEmpty(int row)
        {
            for (int c = _cols.Fixed; c < _cols.Count; c++)
                if (GetDataDisplay(row, c).Length > 0) return false;
            return true;
        }

        // ---- drawing ----

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            var g = e.Graphics;
            var view = View;
            g.Clear(_styles.EmptyArea.BackColor);
            int lastRow = _rows.Count, lastCol = _cols.Count;
            // scrollable block first, then the frozen bands over it
            DrawBlock(g, new Rectangle(_fixW, _fixH, view.Width - _fixW, view.Height - _fixH), _fixRows, lastRow, _fixCols, lastCol);
            DrawBlock(g, new Rectangle(0, _fixH, _fixW, view.Height - _fixH), _fixRows, lastRow, 0, _fixCols);
            DrawBlock(g, new Rectangle(_fixW, 0, view.Width - _fixW, _fixH), 0, _fixRows, _fixCols, lastCol);
            DrawBlock(g, new Rectangle(0, 0, _fixW, _fixH), 0, _fixRows, 0, _fixCols);
            if (_borderStyle != C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        void DrawBlock(Graphics g, Rectangle area, int r0, int r1, int c0, int c1)
        {
            if (area.Width <= 0 || area.Height <= 0 || r0 >= r1 || c0 >= c1) return;
            var state = g.Save();
            g.SetClip(area);
            int rs = r0 < _fixRows ? r0 : FirstAt(_rowTop, _vs.Value + _fixH, r0, r1);
            var done = new HashSet<string>();
            for (int r = rs; r < r1; r++)
            {
                int y = RowY(r);
                if (y >= area.Bottom) break;
                if (_rowTop[r + 1] == _rowTop[r]) continue;
                string err = null;
                if (ShowErrors && GetRowErrorInfo != null && r >= _rows.Fixed)
                {
                    var ea = new GetErrorInfoEventArgs(r);
                    GetRowErrorInfo(this, ea);
                    err = ea.ErrorText;
                }
                for (int c = c0; c < c1; c++)
                {
                    if (_colLeft[c + 1] == _colLeft[c]) continue;
                    int x = ColX(c);
                    if (x >= area.Right) break;
                    if (x + _colLeft[c + 1] - _colLeft[c] <= area.Left) continue;
                    var mr = MergedRange(r, c);
                    Rectangle rc;
                    int dr = r, dc = c;
                    if (!mr.IsSingleCell)
                    {
                        string key = mr.ToString();
                        if (done.Contains(key)) continue;
                        done.Add(key);
                        dr = mr.TopRow; dc = mr.LeftCol;
                        rc = Rectangle.FromLTRB(ColX(mr.LeftCol), RowY(mr.TopRow), ColX(mr.RightCol) + _colLeft[mr.RightCol + 1] - _colLeft[mr.RightCol],
                            RowY(mr.BottomRow) + _rowTop[mr.BottomRow + 1] - _rowTop[mr.BottomRow]);
                    }
                    else rc = CellRect(r, c);
                    DrawCell(g, rc, dr, dc);
                    if (err != null && err.Length > 0 && c == c0 && c0 < _cols.Fixed)
                        g.FillPolygon(Brushes.Red, new[] { new Point(rc.Left + 2, rc.Top + 2), new Point(rc.Left + 9, rc.Top + 2), new Point(rc.Left + 2, rc.Top + 9) });
                }
                if (err != null && err.Length > 0 && _cols.Fixed == 0 && c0 == _fixCols)
                    g.FillPolygon(Brushes.Red, new[] { new Point(area.Left + 2, y + 2), new Point(area.Left + 9, y + 2), new Point(area.Left + 2, y + 9) });
            }
            g.Restore(state);
        }

        void DrawCell(Graphics g, Rectangle rc, int row, int col)
        {
            var style = DisplayStyle(row, col);
            string text = GetDataDisplay(row, col);
            var image = CellImage(row, col);
            if (_cols[col].ImageMap != null && image != null && !_cols[col].ImageAndText) text = "";
            if (_rows[row]._isNew && text.Length == 0 && col >= _cols.Fixed && !string.IsNullOrEmpty(NewRowWatermark) && NewRowEmpty(row))
            {
                text = NewRowWatermark;
                style.ForeColor = SystemColors.GrayText;
            }
            if (_drawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
            {
                var e = new OwnerDrawCellEventArgs(row, col, style, text, image);
                OwnerDrawCell(this, e);
                if (e.Handled) return;
                style = e.Style != null && e.Style != style ? CellStyle.Layer(new[] { style, e.Style }) : style;
                text = e.Text;
                image = e.Image;
            }
            DrawCellContent(g, rc, row, col, style, text, image);
        }

        bool HasCheck(int row, int col)
        {
            if (IsBoolCell(row, col)) return true;
            var r = _rows[row];
            CheckEnum ce;
            return r._checks != null && r._checks.TryGetValue(_cols[col], out ce) && ce != CheckEnum.None;
        }

        Rectangle CheckBoxRect(Rectangle rc, int row, int col)
        {
            int s = 13;
            int x = TextAlignOf(row, col, DisplayStyle(row, col)) == TextAlignEnum.LeftCenter && !IsBoolCell(row, col) ? rc.Left + 2 : rc.Left + (rc.Width - s) / 2;
            return new Rectangle(x, rc.Top + (rc.Height - s) / 2, s, s);
        }

        TextAlignEnum TextAlignOf(int row, int col, CellStyle style)
        {
            if (style.HasAlign) return style.TextAlign;
            if (row < _rows.Fixed) return TextAlignEnum.CenterCenter;
            if (IsBoolCell(row, col)) return TextAlignEnum.CenterCenter;
            var v = GetData(row, col);
            if (v is int || v is long || v is decimal || v is double || v is float || v is short || v is DateTime) return TextAlignEnum.RightCenter;
            return TextAlignEnum.LeftCenter;
        }

        /// <summary>Draws one cell: background, border lines, tree indent and button, check box, image, text.</summary>
        internal void DrawCellContent(Graphics g, Rectangle rc, int row, int col, CellStyle style, string text, Image image)
        {
            if (style == null) style = DisplayStyle(row, col);
            using (var b = new SolidBrush(style.BackColor)) g.FillRectangle(b, rc);
            DrawBorder(g, rc, style.Border);
            var m = style.Margins;
            var inner = Rectangle.FromLTRB(rc.Left + m.Left, rc.Top + m.Top, rc.Right - m.Right - 1, rc.Bottom - m.Bottom - 1);
            if (row >= _rows.Fixed && col == _tree.Column) inner = DrawTree(g, inner, row);
            if (HasCheck(row, col))
            {
                var cb = CheckBoxRect(rc, row, col);
                ControlPaint.DrawCheckBox(g, cb, (GetCellCheck(row, col) == CheckEnum.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                if (!IsBoolCell(row, col)) inner = Rectangle.FromLTRB(cb.Right + 2, inner.Top, inner.Right, inner.Bottom);
            }
            if (image != null)
            {
                var ia = _cols[col].ImageMap != null ? _cols[col].ImageAlign : style.ImageAlign;
                int iw = Math.Min(image.Width, inner.Width), ih = Math.Min(image.Height, inner.Height);
                int ix = ia == ImageAlignEnum.LeftCenter ? inner.Left : ia == ImageAlignEnum.RightCenter ? inner.Right - iw : inner.Left + (inner.Width - iw) / 2;
                g.DrawImage(image, new Rectangle(ix, inner.Top + (inner.Height - ih) / 2, iw, ih));
                if (!string.IsNullOrEmpty(text))
                {
                    int sp = style.ImageSpacing;
                    if (ia == ImageAlignEnum.LeftCenter) inner = Rectangle.FromLTRB(ix + iw + sp, inner.Top, inner.Right, inner.Bottom);
                    else if (ia == ImageAlignEnum.RightCenter) inner = Rectangle.FromLTRB(inner.Left, inner.Top, ix - sp, inner.Bottom);
                }
            }
            if (!string.IsNullOrEmpty(text) && inner.Width > 0 && inner.Height > 0)
            {
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                var align = TextAlignOf(row, col, style);
                if (align == TextAlignEnum.CenterCenter) flags |= TextFormatFlags.HorizontalCenter;
                else if (align == TextAlignEnum.RightCenter) flags |= TextFormatFlags.Right;
                flags |= style.WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
                TextRenderer.DrawText(g, text, style.Font, inner, style.ForeColor, flags);
            }
            if (row == _row && col == _col && FocusRect != FocusRectEnum.None && Focused && row >= _rows.Fixed && !RowMode)
            {
                var fr = Rectangle.FromLTRB(rc.Left + 1, rc.Top + 1, rc.Right - 2, rc.Bottom - 2);
                if (FocusRect == FocusRectEnum.Heavy)
                    using (var p = new Pen(style.ForeColor, 2)) g.DrawRectangle(p, fr);
                else ControlPaint.DrawFocusRectangle(g, fr);
            }
        }

        static void DrawBorder(Graphics g, Rectangle rc, CellBorder border)
        {
            if (border.Style == BorderStyleEnum.None) return;
            using (var p = new Pen(border.Color, border.Width))
            {
                if (border.Style == BorderStyleEnum.Dotted) p.DashStyle = DashStyle.Dot;
                bool right = border.Direction != BorderDirEnum.Horizontal, bottom = true;
                if (right) g.DrawLine(p, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                if (bottom) g.DrawLine(p, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                if (border.Style == BorderStyleEnum.Double)
                {
                    if (right) g.DrawLine(p, rc.Right - 3, rc.Top, rc.Right - 3, rc.Bottom - 1);
                    if (bottom) g.DrawLine(p, rc.Left, rc.Bottom - 3, rc.Right - 1, rc.Bottom - 3);
                }
            }
        }

        /// <summary>Level of a row in the outline: a node's own level, a data row one below its node.</summary>
        int OutlineLevel(int row)
        {
            var r = _rows[row];
            if (r._isNode) return Math.Max(0, r._level);
            for (int i = row - 1; i >= _rows.Fixed; i--)
                if (_rows[i]._isNode) return Math.Max(0, _rows[i]._level) + 1;
            return 0;
        }

        bool NodeHasRows(int row)
        {
            var r = _rows[row];
            return r._isNode && row + 1 < _rows.Count && !(_rows[row + 1]._isNode && _rows[row + 1]._level <= r._level);
        }

        Rectangle NodeButtonRect(Rectangle inner, int row)
        {
            int x = inner.Left + OutlineLevel(row) * _tree.Indent;
            return new Rectangle(x + 2, inner.Top + (inner.Height - 9) / 2, 9, 9);
        }

        Rectangle DrawTree(Graphics g, Rectangle inner, int row)
        {
            int level = OutlineLevel(row);
            var r = _rows[row];
            var btn = NodeButtonRect(inner, row);
            if (r._isNode && NodeHasRows(row) && (_tree.Style & TreeStyleFlags.Symbols) != 0)
            {
                var img = r._collapsed ? _tree.NodeImageCollapsed : _tree.NodeImageExpanded;
                if (img != null) g.DrawImage(img, btn.Left, btn.Top, btn.Width, btn.Height);
                else
                {
                    g.FillRectangle(Brushes.White, btn);
                    g.DrawRectangle(Pens.Gray, btn);
                    g.DrawLine(Pens.Black, btn.Left + 2, btn.Top + 4, btn.Right - 2, btn.Top + 4);
                    if (r._collapsed) g.DrawLine(Pens.Black, btn.Left + 4, btn.Top + 2, btn.Left + 4, btn.Bottom - 2);
                }
            }
            int left = inner.Left + level * _tree.Indent + 14;
            var nodeImg = r._nodeImage as Image;
            if (nodeImg != null)
            {
                int ih = Math.Min(nodeImg.Height, inner.Height);
                g.DrawImage(nodeImg, new Rectangle(left, inner.Top + (inner.Height - ih) / 2, Math.Min(nodeImg.Width, 16), ih));
                left += Math.Min(nodeImg.Width, 16) + 2;
            }
            return Rectangle.FromLTRB(Math.Min(left, inner.Right), inner.Top, inner.Right, inner.Bottom);
        }

        // ---- sizing ----

        /// <summary>Sets each column as wide as its widest text.</summary>
        public void AutoSizeCols()
        {
            for (int c = 0; c < _cols.Count; c++) AutoSizeCol(c);
        }

        void AutoSizeCol(int col)
        {
            int w = 0;
            using (var g = CreateGraphics())
            {
                int n = Math.Min(_rows.Count, 2000);
                for (int r = 0; r < n; r++)
                {
                    if (!_rows[r]._visible) continue;
                    var st = DisplayStyle(r, col);
                    int tw = TextRenderer.MeasureText(g, GetDataDisplay(r, col), st.Font).Width + st.Margins.Left + st.Margins.Right + 4;
                    if (HasCheck(r, col)) tw += 16;
                    if (col == _tree.Column && r >= _rows.Fixed) tw += OutlineLevel(r) * _tree.Indent + 14;
                    if (tw > w) w = tw;
                }
            }
            _cols[col].Width = Math.Max(w, 8);
        }

        // ---- mouse ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var bm = new BeforeMouseDownEventArgs(e.Button, e.X, e.Y);
            if (BeforeMouseDown != null) BeforeMouseDown(this, bm);
            if (bm.Cancel) return;
            if (!Focused) Focus();
            if (_editor != null && !FinishEditing()) return;
            EnsureLayout();
            var ht = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && ht.Row >= 0 && ht.Row < _rows.Fixed && ht.Column >= 0)
            {
                int edge = ResizeEdge(e.X);
                if (edge >= 0)
                {
                    _resizeCol = edge;
                    _resizeStartX = e.X;
                    _resizeStartW = _colLeft[edge + 1] - _colLeft[edge];
                    Capture = true;
                }
            }
            else if (ht.Row >= _rows.Fixed && ht.Column >= 0 && (e.Button == MouseButtons.Left || !IsCellSelected(ht.Row, ht.Column)))
            {
                if (e.Button == MouseButtons.Left && ht.Column == _tree.Column && NodeHasRows(ht.Row)
                    && NodeButtonRect(CellRect(ht.Row, ht.Column), ht.Row).Contains(e.Location))
                {
                    var node = _rows[ht.Row].Node;
                    node.Collapsed = !node.Collapsed;
                }
                else ClickSelect(ht.Row, ht.Column < _cols.Fixed ? Math.Min(_cols.Fixed, _cols.Count - 1) : ht.Column);
                if (e.Button == MouseButtons.Left && ht.Type == HitTestTypeEnum.Checkbox) ToggleCheck(ht.Row, ht.Column);
                _dragSelect = e.Button == MouseButtons.Left;
            }
            base.OnMouseDown(e);
        }

        void ClickSelect(int row, int col)
        {
            var keys = ModifierKeys;
            if (_selMode == SelectionModeEnum.ListBox)
            {
                if ((keys & Keys.Control) != 0) _rows[row]._selected = !_rows[row]._selected;
                else if ((keys & Keys.Shift) != 0 && _row >= _rows.Fixed)
                {
                    for (int i = _rows.Fixed; i < _rows.Count; i++)
                        _rows[i]._selected = i >= Math.Min(_row, row) && i <= Math.Max(_row, row);
                }
                else
                {
                    foreach (Row r in _rows) r._selected = false;
                    _rows[row]._selected = true;
                }
                if (row == _row && col == _col) { OnListSelect(); return; }
                Select(row, col);
                return;
            }
            bool extend = (keys & Keys.Shift) != 0 && _row >= 0 && _selMode != SelectionModeEnum.Cell && _selMode != SelectionModeEnum.Row;
            if (extend) Select(_row, _col, row, col, true);
            else Select(row, col);
        }

        int ResizeEdge(int x)
        {
            // Column edges can be dragged only when AllowResizing is exactly Columns, and rows are
            // never resized. In the library, Both also allows columns to be resized, along with
            // rows.
            if (AllowResizing != AllowResizingEnum.Columns) return -1;
            for (int c = 0; c < _cols.Count; c++)
            {
                if (_colLeft[c + 1] == _colLeft[c]) continue;
                int right = ColX(c) + _colLeft[c + 1] - _colLeft[c];
                if (Math.Abs(x - right) <= 3) return c;
            }
            return -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            EnsureLayout();
            _mouseRow = RowAtY(e.Y);
            _mouseCol = ColAtX(e.X);
            if (_resizeCol >= 0)
            {
                _cols[_resizeCol].Width = Math.Max(2, _resizeStartW + e.X - _resizeStartX);
            }
            else if (_dragSelect && e.Button == MouseButtons.Left && _mouseRow >= _rows.Fixed && _mouseCol >= _cols.Fixed
                && _selMode != SelectionModeEnum.Cell && _selMode != SelectionModeEnum.Row && _selMode != SelectionModeEnum.ListBox)
            {
                if (_mouseRow != _rowSel || _mouseCol != _colSel) Select(_row, _col, _mouseRow, _mouseCol, true);
            }
            else if (e.Button == MouseButtons.None)
            {
                Cursor = _mouseRow >= 0 && _mouseRow < _rows.Fixed && ResizeEdge(e.X) >= 0 ? Cursors.VSplit : Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool wasResizing = _resizeCol >= 0;
            _resizeCol = -1;
            _dragSelect = false;
            Capture = false;
            if (!wasResizing && e.Button == MouseButtons.Left && e.Clicks <= 1)
            {
                EnsureLayout();
                var ht = HitTest(e.X, e.Y);
                if (ht.Type == HitTestTypeEnum.ColumnHeader && ht.Row == _rows.Fixed - 1 && ht.Column >= _cols.Fixed && AllowSorting != AllowSortingEnum.None)
                {
                    var order = _sortCol == _cols[ht.Column] && _sortOrder == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;
                    Sort(order, ht.Column);
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _mouseRow = _mouseCol = -1;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left || (EditOptions & EditFlags.EditOnRequest) != 0) return;
            var ht = HitTest(e.X, e.Y);
            if (ht.Type == HitTestTypeEnum.Cell && ht.Row == _row && !IsBoolCell(ht.Row, ht.Column)) StartEditing(ht.Row, ht.Column);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_vs.Visible) return;
            int v = _vs.Value - Math.Sign(e.Delta) * 3 * Math.Max(_rows.DefaultSize, 1);
            _vs.Value = Math.Max(0, Math.Min(MaxScroll(_vs), v));
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- keys ----

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
                case Keys.Enter:
                    return true;
                case Keys.Tab:
                    return KeyActionTab != KeyActionEnum.None;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            int page = Math.Max(1, (View.Height - _fixH) / Math.Max(1, _rows.DefaultSize));
            switch (e.KeyCode)
            {
                case Keys.Up: MoveCursor(-1, 0, e.Shift); break;
                case Keys.Down: MoveCursor(1, 0, e.Shift); break;
                case Keys.Left: MoveCursor(0, -1, e.Shift); break;
                case Keys.Right: MoveCursor(0, 1, e.Shift); break;
                case Keys.PageUp: MoveCursor(-page, 0, e.Shift); break;
                case Keys.PageDown: MoveCursor(page, 0, e.Shift); break;
                case Keys.Home: MoveCursor(e.Control ? -_rows.Count : 0, e.Control ? 0 : -_cols.Count, e.Shift); break;
                case Keys.End: MoveCursor(e.Control ? _rows.Count : 0, e.Control ? 0 : _cols.Count, e.Shift); break;
                case Keys.Enter: KeyAction(KeyActionEnter); break;
                case Keys.Tab: KeyAction(KeyActionTab, e.Shift); break;
                case Keys.F2: if (_row >= _rows.Fixed && _col >= 0) StartEditing(_row, _col); break;
                case Keys.Space:
                    if (_row >= _rows.Fixed && _col >= 0 && HasCheck(_row, _col)) { ToggleCheck(_row, _col); e.Handled = true; }
                    break;
                case Keys.C:
                    if (e.Control && ClipboardCopyMode != ClipboardCopyModeEnum.None && _row >= 0) Clipboard.SetText(Clip);
                    break;
                default: return;
            }
            if (e.KeyCode != Keys.C && e.KeyCode != Keys.Space) e.Handled = true;
        }

        void KeyAction(KeyActionEnum action, bool back = false)
        {
            // Only MoveDown and MoveAcross do anything in this stub, so any other action,
            // including MoveAcrossOut, is ignored. In the library, MoveAcrossOut moves across the
            // row and hands focus to the next control after the last cell.
            if (action == KeyActionEnum.MoveDown) MoveCursor(back ? -1 : 1, 0, false);
            else if (action == KeyActionEnum.MoveAcross)
            {
                int r = _row, c = _col + (back ? -1 : 1);
                while (c >= _cols.Fixed && c < _cols.Count && !_cols[c]._visible) c += back ? -1 : 1;
                if (c >= _cols.Count) { c = _cols.Fixed; r++; }
                else if (c < _cols.Fixed) { c = _cols.Count - 1; r--; }
                if (r >= _rows.Fixed && r < _rows.Count) Select(r, c);
            }
        }

        void MoveCursor(int dr, int dc, bool extend)
        {
            if (_rows.Count <= _rows.Fixed || _cols.Count <= _cols.Fixed) return;
            int fromR = extend ? _rowSel : _row, fromC = extend ? _colSel : _col;
            if (fromR < _rows.Fixed) fromR = _rows.Fixed - (dr > 0 ? 1 : 0);
            if (fromC < _cols.Fixed) fromC = _cols.Fixed;
            int r = Step(fromR, dr, _rows.Fixed, _rows.Count, i => _rowTop[i + 1] > _rowTop[i]);
            int c = Step(fromC, dc, _cols.Fixed, _cols.Count, j => _colLeft[j + 1] > _colLeft[j]);
            if (extend && _selMode != SelectionModeEnum.Cell && _selMode != SelectionModeEnum.Row) Select(_row, _col, r, c, true);
            else
            {
                if (_selMode == SelectionModeEnum.ListBox)
                {
                    foreach (Row x in _rows) x._selected = false;
                    _rows[r]._selected = true;
                }
                Select(r, c);
            }
        }

        int Step(int from, int delta, int lo, int hi, Func<int, bool> shown)
        {
            EnsureLayout();
            int i = Math.Max(lo, Math.Min(hi - 1, from));
            int dir = Math.Sign(delta), n = Math.Abs(delta);
            int at = i;
            while (n > 0)
            {
                int next = at + dir;
                while (next >= lo && next < hi && !shown(next)) next += dir;
                if (next < lo || next >= hi) break;
                at = next;
                n--;
            }
            return at;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || e.KeyChar == ' ') return;
            if (_row >= _rows.Fixed && _col >= 0 && (EditOptions & EditFlags.EditOnRequest) == 0 && StartEditing(_row, _col))
            {
                var tb = _editor as TextBoxBase;
                if (tb != null) { tb.Text = e.KeyChar.ToString(); tb.SelectionStart = tb.Text.Length; }
                e.Handled = true;
            }
        }

        internal void OnBeforeCollapse(RowColEventArgs e)
        {
            if (BeforeCollapse != null) BeforeCollapse(this, e);
        }
    }
}
