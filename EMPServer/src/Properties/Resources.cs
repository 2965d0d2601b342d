/*
 * Draws the server manager's pictures in code on first use and caches each in a static field, so
 * every later get returns the same object. The two icons share DrawGear and differ only in fill
 * colour; loading is a 16x16 bitmap holding an open arc.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EMPServer.Properties
{
    /// <summary>
    /// 작업서버 매니저의 그림들. 원래 이미지 파일이 없어 코드로 그린 단순한 자리표시 그림이다:
    /// 트레이 아이콘 Gear(대기, 회색)와 gear_green(작업중, 초록), 불러오는중 표시 loading.
    /// </summary>
    internal static class Resources
    {
        private static Icon _Gear;
        private static Icon _gear_green;
        private static Bitmap _loading;

        internal static Icon Gear
        {
            get
            {
                // The grey icon is drawn on the first get; gear_green uses the same shape in
                // ForestGreen.
                if (_Gear == null) _Gear = DrawGear(Color.DimGray);
                return _Gear;
            }
        }

        internal static Icon gear_green
        {
            get
            {
                if (_gear_green == null) _gear_green = DrawGear(Color.ForestGreen);
                return _gear_green;
            }
        }

        internal static Bitmap loading
        {
            get
            {
                if (_loading == null)
                {
                    _loading = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(_loading))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        using (Pen p = new Pen(Color.SteelBlue, 2))
                        {
                            // Sweeping 0 to 270 degrees leaves a quarter gap, and the 12x12 box at
                            // offset 2 keeps the 2-pixel pen inside the 16x16 bitmap.
                            g.DrawArc(p, 2, 2, 12, 12, 0, 270);
                        }
                    }
                }
                return _loading;
            }
        }

        // 톱니 대신 테두리 있는 원에 가운데 구멍
        private static Icon DrawGear(Color color)
        {
            using (Bitmap bmp = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush b = new SolidBrush(color))
                    {
                        g.FillEllipse(b, 1, 1, 14, 14);
                    }
                    // A 6x6 white circle at 5,5 sits in the centre of the 14x14 disc (both span to
                    // 11 and 15), which makes the hole.
                    g.FillEllipse(Brushes.White, 5, 5, 6, 6);
                }
                // The icon is made from the bitmap's HICON while still inside the using block that
                // owns the bitmap.
                return Icon.FromHandle(bmp.GetHicon());
            }
        }
    }
} // EMPServer.Properties
