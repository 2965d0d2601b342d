using System;
using System.Windows.Forms;
using CommonData;

namespace EMP
{
    /// <summary>
    /// 작업/메모 기록을 보이는 읽기 전용 글상자. SetViewBox 는 RTF 조각(\cf0 기본색, \cf1 빨강, \cf2 파랑)을 문서로 감싸 보인다.
    /// </summary>
    public class BeatRichTextBox : RichTextBox
    {
        const string Head = @"{\rtf1\ansi\ansicpg949\deff0{\fonttbl{\f0\fnil\fcharset129 \'b5\'b8\'bf\'f2;}}{\colortbl ;\red220\green20\blue60;\red0\green0\blue255;}\viewkind4\uc1\pard\f0\fs18 ";

        public void SetViewBox(string rtfBody)
        {
            try
            {
                // RTF 는 ASCII 글: 그 밖의 글자(한글 등)는 \uN? 로 적는다
                var body = new System.Text.StringBuilder();
                foreach (char c in rtfBody ?? "") body.Append(c > 127 ? "\\u" + (short)c + "?" : c.ToString());
                Rtf = Head + body + "}";
            }
            catch (ArgumentException)
            {
                Text = rtfBody ?? "";
            }
        }

        /// <summary>맨 아래로 스크롤한다.</summary>
        public void SetScrollBottom()
        {
            AppUtils.SetScrollBottom(this);
        }
    }
}
