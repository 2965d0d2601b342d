namespace EMP.Common.Detail
{
    partial class TabProdOpt1Preview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdOpt1Preview));
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputSeparator1 = new C1.Win.C1InputPanel.InputSeparator();
            this.po1 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption1 = new C1.Win.C1InputPanel.InputOption();
            this.po2 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption2 = new C1.Win.C1InputPanel.InputOption();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel1.Items.Add(this.inputGroupHeader1);
            this.c1InputPanel1.Items.Add(this.inputSeparator1);
            this.c1InputPanel1.Items.Add(this.po1);
            this.c1InputPanel1.Items.Add(this.po2);
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Size = new System.Drawing.Size(350, 168);
            this.c1InputPanel1.TabIndex = 0;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Black;
            // 
            // inputGroupHeader1
            // 
            this.inputGroupHeader1.Name = "inputGroupHeader1";
            this.inputGroupHeader1.Text = "설정하신 선택형 옵션이 어떻게 보여질지 미리 봅니다.";
            // 
            // inputSeparator1
            // 
            this.inputSeparator1.Name = "inputSeparator1";
            this.inputSeparator1.Width = 326;
            // 
            // po1
            // 
            this.po1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.po1.Items.Add(this.inputOption1);
            this.po1.Name = "po1";
            this.po1.Width = 328;
            this.po1.SelectedIndexChanged += new System.EventHandler(this.po1_SelectedIndexChanged);
            // 
            // inputOption1
            // 
            this.inputOption1.Name = "inputOption1";
            this.inputOption1.Text = "Option";
            // 
            // po2
            // 
            this.po2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.po2.Items.Add(this.inputOption2);
            this.po2.Name = "po2";
            this.po2.Width = 328;
            this.po2.SelectedIndexChanged += new System.EventHandler(this.po2_SelectedIndexChanged);
            // 
            // inputOption2
            // 
            this.inputOption2.Name = "inputOption2";
            this.inputOption2.Text = "Option";
            // 
            // c1Button1
            // 
            this.c1Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.c1Button1.Location = new System.Drawing.Point(263, 132);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(75, 27);
            this.c1Button1.TabIndex = 1;
            this.c1Button1.Text = "닫기 (&X)";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // TabProdOpt1Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.c1Button1;
            this.ClientSize = new System.Drawing.Size(350, 168);
            this.Controls.Add(this.c1Button1);
            this.Controls.Add(this.c1InputPanel1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabProdOpt1Preview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "선택형 옵션 미리보기";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.ResumeLayout(false);
        }

        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader1;
        private C1.Win.C1InputPanel.InputComboBox po1;
        private C1.Win.C1InputPanel.InputOption inputOption1;
        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1InputPanel.InputComboBox po2;
        private C1.Win.C1InputPanel.InputOption inputOption2;
        private C1.Win.C1InputPanel.InputSeparator inputSeparator1;
    }
}
