using System;
using System.Drawing;

namespace EMP
{
    /// <summary>
    /// 그리드의 링크 셀 값: 셀에는 Caption 이 보이고, 누르면(Activate) 행의 키로 ActionFunc 를 부른다.
    /// </summary>
    public class GridHyperlink
    {
        public string Caption { get; set; }
        public string Key { get; set; }
        public Func<string, bool> ActionFunc { get; set; }

        public GridHyperlink(string Caption, string Key, Func<string, bool> func)
        {
            this.Caption = Caption;
            this.Key = Key;
            this.ActionFunc = func;
        }

        public bool Activate()
        {
            return ActionFunc != null && ActionFunc(Key);
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    /// <summary>
    /// 그리드의 그림 단추 셀 값: 그리기 처리기가 ToImage() 를 그리고, 누르면(Activate) 행의 키로 ActionFunc 를 부른다.
    /// </summary>
    public class GridImageButton
    {
        public string Caption { get; set; }
        public Image Image { get; set; }
        public string Key { get; set; }
        public Func<string, bool> ActionFunc { get; set; }

        public GridImageButton(string Caption, Image Image, string Key, Func<string, bool> func)
        {
            this.Caption = Caption;
            this.Image = Image;
            this.Key = Key;
            this.ActionFunc = func;
        }

        public Image ToImage()
        {
            return Image;
        }

        public bool Activate()
        {
            return ActionFunc != null && ActionFunc(Key);
        }

        public override string ToString()
        {
            return "";
        }
    }
}
