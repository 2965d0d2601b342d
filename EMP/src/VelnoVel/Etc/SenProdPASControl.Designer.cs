namespace EMP.VelnoVel.Etc {
    partial class SenProdPASControl {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.W1_Time = new System.Windows.Forms.DateTimePicker();
            this.sen_pasBS = new System.Windows.Forms.BindingSource(this.components);
            this.aMPDataSet = new EMP.Common.AMPDataSet();
            this.W1_label27 = new System.Windows.Forms.Label();
            this.W1_Work = new System.Windows.Forms.ComboBox();
            this.W1_Site = new System.Windows.Forms.Button();
            this.W1_MaxCnt = new System.Windows.Forms.NumericUpDown();
            this.W1_Class = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.W1_Day1 = new System.Windows.Forms.CheckBox();
            this.W1_Day2 = new System.Windows.Forms.CheckBox();
            this.W1_Day3 = new System.Windows.Forms.CheckBox();
            this.W1_Day4 = new System.Windows.Forms.CheckBox();
            this.W1_Day5 = new System.Windows.Forms.CheckBox();
            this.W1_Day6 = new System.Windows.Forms.CheckBox();
            this.W1_Day7 = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sen_pasBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMPDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.W1_MaxCnt)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.W1_Time);
            this.groupBox3.Controls.Add(this.W1_label27);
            this.groupBox3.Controls.Add(this.W1_Work);
            this.groupBox3.Controls.Add(this.W1_Site);
            this.groupBox3.Controls.Add(this.W1_MaxCnt);
            this.groupBox3.Controls.Add(this.W1_Class);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.W1_Day1);
            this.groupBox3.Controls.Add(this.W1_Day2);
            this.groupBox3.Controls.Add(this.W1_Day3);
            this.groupBox3.Controls.Add(this.W1_Day4);
            this.groupBox3.Controls.Add(this.W1_Day5);
            this.groupBox3.Controls.Add(this.W1_Day6);
            this.groupBox3.Controls.Add(this.W1_Day7);
            this.groupBox3.Location = new System.Drawing.Point(15, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(904, 472);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "자동 작업 설정";
            // 
            // W1_Time
            // 
            this.W1_Time.CustomFormat = "HH:mm";
            this.W1_Time.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Time", true));
            this.W1_Time.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sen_pasBS, "W1_Time", true));
            this.W1_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.W1_Time.Location = new System.Drawing.Point(351, 22);
            this.W1_Time.Name = "W1_Time";
            this.W1_Time.ShowUpDown = true;
            this.W1_Time.Size = new System.Drawing.Size(100, 21);
            this.W1_Time.TabIndex = 241;
            this.W1_Time.Value = new System.DateTime(2017, 11, 19, 0, 0, 0, 0);
            // 
            // sen_pasBS
            // 
            this.sen_pasBS.AllowNew = false;
            this.sen_pasBS.DataMember = "Sen_PASConfig";
            this.sen_pasBS.DataSource = this.aMPDataSet;
            // 
            // aMPDataSet
            // 
            this.aMPDataSet.DataSetName = "AMPDataSet";
            this.aMPDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // W1_label27
            // 
            this.W1_label27.AutoSize = true;
            this.W1_label27.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sen_pasBS, "W1_ClassText", true));
            this.W1_label27.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.W1_label27.Location = new System.Drawing.Point(739, 28);
            this.W1_label27.Name = "W1_label27";
            this.W1_label27.Size = new System.Drawing.Size(12, 12);
            this.W1_label27.TabIndex = 39;
            this.W1_label27.Tag = "S1";
            this.W1_label27.Text = "-";
            // 
            // W1_Work
            // 
            this.W1_Work.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sen_pasBS, "W1_Work", true));
            this.W1_Work.FormattingEnabled = true;
            this.W1_Work.Items.AddRange(new object[] {
            "상품등록",
            "일시품절",
            "상품수정"});
            this.W1_Work.Location = new System.Drawing.Point(455, 24);
            this.W1_Work.Name = "W1_Work";
            this.W1_Work.Size = new System.Drawing.Size(82, 20);
            this.W1_Work.TabIndex = 240;
            this.W1_Work.Text = "상품등록";
            // 
            // W1_Site
            // 
            this.W1_Site.Location = new System.Drawing.Point(8, 20);
            this.W1_Site.Name = "W1_Site";
            this.W1_Site.Size = new System.Drawing.Size(74, 24);
            this.W1_Site.TabIndex = 40;
            this.W1_Site.Tag = "S1";
            this.W1_Site.Text = "사이트선택";
            this.W1_Site.UseVisualStyleBackColor = true;
            // 
            // W1_MaxCnt
            // 
            this.W1_MaxCnt.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.sen_pasBS, "W1_MaxCnt", true));
            this.W1_MaxCnt.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.W1_MaxCnt.Location = new System.Drawing.Point(577, 24);
            this.W1_MaxCnt.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.W1_MaxCnt.Name = "W1_MaxCnt";
            this.W1_MaxCnt.Size = new System.Drawing.Size(64, 21);
            this.W1_MaxCnt.TabIndex = 44;
            this.W1_MaxCnt.Tag = "O1";
            // 
            // W1_Class
            // 
            this.W1_Class.Location = new System.Drawing.Point(668, 22);
            this.W1_Class.Name = "W1_Class";
            this.W1_Class.Size = new System.Drawing.Size(65, 23);
            this.W1_Class.TabIndex = 42;
            this.W1_Class.Tag = "O2";
            this.W1_Class.Text = "분류선택";
            this.W1_Class.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(647, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 36;
            this.label12.Tag = "O1";
            this.label12.Text = "건";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(545, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 37;
            this.label11.Tag = "O1";
            this.label11.Text = "최대";
            // 
            // W1_Day1
            // 
            this.W1_Day1.AutoSize = true;
            this.W1_Day1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Day1", true));
            this.W1_Day1.Location = new System.Drawing.Point(93, 24);
            this.W1_Day1.Name = "W1_Day1";
            this.W1_Day1.Size = new System.Drawing.Size(36, 16);
            this.W1_Day1.TabIndex = 67;
            this.W1_Day1.Tag = "_W2";
            this.W1_Day1.Text = "월";
            this.W1_Day1.UseVisualStyleBackColor = true;
            // 
            // W1_Day2
            // 
            this.W1_Day2.AutoSize = true;
            this.W1_Day2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Day2", true));
            this.W1_Day2.Location = new System.Drawing.Point(129, 24);
            this.W1_Day2.Name = "W1_Day2";
            this.W1_Day2.Size = new System.Drawing.Size(36, 16);
            this.W1_Day2.TabIndex = 73;
            this.W1_Day2.Tag = "_W2";
            this.W1_Day2.Text = "화";
            this.W1_Day2.UseVisualStyleBackColor = true;
            // 
            // W1_Day3
            // 
            this.W1_Day3.AutoSize = true;
            this.W1_Day3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Day3", true));
            this.W1_Day3.Location = new System.Drawing.Point(165, 24);
            this.W1_Day3.Name = "W1_Day3";
            this.W1_Day3.Size = new System.Drawing.Size(36, 16);
            this.W1_Day3.TabIndex = 74;
            this.W1_Day3.Tag = "_W2";
            this.W1_Day3.Text = "수";
            this.W1_Day3.UseVisualStyleBackColor = true;
            // 
            // W1_Day4
            // 
            this.W1_Day4.AutoSize = true;
            this.W1_Day4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Day4", true));
            this.W1_Day4.Location = new System.Drawing.Point(201, 24);
            this.W1_Day4.Name = "W1_Day4";
            this.W1_Day4.Size = new System.Drawing.Size(36, 16);
            this.W1_Day4.TabIndex = 75;
            this.W1_Day4.Tag = "_W2";
            this.W1_Day4.Text = "목";
            this.W1_Day4.UseVisualStyleBackColor = true;
            // 
            // W1_Day5
            // 
            this.W1_Day5.AutoSize = true;
            this.W1_Day5.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Day5", true));
            this.W1_Day5.Location = new System.Drawing.Point(238, 24);
            this.W1_Day5.Name = "W1_Day5";
            this.W1_Day5.Size = new System.Drawing.Size(36, 16);
            this.W1_Day5.TabIndex = 76;
            this.W1_Day5.Tag = "_W2";
            this.W1_Day5.Text = "금";
            this.W1_Day5.UseVisualStyleBackColor = true;
            // 
            // W1_Day6
            // 
            this.W1_Day6.AutoSize = true;
            this.W1_Day6.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Day6", true));
            this.W1_Day6.Location = new System.Drawing.Point(274, 24);
            this.W1_Day6.Name = "W1_Day6";
            this.W1_Day6.Size = new System.Drawing.Size(36, 16);
            this.W1_Day6.TabIndex = 77;
            this.W1_Day6.Tag = "_W2";
            this.W1_Day6.Text = "토";
            this.W1_Day6.UseVisualStyleBackColor = true;
            // 
            // W1_Day7
            // 
            this.W1_Day7.AutoSize = true;
            this.W1_Day7.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sen_pasBS, "W1_Day7", true));
            this.W1_Day7.Location = new System.Drawing.Point(310, 24);
            this.W1_Day7.Name = "W1_Day7";
            this.W1_Day7.Size = new System.Drawing.Size(36, 16);
            this.W1_Day7.TabIndex = 78;
            this.W1_Day7.Tag = "_W2";
            this.W1_Day7.Text = "일";
            this.W1_Day7.UseVisualStyleBackColor = true;
            // 
            // SenProdPASControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Name = "SenProdPASControl";
            this.Size = new System.Drawing.Size(934, 534);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sen_pasBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMPDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.W1_MaxCnt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown W1_MaxCnt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox W1_Day1;
        private System.Windows.Forms.CheckBox W1_Day2;
        private System.Windows.Forms.CheckBox W1_Day3;
        private System.Windows.Forms.CheckBox W1_Day4;
        private System.Windows.Forms.CheckBox W1_Day5;
        private System.Windows.Forms.CheckBox W1_Day6;
        private System.Windows.Forms.CheckBox W1_Day7;
        private System.Windows.Forms.ComboBox W1_Work;
        private EMP.Common.AMPDataSet aMPDataSet;
        public System.Windows.Forms.Button W1_Site;
        public System.Windows.Forms.BindingSource sen_pasBS;
        public System.Windows.Forms.Button W1_Class;
        public System.Windows.Forms.Label W1_label27;
        private System.Windows.Forms.DateTimePicker W1_Time;
    }
}
