/*
 * Option dialog for a restore. After OK, the caller reads the method from Tag as a DBImportState
 * and whether to back up first from gchk1.Checked, which starts checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// DB 가져오기(복구) 방법 선택. 확인하면 Tag 에 DBImportState, gchk1 은 가져오기 전 백업 여부.
    /// </summary>
    public enum DBImportState
    {
        파일,
        온라인,
        이관파일,
    }

    public class DBImportManager : Form
    {
        private RadioButton rdFile;
        private RadioButton rdOnline;
        private RadioButton rdMove;
        public CheckBox gchk1;
        private Button okButton;
        private Button cancelButton;

        public DBImportManager()
        {
            InitializeComponent();
            Tag = DBImportState.파일;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Online is checked first, then the transfer-file option, and anything else means the
            // file method.
            Tag = rdOnline.Checked ? DBImportState.온라인 : rdMove.Checked ? DBImportState.이관파일 : DBImportState.파일;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.rdFile = new RadioButton { Text = "백업 파일(.pmd)에서 가져오기", Checked = true, AutoSize = true, Location = new Point(16, 14) };
            this.rdOnline = new RadioButton { Text = "온라인 백업에서 가져오기", AutoSize = true, Location = new Point(16, 38) };
            this.rdMove = new RadioButton { Text = "이관 파일에서 가져오기", AutoSize = true, Location = new Point(16, 62) };
            this.gchk1 = new CheckBox { Text = "가져오기 전에 지금 DB를 백업합니다.", Checked = true, AutoSize = true, Location = new Point(16, 94) };
            this.okButton = new Button { Text = "확인", Location = new Point(150, 126), Size = new Size(80, 26) };
            this.cancelButton = new Button { Text = "취소", Location = new Point(234, 126), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.Controls.AddRange(new Control[] { this.rdFile, this.rdOnline, this.rdMove, this.gchk1, this.okButton, this.cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(330, 164);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DB 가져오기";
        }
    }
}
