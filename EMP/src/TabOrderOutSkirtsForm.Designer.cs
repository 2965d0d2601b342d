namespace EMP
{
    partial class TabOrderOutSkirtsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderOutSkirtsForm));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.standard0 = new System.Windows.Forms.RadioButton();
            this.standard1 = new System.Windows.Forms.RadioButton();
            this.gzip = new System.Windows.Forms.MaskedTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.memo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.ignoreList = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.standard_type = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(285, 264);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(196, 16);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "저장과 동시에 과거 주문에 반영";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(374, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "우편번호를 기준으로 도서/산간 지역을 설정합니다.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "우편번호";
            // 
            // standard0
            // 
            this.standard0.AutoSize = true;
            this.standard0.Checked = true;
            this.standard0.Location = new System.Drawing.Point(28, 42);
            this.standard0.Name = "standard0";
            this.standard0.Size = new System.Drawing.Size(149, 16);
            this.standard0.TabIndex = 0;
            this.standard0.TabStop = true;
            this.standard0.Tag = "0";
            this.standard0.Text = "우편번호 앞 3자리 일치";
            this.standard0.UseVisualStyleBackColor = true;
            this.standard0.CheckedChanged += new System.EventHandler(this.standard_CheckedChanged);
            // 
            // standard1
            // 
            this.standard1.AutoSize = true;
            this.standard1.Location = new System.Drawing.Point(28, 66);
            this.standard1.Name = "standard1";
            this.standard1.Size = new System.Drawing.Size(127, 16);
            this.standard1.TabIndex = 1;
            this.standard1.Tag = "1";
            this.standard1.Text = "우편번호 전체 일치";
            this.standard1.UseVisualStyleBackColor = true;
            this.standard1.CheckedChanged += new System.EventHandler(this.standard_CheckedChanged);
            // 
            // gzip
            // 
            this.gzip.Location = new System.Drawing.Point(99, 103);
            this.gzip.Mask = "000";
            this.gzip.Name = "gzip";
            this.gzip.Size = new System.Drawing.Size(63, 21);
            this.gzip.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(325, 304);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 31);
            this.button1.TabIndex = 8;
            this.button1.Text = "등록 (&A)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button4.Location = new System.Drawing.Point(406, 304);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 31);
            this.button4.TabIndex = 9;
            this.button4.Text = "닫기 (&X)";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button2_Click);
            // 
            // memo
            // 
            this.memo.Location = new System.Drawing.Point(99, 130);
            this.memo.Name = "memo";
            this.memo.Size = new System.Drawing.Size(371, 21);
            this.memo.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "설명";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(28, 176);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(416, 16);
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Tag = "Group1";
            this.checkBox2.Text = "다음의 우편번호는 앞 3자리가 일치해도 도서/산간 지역에서 제외합니다.";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // ignoreList
            // 
            this.ignoreList.Location = new System.Drawing.Point(99, 209);
            this.ignoreList.Name = "ignoreList";
            this.ignoreList.Size = new System.Drawing.Size(371, 21);
            this.ignoreList.TabIndex = 6;
            this.ignoreList.Tag = "Group1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 12);
            this.label3.TabIndex = 21;
            this.label3.Tag = "Group1";
            this.label3.Text = "제외 우편번호";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(101, 233);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(237, 12);
            this.label5.TabIndex = 21;
            this.label5.Tag = "Group1";
            this.label5.Text = "콤마(,)로 구분하여 입력 ex) 120-110,12543";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(165, 102);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(94, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "우편번호 검색";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(12, 304);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(177, 31);
            this.button3.TabIndex = 10;
            this.button3.Text = "도서/산간 지역 전체 목록 (&O)";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // standard_type
            // 
            this.standard_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.standard_type.FormattingEnabled = true;
            this.standard_type.Items.AddRange(new object[] {
            "구",
            "신"});
            this.standard_type.Location = new System.Drawing.Point(177, 40);
            this.standard_type.Name = "standard_type";
            this.standard_type.Size = new System.Drawing.Size(39, 20);
            this.standard_type.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(166, 283);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(315, 12);
            this.label6.TabIndex = 23;
            this.label6.Tag = "";
            this.label6.Text = "(신규주문,송장입력,송장출력,출고 상태의 주문에만 적용)";
            // 
            // TabOrderOutSkirtsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 347);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.standard_type);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.ignoreList);
            this.Controls.Add(this.memo);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gzip);
            this.Controls.Add(this.standard1);
            this.Controls.Add(this.standard0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderOutSkirtsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "도서/산간 지역 설정";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabOrderOutSkirtsForm_FormClosing);
            this.Shown += new System.EventHandler(this.TabOrderOutSkirtsForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.RadioButton standard0;
        public System.Windows.Forms.MaskedTextBox gzip;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        public System.Windows.Forms.TextBox memo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.TextBox ignoreList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.RadioButton standard1;
        private System.Windows.Forms.Button button3;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox standard_type;
        private System.Windows.Forms.Label label6;
    }
}
