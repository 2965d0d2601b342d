/*
 * Dialog that shows how many of the user's works exist per state and deletes the works in the
 * checked states on the work server. On load it fills the label from WorkProcess.GetMyWorks; if
 * that throws, it disables the delete button. Each checkbox's Tag holds a state name, which
 * okButton_Click converts to a ProcessState.
 */
using CommonData;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 작업이 많이 쌓였을 때(500개 초과) 끝난 작업을 상태별로 지우는 창
    /// </summary>
    public class TabWorkDeleteForm : Form
    {
        private Label label1;
        private CheckBox chkComplete;
        private CheckBox chkError;
        private CheckBox chkFail;
        private CheckBox chkCancel;
        private Button okButton;
        private Button cancelButton;

        public TabWorkDeleteForm()
        {
            InitializeComponent();
        }

        private void TabWorkDeleteForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only 완료, 오류, 실패 and 취소 are counted separately; works in other states appear only
                // in the total.
                var works = WorkProcess.GetMyWorks();
                label1.Text = string.Format("작업관리에 {0:N0}개의 작업이 있습니다. (완료 {1:N0}, 오류 {2:N0}, 실패 {3:N0}, 취소 {4:N0})\n작업이 많으면 EMP 가 느려집니다. 지울 작업을 선택하세요.",
                    works.Count, works.Count(o => o.state == "완료"), works.Count(o => o.state == "오류"), works.Count(o => o.state == "실패"), works.Count(o => o.state == "취소"));
            }
            catch
            {
                label1.Text = "작업서버에 연결되어 있지 않습니다.";
                // Without the work server, nothing can be deleted, so the delete button is
                // disabled.
                okButton.Enabled = false;
            }
        }

        /// <summary>
        /// 체크한 상태의 작업을 작업서버에서 지운다
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes one DeleteProcessByState call per checked box, in the order 완료, 오류, 실패,
                // 취소.
                foreach (var chk in new[] { chkComplete, chkError, chkFail, chkCancel }.Where(o => o.Checked))
                {
                    // The Tag string is converted to a ProcessState value by AppUtils.getEnum.
                    AppData.EMPServer.DeleteProcessByState(AppData.User.ProgramCode, (ProcessState)AppUtils.getEnum(typeof(ProcessState), Convert.ToString(chk.Tag)));
                }
                // OK is set only when every delete succeeds. After an error the message is shown,
                // and Close runs in both cases.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "작업삭제");
            }
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.chkComplete = new CheckBox();
            this.chkError = new CheckBox();
            this.chkFail = new CheckBox();
            this.chkCancel = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 12);
            this.label1.Size = new Size(400, 44);
            this.label1.Name = "label1";
            int x = 16;
            foreach (var t in new[] { Tuple.Create(chkComplete, "완료", true), Tuple.Create(chkError, "오류", false), Tuple.Create(chkFail, "실패", false), Tuple.Create(chkCancel, "취소", true) })
            {
                t.Item1.Text = t.Item2 + " 작업";
                t.Item1.Tag = t.Item2;
                t.Item1.Checked = t.Item3;
                t.Item1.Location = new Point(x, 64);
                t.Item1.AutoSize = true;
                x += 96;
                this.Controls.Add(t.Item1);
            }
            this.okButton.Text = "삭제";
            this.okButton.Location = new Point(236, 100);
            this.okButton.Size = new Size(84, 26);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.Text = "닫기";
            this.cancelButton.Location = new Point(326, 100);
            this.cancelButton.Size = new Size(84, 26);
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(424, 138);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "TabWorkDeleteForm";
            this.Text = "작업 정리";
            this.Load += new EventHandler(this.TabWorkDeleteForm_Load);
            this.ResumeLayout(false);
        }
    }
}
