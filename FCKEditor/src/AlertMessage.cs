/*
 * Shows the result of an image check. The caller sets the public fields before showing the dialog,
 * and the Load handler writes them into the summary label and the read-only text box. The OK
 * button closes it with DialogResult.OK, and Enter presses it too.
 */
using System;
using System.Windows.Forms;

namespace FCKEditor
{
    /// <summary>
    /// 상세설명 이미지 점검 결과: the number of images, of image hosts and their total size, with the checked HTML.
    /// </summary>
    public class AlertMessage : Form
    {
        public int FileCount;
        public int FileHost;
        public long FileSize;
        public string str = "";

        private Label summary = new Label();
        private TextBox html = new TextBox();
        private Button okBT = new Button();

        public AlertMessage()
        {
            Text = "상세설명 이미지 점검";
            ClientSize = new System.Drawing.Size(520, 360);
            StartPosition = FormStartPosition.CenterParent;
            summary.Dock = DockStyle.Top;
            summary.Height = 70;
            summary.Padding = new Padding(8);
            html.Dock = DockStyle.Fill;
            html.Multiline = true;
            html.ReadOnly = true;
            html.ScrollBars = ScrollBars.Both;
            okBT.Text = "확인";
            okBT.Dock = DockStyle.Bottom;
            okBT.DialogResult = DialogResult.OK;
            AcceptButton = okBT;
            // The Fill box is added first, so it takes only the space left after the label and the
            // button dock at the edges.
            Controls.Add(html);
            Controls.Add(summary);
            Controls.Add(okBT);
            Load += AlertMessage_Load;
        }

        private void AlertMessage_Load(object sender, EventArgs e)
        {
            // The fields are read at Load, so they must be set before the dialog is shown. Size is
            // shown in KB by integer division and also in bytes: FileSize 2560 shows 2 KB (2,560
            // byte).
            summary.Text = string.Format("이미지 수 : {0}개\r\n이미지 서버(호스트) 수 : {1}개\r\n이미지 총 용량 : {2:N0} KB ({3:N0} byte)",
                FileCount, FileHost, FileSize / 1024, FileSize);
            html.Text = str;
        }
    }
}
