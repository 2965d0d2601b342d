// Stand-in for ComponentOne C1.Win.C1BarCode (commercial, served by no registry): the Data Matrix bar code control.
// It keeps its text and draws the Data Matrix symbol made by ZXing.Net.
using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;

namespace C1.Win.C1BarCode
{
    public class C1DataMatrix : Control
    {
        private Bitmap symbol;

        public C1DataMatrix()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.White;
        }

        public ChunksParsingMode ChunksParsingMode { get; set; }

        // square symbols only when true, else the encoder may choose rectangles
        public bool SquareSize { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (symbol != null) { symbol.Dispose(); symbol = null; }
            Invalidate();
        }

        // the symbol of the current text (null when there is no text)
        private Bitmap Symbol()
        {
            if (symbol == null && !string.IsNullOrEmpty(Text))
            {
                var writer = new BarcodeWriter
                {
                    Format = BarcodeFormat.DATA_MATRIX,
                    Options = new DatamatrixEncodingOptions
                    {
                        SymbolShape = SquareSize ? SymbolShapeHint.FORCE_SQUARE : SymbolShapeHint.FORCE_NONE,
                        DefaultEncodation = ChunksParsingMode == ChunksParsingMode.ChunksToTextCompaction ? Encodation.TEXT : Encodation.ASCII,
                        Margin = 0,
                    },
                };
                symbol = writer.Write(Text);
            }
            return symbol;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var s = Symbol();
            if (s == null) return;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            float scale = Math.Min((float)ClientSize.Width / s.Width, (float)ClientSize.Height / s.Height);
            e.Graphics.DrawImage(s, 0, 0, s.Width * scale, s.Height * scale);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && symbol != null) symbol.Dispose();
            base.Dispose(disposing);
        }
    }

    public enum ChunksParsingMode { Default, ChunksToTextCompaction }
}
