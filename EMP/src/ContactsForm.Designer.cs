namespace EMP
{
    partial class ContactsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader1;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputTextBox name;
        private C1.Win.C1InputPanel.InputLabel inputLabel2;
        private C1.Win.C1InputPanel.InputTextBox tel;
        private C1.Win.C1InputPanel.InputLabel inputLabel3;
        private C1.Win.C1InputPanel.InputTextBox email;
        private C1.Win.C1InputPanel.InputLabel inputLabel4;
        private C1.Win.C1InputPanel.InputTextBox memo;
        private C1.Win.C1InputPanel.InputLabel inputLabel5;
        private C1.Win.C1InputPanel.InputComboBox tid;
        private C1.Win.C1InputPanel.InputCheckBox secret;
        private C1.Win.C1InputPanel.InputSeparator inputSeparator1;
        private C1.Win.C1InputPanel.InputButton SaveBt;
        private C1.Win.C1InputPanel.InputButton SaveBt2;
        private C1.Win.C1InputPanel.InputButton CloseBt;
        private C1.Win.C1InputPanel.InputLabel inputLabel6;
        private C1.Win.C1InputPanel.InputTextBox fax;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsForm));
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.secret = new C1.Win.C1InputPanel.InputCheckBox();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.name = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel6 = new C1.Win.C1InputPanel.InputLabel();
            this.tel = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
            this.fax = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
            this.email = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
            this.memo = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel5 = new C1.Win.C1InputPanel.InputLabel();
            this.tid = new C1.Win.C1InputPanel.InputComboBox();
            this.inputSeparator1 = new C1.Win.C1InputPanel.InputSeparator();
            this.SaveBt = new C1.Win.C1InputPanel.InputButton();
            this.SaveBt2 = new C1.Win.C1InputPanel.InputButton();
            this.CloseBt = new C1.Win.C1InputPanel.InputButton();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel1.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputGroupHeader1,
            this.secret,
            this.inputLabel1,
            this.name,
            this.inputLabel6,
            this.tel,
            this.inputLabel2,
            this.fax,
            this.inputLabel3,
            this.email,
            this.inputLabel4,
            this.memo,
            this.inputLabel5,
            this.tid,
            this.inputSeparator1,
            this.SaveBt,
            this.SaveBt2,
            this.CloseBt});
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Size = new System.Drawing.Size(380, 242);
            this.c1InputPanel1.TabIndex = 0;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Blue;
            // 
            // inputGroupHeader1
            // 
            this.inputGroupHeader1.Name = "inputGroupHeader1";
            this.inputGroupHeader1.Text = "주소록 신규추가";
            // 
            // secret
            // 
            this.secret.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secret.Height = 25;
            this.secret.Name = "secret";
            this.secret.Text = "주소록 공유안함";
            this.secret.Width = 357;
            // 
            // inputLabel1
            // 
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "이름";
            this.inputLabel1.Width = 55;
            // 
            // name
            // 
            this.name.Name = "name";
            this.name.Width = 150;
            // 
            // inputLabel6
            // 
            this.inputLabel6.Name = "inputLabel6";
            this.inputLabel6.Text = "전화번호";
            this.inputLabel6.Width = 55;
            // 
            // tel
            // 
            this.tel.Name = "tel";
            this.tel.Width = 150;
            this.tel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // 
            // inputLabel2
            // 
            this.inputLabel2.Name = "inputLabel2";
            this.inputLabel2.Text = "팩스";
            this.inputLabel2.Width = 55;
            // 
            // fax
            // 
            this.fax.Name = "fax";
            this.fax.Width = 150;
            this.fax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // 
            // inputLabel3
            // 
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Text = "이메일";
            this.inputLabel3.Width = 55;
            // 
            // email
            // 
            this.email.Name = "email";
            this.email.Width = 300;
            // 
            // inputLabel4
            // 
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Text = "메모";
            this.inputLabel4.Width = 55;
            // 
            // memo
            // 
            this.memo.Name = "memo";
            this.memo.Width = 300;
            // 
            // inputLabel5
            // 
            this.inputLabel5.Name = "inputLabel5";
            this.inputLabel5.Text = "그룹";
            this.inputLabel5.Width = 55;
            // 
            // tid
            // 
            this.tid.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.tid.Name = "tid";
            this.tid.Width = 150;
            // 
            // inputSeparator1
            // 
            this.inputSeparator1.Height = 18;
            this.inputSeparator1.Name = "inputSeparator1";
            this.inputSeparator1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.inputSeparator1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            this.inputSeparator1.Width = 357;
            // 
            // SaveBt
            // 
            this.SaveBt.Break = C1.Win.C1InputPanel.BreakType.None;
            this.SaveBt.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            this.SaveBt.Name = "SaveBt";
            this.SaveBt.Text = "저장";
            this.SaveBt.Width = 231;
            this.SaveBt.Click += new System.EventHandler(this.SaveBt_Click);
            // 
            // SaveBt2
            // 
            this.SaveBt2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.SaveBt2.Name = "SaveBt2";
            this.SaveBt2.Text = "저장 후 새입력";
            this.SaveBt2.Click += new System.EventHandler(this.SaveBt2_Click);
            // 
            // CloseBt
            // 
            this.CloseBt.Name = "CloseBt";
            this.CloseBt.Text = "취소";
            this.CloseBt.Click += new System.EventHandler(this.CloseBt_Click);
            // 
            // ContactsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 242);
            this.Controls.Add(this.c1InputPanel1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주소록 신규추가";
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
