/*
 * Shows one preview image in a white, zoom-fitted picture box. LoadIMG clears the box for an empty
 * value or starts a background load of the given address or path, and ImageLocation reports what
 * the box was last pointed at.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 수집 상품 미리보기 이미지 칸 (주소 또는 로컬 파일; 빈 값이면 비운다)
    /// </summary>
    public class TabProdScrapPreview : UserControl
    {
        PictureBox pic;

        public TabProdScrapPreview()
        {
            pic = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, WaitOnLoad = false, BackColor = Color.White };
            Controls.Add(pic);
            Size = new Size(200, 200);
        }

        public string ImageLocation { get { return pic.ImageLocation; } }

        public void LoadIMG(string url)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    if (string.IsNullOrEmpty(url))
                    {
                        pic.Image = null;
                        pic.ImageLocation = null;
                    }
                    else
                    {
                        // With WaitOnLoad false, LoadAsync returns at once and the picture appears
                        // when loading ends; an exception thrown here only blanks the image.
                        pic.LoadAsync(url);
                    }
                }
                catch { pic.Image = null; }
            });
        }
    }
}
