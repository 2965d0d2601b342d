/*
 * Option dialog for a backup. After an OK result, the caller reads the chosen method from Tag as a
 * DBExportState and the period from bkDate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// DB 백업 방법 선택 (파일 / 온라인). 확인하면 Tag 에 DBExportState, bkDate 에 백업 기간(개월, 음수, 0=전체).
    /// </summary>
    public enum DBExportState
    {
        파일,
        온라인,
    }

    public class DBExportManager : Form
    {
        private RadioButton rdFile;
        private RadioButton rdOnline;
        private ComboBox cbPeriod;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// 백업할 주문/문의 기간 (개월, 음수. 0 이면 전체)
        /// </summary>
        public int bkDate = 0;

        public DBExportManager()
        {
            InitializeComponent();
            // Tag holds 파일 until OK is pressed, so reading it after Cancel gives the file method.
            Tag = DBExportState.파일;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Tag = rdOnline.Checked ? DBExportState.온라인 : DBExportState.파일;
            // The index maps to months back as 0 (all), -3, -6 or -12; Math.Max turns an index of
            // -1, meaning no selection, into 0.
            bkDate = new[] { 0, -3, -6, -12 }[Math.Max(0, cbPeriod.SelectedIndex)];
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.rdFile = new RadioButton { Text = "파일로 백업 (암호화된 .pmd 파일)", Checked = true, AutoSize = true, Location = new Point(16, 14) };
            this.rdOnline = new RadioButton { Text = "온라인 백업", AutoSize = true, Location = new Point(16, 38) };
            Label lb = new Label { Text = "주문/문의 백업 기간", AutoSize = true, Location = new Point(16, 72) };
            this.cbPeriod = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 68), Width = 150 };
            this.cbPeriod.Items.AddRange(new object[] { "전체", "최근 3개월", "최근 6개월", "최근 12개월" });
            this.cbPeriod.SelectedIndex = 0;
            this.okButton = new Button { Text = "확인", Location = new Point(130, 108), Size = new Size(80, 26) };
            this.cancelButton = new Button { Text = "취소", Location = new Point(214, 108), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.Controls.AddRange(new Control[] { this.rdFile, this.rdOnline, lb, this.cbPeriod, this.okButton, this.cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(310, 146);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DB 백업";
        }
    }
}
