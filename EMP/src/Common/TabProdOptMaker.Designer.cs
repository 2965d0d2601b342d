namespace EMP.Common
{
    partial class TabProdOptMaker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdOptMaker));
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader3 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel9 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel11 = new C1.Win.C1InputPanel.InputLabel();
            this.optName1 = new C1.Win.C1InputPanel.InputTextBox();
            this.optContent1 = new C1.Win.C1InputPanel.InputTextBox();
            this.optName2 = new C1.Win.C1InputPanel.InputTextBox();
            this.optContent2 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
            this.optStock = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
            this.optPrice = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputHtmlLabel1 = new C1.Win.C1InputPanel.InputHtmlLabel();
            this.inputTextBox1 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputTextBox3 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputTextBox5 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputTextBox6 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputTextBox7 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputTextBox8 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputTextBox9 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputTextBox10 = new C1.Win.C1InputPanel.InputTextBox();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel2.ChildSpacing = new System.Drawing.Size(8, 4);
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel2.Items.Add(this.inputGroupHeader3);
            this.c1InputPanel2.Items.Add(this.inputLabel9);
            this.c1InputPanel2.Items.Add(this.inputLabel11);
            this.c1InputPanel2.Items.Add(this.optName1);
            this.c1InputPanel2.Items.Add(this.optContent1);
            this.c1InputPanel2.Items.Add(this.optName2);
            this.c1InputPanel2.Items.Add(this.optContent2);
            this.c1InputPanel2.Items.Add(this.inputLabel3);
            this.c1InputPanel2.Items.Add(this.optStock);
            this.c1InputPanel2.Items.Add(this.inputLabel4);
            this.c1InputPanel2.Items.Add(this.optPrice);
            this.c1InputPanel2.Items.Add(this.inputHtmlLabel1);
            this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Size = new System.Drawing.Size(737, 182);
            this.c1InputPanel2.TabIndex = 14;
            this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // inputGroupHeader3
            // 
            this.inputGroupHeader3.Font = new System.Drawing.Font("돋움", 9F);
            this.inputGroupHeader3.Name = "inputGroupHeader3";
            this.inputGroupHeader3.Text = "선택 옵션 조합 만들기";
            // 
            // inputLabel9
            // 
            this.inputLabel9.Name = "inputLabel9";
            this.inputLabel9.Text = "옵션구분명칭";
            this.inputLabel9.Width = 110;
            // 
            // inputLabel11
            // 
            this.inputLabel11.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel11.Name = "inputLabel11";
            this.inputLabel11.Text = "옵션내용 (ex: 빨강,노랑,파랑 처럼 컴마(,)로 구분하여 입력 하십시오.)";
            // 
            // optName1
            // 
            this.optName1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.optName1.MaxLength = 6;
            this.optName1.Name = "optName1";
            this.optName1.Text = "구분1";
            this.optName1.Width = 110;
            // 
            // optContent1
            // 
            this.optContent1.MaxLength = 0;
            this.optContent1.Name = "optContent1";
            this.optContent1.Width = 600;
            // 
            // optName2
            // 
            this.optName2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.optName2.Name = "optName2";
            this.optName2.Text = "구분2";
            this.optName2.Width = 110;
            // 
            // optContent2
            // 
            this.optContent2.MaxLength = 0;
            this.optContent2.Name = "optContent2";
            this.optContent2.Width = 600;
            // 
            // inputLabel3
            // 
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Text = "기본재고수량:";
            this.inputLabel3.Width = 110;
            // 
            // optStock
            // 
            this.optStock.Break = C1.Win.C1InputPanel.BreakType.None;
            this.optStock.Format = "N0";
            this.optStock.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.optStock.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.optStock.Name = "optStock";
            this.optStock.Value = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // inputLabel4
            // 
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Text = "기본추가금액:";
            this.inputLabel4.Width = 110;
            // 
            // optPrice
            // 
            this.optPrice.Format = "N0";
            this.optPrice.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.optPrice.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.optPrice.Name = "optPrice";
            this.optPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // inputHtmlLabel1
            // 
            this.inputHtmlLabel1.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputHtmlLabel1.Height = 51;
            this.inputHtmlLabel1.Name = "inputHtmlLabel1";
            this.inputHtmlLabel1.Text = "<br>\r\n- 옵션구분명칭이 적용되지 않는 쇼핑몰은 해당 쇼핑몰 기본값으로 적용됩니다. ( 옥션 등 )<br>\r\n- 작성 후, 조합 버튼을 클릭하시면 해당 내용으로 옵션이 조합되어 생성 됩니다.";
            this.inputHtmlLabel1.Width = 713;
            // 
            // inputTextBox1
            // 
            this.inputTextBox1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox1.MaxLength = 6;
            this.inputTextBox1.Name = "inputTextBox1";
            this.inputTextBox1.Width = 83;
            // 
            // inputTextBox3
            // 
            this.inputTextBox3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox3.MaxLength = 6;
            this.inputTextBox3.Name = "inputTextBox3";
            this.inputTextBox3.Width = 83;
            // 
            // inputTextBox5
            // 
            this.inputTextBox5.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox5.MaxLength = 6;
            this.inputTextBox5.Name = "inputTextBox5";
            this.inputTextBox5.Width = 110;
            // 
            // inputTextBox6
            // 
            this.inputTextBox6.Name = "inputTextBox6";
            this.inputTextBox6.Width = 694;
            // 
            // inputTextBox7
            // 
            this.inputTextBox7.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox7.MaxLength = 6;
            this.inputTextBox7.Name = "inputTextBox7";
            this.inputTextBox7.Width = 110;
            // 
            // inputTextBox8
            // 
            this.inputTextBox8.Name = "inputTextBox8";
            this.inputTextBox8.Width = 694;
            // 
            // inputTextBox9
            // 
            this.inputTextBox9.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox9.MaxLength = 6;
            this.inputTextBox9.Name = "inputTextBox9";
            this.inputTextBox9.Width = 110;
            // 
            // inputTextBox10
            // 
            this.inputTextBox10.Name = "inputTextBox10";
            this.inputTextBox10.Width = 694;
            // 
            // c1Button1
            // 
            this.c1Button1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button1.Location = new System.Drawing.Point(536, 188);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(114, 35);
            this.c1Button1.TabIndex = 15;
            this.c1Button1.Text = "옵션 조합 (&A)";
            this.c1Button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // c1Button2
            // 
            this.c1Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.c1Button2.Location = new System.Drawing.Point(656, 188);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(75, 35);
            this.c1Button2.TabIndex = 15;
            this.c1Button2.Text = "취소 (&X)";
            this.c1Button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // TabProdOptMaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.c1Button2;
            this.ClientSize = new System.Drawing.Size(737, 230);
            this.Controls.Add(this.c1Button2);
            this.Controls.Add(this.c1Button1);
            this.Controls.Add(this.c1InputPanel2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabProdOptMaker";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "옵션조합기";
            this.Shown += new System.EventHandler(this.TabProdOptMaker_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            this.ResumeLayout(false);
        }

        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader3;
        private C1.Win.C1InputPanel.InputLabel inputLabel9;
        private C1.Win.C1InputPanel.InputLabel inputLabel11;
        private C1.Win.C1InputPanel.InputTextBox optContent1;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox1;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox3;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox5;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox6;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox7;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox8;
        private C1.Win.C1InputPanel.InputTextBox optContent2;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox9;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox10;
        private C1.Win.C1InputPanel.InputHtmlLabel inputHtmlLabel1;
        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1Input.C1Button c1Button2;
        private C1.Win.C1InputPanel.InputLabel inputLabel3;
        private C1.Win.C1InputPanel.InputNumericBox optStock;
        private C1.Win.C1InputPanel.InputLabel inputLabel4;
        private C1.Win.C1InputPanel.InputNumericBox optPrice;
        public C1.Win.C1InputPanel.InputTextBox optName1;
        public C1.Win.C1InputPanel.InputTextBox optName2;
    }
}
