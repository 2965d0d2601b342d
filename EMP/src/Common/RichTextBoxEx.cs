using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EMP.Common
{
    /// <summary>
    /// 대화 창의 글상자: InsertLink 로 보이는 글과 다른 주소를 가진 링크를 넣는다 (누르면 LinkClicked 에 "글#주소").
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        [StructLayout(LayoutKind.Sequential)]
        struct CHARFORMAT2
        {
            public int cbSize;
            public uint dwMask;
            public uint dwEffects;
            public int yHeight;
            public int yOffset;
            public int crTextColor;
            public byte bCharSet;
            public byte bPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] szFaceName;
            public short wWeight;
            public short sSpacing;
            public int crBackColor;
            public int lcid;
            public int dwReserved;
            public short sStyle;
            public short wKerning;
            public byte bUnderlineType;
            public byte bAnimation;
            public byte bRevAuthor;
            public byte bReserved1;
        }

        const int WM_USER = 0x0400;
        const int EM_SETCHARFORMAT = WM_USER + 68;
        const int SCF_SELECTION = 0x0001;
        const uint CFM_LINK = 0x00000020;
        const uint CFE_LINK = 0x00000020;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CHARFORMAT2 lParam);

        public RichTextBoxEx()
        {
            DetectUrls = false;
        }

        /// <summary>지금 자리에 text 를 링크로 넣는다. 누르면 LinkClicked 의 LinkText 가 "text#hyperlink".</summary>
        public void InsertLink(string text, string hyperlink)
        {
            int position = SelectionStart;
            SelectedText = text + "#" + hyperlink;
            Select(position, text.Length + hyperlink.Length + 1);
            SetSelectionLink(true);
            Select(position + text.Length + hyperlink.Length + 1, 0);
        }

        void SetSelectionLink(bool link)
        {
            try
            {
                CHARFORMAT2 cf = new CHARFORMAT2();
                cf.cbSize = Marshal.SizeOf(cf);
                cf.szFaceName = new char[32];
                cf.dwMask = CFM_LINK;
                cf.dwEffects = link ? CFE_LINK : 0;
                SendMessage(Handle, EM_SETCHARFORMAT, (IntPtr)SCF_SELECTION, ref cf);
            }
            catch (Exception)
            {
                // 링크 서식을 못 넣는 곳(윈도가 아닌 곳)에서는 밑줄 파란 글로 보인다.
                SelectionColor = System.Drawing.Color.Blue;
                SelectionFont = new System.Drawing.Font(Font, System.Drawing.FontStyle.Underline);
            }
        }
    }
}
