using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.Ext
{
    /// <summary>
    /// 상품/재고 이미지 칸: 보이는 그림(Image)이 바뀔 때마다 ImageChanged 를 낸다 (직접 넣거나 주소에서 다 읽었을 때).
    /// </summary>
    public class BeatPictureBox : PictureBox
    {
        public event EventHandler ImageChanged;

        public BeatPictureBox()
        {
            LoadCompleted += (s, e) =>
            {
                if (e.Error == null && !e.Cancelled)
                    RaiseImageChanged();
            };
        }

        public new Image Image
        {
            get { return base.Image; }
            set
            {
                if (base.Image == value) return;
                base.Image = value;
                RaiseImageChanged();
            }
        }

        void RaiseImageChanged()
        {
            if (ImageChanged != null)
                ImageChanged(this, EventArgs.Empty);
        }
    }
}
