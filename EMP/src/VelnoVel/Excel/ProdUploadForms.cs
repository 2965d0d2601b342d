/*
 * Provides two dialog windows for the Excel upload flow; the caller acts on the result of
 * ShowDialog. The result window reports only through DialogResult: OK opens the result file, Yes
 * sends a 1:1 inquiry and Cancel closes. The inquiry window shows text prefilled by SetContent for
 * editing and returns it through Content when closed with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.VelnoVel.Excel
{
    /// <summary>
    /// 엑셀 업로드 결과 창: [결과파일 열기]=OK, [1:1 문의로 보내기]=Yes, [닫기]=Cancel
    /// </summary>
    public class TabProdResultExcelForm : Form
    {
        public TabProdResultExcelForm()
        {
            Text = "엑셀 업로드 결과";
            ClientSize = new Size(420, 130);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "업로드가 끝났습니다.\r\n결과 파일(결과 칸)을 열어 실패한 줄을 확인하십시오.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            // RightToLeft flow puts the first added button rightmost, so from left to right the
            // buttons read 결과파일 열기, 1:1 문의로 보내기, 닫기.
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(new Button { Text = "닫기", DialogResult = DialogResult.Cancel, AutoSize = true });
            bottom.Controls.Add(new Button { Text = "1:1 문의로 보내기", DialogResult = DialogResult.Yes, AutoSize = true });
            bottom.Controls.Add(new Button { Text = "결과파일 열기", DialogResult = DialogResult.OK, AutoSize = true });
            Controls.Add(bottom);
        }
    }

    /// <summary>
    /// 1:1 문의 쓰기 (작업파일 첨부): 내용을 고쳐 [등록]=OK
    /// </summary>
    public class AddQnAForm : Form
    {
        TextBox content;

        /// <summary>
        /// Returns the raw text, untrimmed and possibly empty.
        /// </summary>
        public string Content { get { return content.Text; } }

        public AddQnAForm()
        {
            Text = "1:1 문의 등록";
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            content = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(new Button { Text = "취소", DialogResult = DialogResult.Cancel });
            bottom.Controls.Add(new Button { Text = "등록", DialogResult = DialogResult.OK });
            // The content box is added before the button bar, so the bar docks first and the text
            // box fills the rest.
            Controls.Add(content);
            Controls.Add(bottom);
        }

        /// <summary>
        /// Call this before ShowDialog to prefill; it replaces any existing text.
        /// </summary>
        public void SetContent(string text)
        {
            content.Text = text;
        }
    }
}
