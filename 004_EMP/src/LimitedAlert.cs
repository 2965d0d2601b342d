using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// "다시 보지 않음" 을 고를 수 있는 알림 창. 고르면 설정(INI)의 키 MsgCode 에 남겨 CheckOpen 이 false 가 되고,
    /// AppData.ClearPopUpRegist 가 지울 수 있게 "ClearPopUpRegist" 목록에 MsgCode 를 더한다.
    /// </summary>
    public class LimitedAlert : Form
    {
        protected readonly string MsgCode;
        protected Label ContentLabel;
        protected CheckBox NotAgainCheck;
        protected Button OkButton;
        protected FlowLayoutPanel ButtonPanel;

        /// <summary>이 알림을 보여야 하면 true (사용자가 "다시 보지 않음" 을 고르지 않았다)</summary>
        public static bool CheckOpen(string MsgCode)
        {
            try
            {
                return !Convert.ToBoolean(EMPLicense.INI.ReadIni(MsgCode, "False"));
            }
            catch (Exception)
            {
                return true;
            }
        }

        public LimitedAlert(string MsgCode, string Title, string Content)
        {
            this.MsgCode = MsgCode;
            InitializeComponent();
            Text = Title;
            ContentLabel.Text = Content;
        }

        void InitializeComponent()
        {
            ContentLabel = new Label();
            NotAgainCheck = new CheckBox();
            OkButton = new Button();
            ButtonPanel = new FlowLayoutPanel();
            SuspendLayout();

            ContentLabel.Dock = DockStyle.Fill;
            ContentLabel.Padding = new Padding(16, 16, 16, 8);
            ContentLabel.Font = new Font("돋움", 9F);
            ContentLabel.Name = "ContentLabel";

            NotAgainCheck.Text = "다시 보지 않음";
            NotAgainCheck.AutoSize = true;
            NotAgainCheck.Name = "NotAgainCheck";
            NotAgainCheck.Margin = new Padding(12, 8, 40, 3);

            OkButton.Text = "확인";
            OkButton.Name = "OkButton";
            OkButton.DialogResult = DialogResult.OK;
            OkButton.Size = new Size(80, 26);

            ButtonPanel.Dock = DockStyle.Bottom;
            ButtonPanel.FlowDirection = FlowDirection.LeftToRight;
            ButtonPanel.Height = 40;
            ButtonPanel.Controls.Add(NotAgainCheck);
            ButtonPanel.Controls.Add(OkButton);

            AcceptButton = OkButton;
            ClientSize = new Size(380, 160);
            Controls.Add(ContentLabel);
            Controls.Add(ButtonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "LimitedAlert";
            ResumeLayout(false);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (NotAgainCheck.Checked && DialogResult == DialogResult.OK)
            {
                string key = MsgCode;
                EMPLicense.INI.WriteIni(key, true);
                var registry = EMPLicense.INI.ReadStringsIni("ClearPopUpRegist", "");
                if (!registry.Contains(key))
                {
                    registry.Add(key);
                    EMPLicense.INI.WriteIni("ClearPopUpRegist", string.Join("|", registry.ToArray()));
                }
            }
            base.OnFormClosed(e);
        }
    }

    /// <summary>"다시 보지 않음" 이 있는 확인 창 (확인 / 취소). 다시 보지 않기로 하면 AppData.DoConfirm 은 묻지 않고 "예" 로 본다.</summary>
    public class LimitedConfirm : LimitedAlert
    {
        public LimitedConfirm(string MsgCode, string Title, string Content)
            : base(MsgCode, Title, Content)
        {
            Button cancel = new Button();
            cancel.Text = "취소";
            cancel.Name = "CancelButton";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Size = OkButton.Size;
            ButtonPanel.Controls.Add(cancel);
            CancelButton = cancel;
            NotAgainCheck.Text = "다시 묻지 않음";
            Name = "LimitedConfirm";
        }
    }
}
