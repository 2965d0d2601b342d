/*
 * Four-button choice dialog whose answer comes back as its DialogResult; the caller sets sheetName
 * before showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 내려받은 파일을 어떻게 할지 묻는 창 (AppData.ConfirmDownload).
    /// 열기 → OK, 저장 → Ignore, 다른 이름으로 저장 → Retry, 취소 → Cancel.
    /// </summary>
    public class DownloadConfirm : Form
    {
        Label messageLabel;
        FlowLayoutPanel buttons;

        /// <summary>내려받을 시트 이름 (비면 보이지 않는다)</summary>
        public string sheetName { get; set; } = "";

        public DownloadConfirm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            messageLabel = new Label();
            buttons = new FlowLayoutPanel();
            SuspendLayout();

            messageLabel.Dock = DockStyle.Fill;
            messageLabel.Font = new Font("돋움", 9F);
            messageLabel.Padding = new Padding(16, 16, 16, 0);
            messageLabel.Name = "messageLabel";
            messageLabel.Text = "파일을 어떻게 하시겠습니까?";

            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 44;
            buttons.Padding = new Padding(8);
            buttons.FlowDirection = FlowDirection.LeftToRight;
            buttons.Controls.Add(MakeButton("열기", DialogResult.OK));
            buttons.Controls.Add(MakeButton("저장", DialogResult.Ignore));
            buttons.Controls.Add(MakeButton("다른 이름으로 저장", DialogResult.Retry));
            buttons.Controls.Add(MakeButton("취소", DialogResult.Cancel));

            ClientSize = new Size(420, 120);
            Controls.Add(messageLabel);
            Controls.Add(buttons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "다운로드";
            Name = "DownloadConfirm";
            ResumeLayout(false);
        }

        Button MakeButton(string text, DialogResult result)
        {
            Button b = new Button();
            b.Text = text;
            b.AutoSize = true;
            b.DialogResult = result;
            // Registers Cancel for Esc and Open (OK) for Enter.
            if (result == DialogResult.Cancel) CancelButton = b;
            if (result == DialogResult.OK) AcceptButton = b;
            return b;
        }

        protected override void OnShown(EventArgs e)
        {
            // Read at show time, so sheetName must be set before Show or ShowDialog; later changes
            // are not shown.
            if (!string.IsNullOrEmpty(sheetName))
                messageLabel.Text = string.Format("[{0}] 파일을 어떻게 하시겠습니까?", sheetName);
            base.OnShown(e);
        }
    }
}
