// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): the grid's event arguments and handlers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void SubtotalEventHandler(object sender, SubtotalEventArgs e);
    public delegate void GetErrorInfoEventHandler(object sender, GetErrorInfoEventArgs e);
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange newRange) { NewRange = newRange; }
        public CellRange NewRange { get; }
        public bool Cancel { get; set; }
    }

    public class ValidateEditEventArgs : EventArgs
    {
        public ValidateEditEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Unlike the library's class, this stub carries no Graphics or Bounds and no DrawCell method,
    /// so a handler can only swap the style, text or image or set Handled.
    /// </summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        internal OwnerDrawCellEventArgs(int row, int col, CellStyle style, string text, Image image)
        {
            Row = row;
            Col = col;
            Style = style;
            Text = text;
            Image = image;
        }

        public int Row { get; }
        public int Col { get; }
        /// <summary>Style the cell is drawn with; may be replaced by the handler.</summary>
        public CellStyle Style { get; set; }
        /// <summary>Text the cell shows; may be replaced by the handler.</summary>
        public string Text { get; set; }
        public Image Image { get; set; }
        /// <summary>Set when the handler has drawn the cell (the grid then draws nothing).</summary>
        public bool Handled { get; set; }
    }

    public class SubtotalEventArgs : EventArgs
    {
        internal SubtotalEventArgs(int newRowIndex, int level, int top, int bottom)
        {
            NewRowIndex = newRowIndex; Level = level; Top = top; Bottom = bottom;
        }
        /// <summary>Index of the subtotal row just inserted.</summary>
        public int NewRowIndex { get; }
        public int Level { get; }
        /// <summary>First and last data rows of the group.</summary>
        public int Top { get; }
        public int Bottom { get; }
    }

    public class GetErrorInfoEventArgs : EventArgs
    {
        internal GetErrorInfoEventArgs(int row) { Row = row; }
        public int Row { get; }
        public string ErrorText { get; set; }
    }

    public class SortColEventArgs : EventArgs
    {
        internal SortColEventArgs(int col, SortFlags order) { Col = col; Order = order; }
        public int Col { get; }
        public SortFlags Order { get; }
    }

    public class BeforeMouseDownEventArgs : EventArgs
    {
        internal BeforeMouseDownEventArgs(MouseButtons button, int x, int y)
        {
            Button = button; X = x; Y = y;
        }
        public MouseButtons Button { get; }
        public int X { get; }
        public int Y { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// The library's HitTestInfo also reports the point that was tested (X, Y), while this stub
    /// keeps only the type, row and column.
    /// </summary>
    public class HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int col)
        {
            Type = type; Row = row; Column = col;
        }
        public HitTestTypeEnum Type { get; }
        public int Row { get; }
        public int Column { get; }
    }
}
