/*
 * Draws the editor's pictures in code on first use and keeps each in a static field, so every
 * later get returns the same Bitmap. The first is a small button picture, and the second is a
 * vertical gradient strip used as a header background.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FCKEditor.Properties
{
    /// <summary>
    /// 편집기 그림들. 원래 이미지 파일이 없어 코드로 그린 단순한 자리표시 그림이다:
    /// 이미지업로드 (버튼 아이콘) 와 bg_카테고리배경 (쇼핑몰별 상세설명 머리글 배경).
    /// </summary>
    internal static class Resources
    {
        private static Bitmap _이미지업로드;
        private static Bitmap _bg_카테고리배경;

        internal static Bitmap 이미지업로드
        {
            get
            {
                if (_이미지업로드 == null)
                {
                    _이미지업로드 = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(_이미지업로드))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // Draws a white rectangle with a blue border, a green polygon along its
                        // lower part, and an orange dot, all within the 16x16 bitmap.
                        g.FillRectangle(Brushes.White, 1, 3, 14, 11);
                        // Width 13 and height 10 make the 1-pixel border end on the last column
                        // and row of the 14x11 fill, which are x 1 to 14 and y 3 to 13.
                        g.DrawRectangle(Pens.SteelBlue, 1, 3, 13, 10);
                        g.FillPolygon(Brushes.SeaGreen, new[] { new Point(3, 12), new Point(7, 7), new Point(10, 10), new Point(13, 12) });
                        g.FillEllipse(Brushes.Orange, 10, 5, 3, 3);
                    }
                }
                return _이미지업로드;
            }
        }

        internal static Bitmap bg_카테고리배경
        {
            get
            {
                if (_bg_카테고리배경 == null)
                {
                    _bg_카테고리배경 = new Bitmap(8, 23);
                    using (Graphics g = Graphics.FromImage(_bg_카테고리배경))
                    using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, 8, 23), Color.FromArgb(244, 246, 248), Color.FromArgb(214, 220, 227), LinearGradientMode.Vertical))
                    {
                        g.FillRectangle(b, 0, 0, 8, 23);
                    }
                }
                return _bg_카테고리배경;
            }
        }
    }
}
