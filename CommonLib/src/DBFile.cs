/*
 * Converts image data for the rest of the class: it decodes base64 text into an Image, draws a
 * square thumbnail that keeps the aspect ratio on a filled background, and maps an image's stored
 * format to a file extension. GetImageFile uses the thumbnail when a positive size is given.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace CommonLib
{
    /// <summary>이미지 데이터 변환 (base64, 썸네일, 형식)</summary>
    public static partial class DBFile
    {
        public static Image Base64ToImage(string base64String)
        {
            byte[] bytes = Convert.FromBase64String(base64String);
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// size x size 정사각 썸네일. 비율을 지켜 줄이고 남는 곳은 background(없으면 흰색)로 채운다.
        /// </summary>
        public static Image GetThumnailShopImg(Image img, int size, Brush background)
        {
            // The smaller ratio makes the longer side fit exactly. For example, a 400x200 image
            // with size 100 gives a scale of min(0.25, 0.5) = 0.25, so it is drawn 100x50.
            double scale = Math.Min((double)size / img.Width, (double)size / img.Height);
            // Max(1, ...) keeps a very thin image at least one pixel wide or high after rounding.
            int w = Math.Max(1, (int)Math.Round(img.Width * scale));
            int h = Math.Max(1, (int)Math.Round(img.Height * scale));
            Bitmap thumb = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(thumb))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.FillRectangle(background ?? Brushes.White, 0, 0, size, size);
                // The image is centered with integer division. With w=100, h=50 and size=100 it is
                // drawn at (0,25), so any odd leftover pixel ends up on the right or bottom edge.
                g.DrawImage(img, (size - w) / 2, (size - h) / 2, w, h);
            }
            return thumb;
        }

        /// <summary>이미지 형식의 확장자 (jpg, png, gif, bmp)</summary>
        public static string GetImageFormatString(Image img)
        {
            if (img.RawFormat.Equals(ImageFormat.Png)) return "png";
            if (img.RawFormat.Equals(ImageFormat.Gif)) return "gif";
            if (img.RawFormat.Equals(ImageFormat.Bmp)) return "bmp";
            // Every format other than png, gif and bmp, Jpeg included, falls back to "jpg".
            return "jpg";
        }
    }
}
