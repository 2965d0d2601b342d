namespace EMP
{
    partial class TabOrderMakeStockProdSearchForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderMakeStockProdSearchForm));
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid = new BeatGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TopLabel = new System.Windows.Forms.ToolStripLabel();
            this.SearchBT = new System.Windows.Forms.ToolStripButton();
            this.KeyWord = new System.Windows.Forms.ToolStripTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bottomLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1Button1
            // 
            this.c1Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button1.Location = new System.Drawing.Point(534, 9);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(75, 27);
            this.c1Button1.TabIndex = 2;
            this.c1Button1.Text = "확인 (&A)";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // c1Button2
            // 
            this.c1Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.c1Button2.Location = new System.Drawing.Point(614, 9);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(75, 27);
            this.c1Button2.TabIndex = 3;
            this.c1Button2.Text = "닫기 (&X)";
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 576);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 25);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(697, 551);
            this.panel3.TabIndex = 11;
            // 
            // grid
            // 
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.Location = new System.Drawing.Point(5, 5);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.DefaultSize = 22;
            this.grid.Size = new System.Drawing.Size(687, 541);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 0;
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TopLabel,
            this.SearchBT,
            this.KeyWord});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(697, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TopLabel
            // 
            this.TopLabel.Name = "TopLabel";
            this.TopLabel.Size = new System.Drawing.Size(153, 22);
            this.TopLabel.Text = "상품명, 상품코드 검색 가능";
            // 
            // SearchBT
            // 
            this.SearchBT.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SearchBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SearchBT.Image = global::EMP.Properties.Resources.퀵검색;
            this.SearchBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchBT.Name = "SearchBT";
            this.SearchBT.Size = new System.Drawing.Size(23, 22);
            this.SearchBT.Text = "toolStripButton1";
            this.SearchBT.ToolTipText = "검색";
            this.SearchBT.Click += new System.EventHandler(this.SearchBT_Click);
            // 
            // KeyWord
            // 
            this.KeyWord.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.KeyWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KeyWord.Name = "KeyWord";
            this.KeyWord.Size = new System.Drawing.Size(300, 25);
            this.KeyWord.TextBox.MinimumSize = new System.Drawing.Size(300, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.KeyWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyWord_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bottomLabel);
            this.panel2.Controls.Add(this.c1Button1);
            this.panel2.Controls.Add(this.c1Button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 576);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(697, 43);
            this.panel2.TabIndex = 0;
            // 
            // bottomLabel
            // 
            this.bottomLabel.AutoSize = true;
            this.bottomLabel.Location = new System.Drawing.Point(8, 16);
            this.bottomLabel.Name = "bottomLabel";
            this.bottomLabel.Size = new System.Drawing.Size(519, 12);
            this.bottomLabel.TabIndex = 4;
            this.bottomLabel.Text = "상품검색 기능은 입력한 키워드를 조건으로 최근 등록한 상품 100건을 조회 하여 리스팅 됩니다.";
            // 
            // TabOrderMakeStockProdSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.c1Button2;
            this.ClientSize = new System.Drawing.Size(697, 619);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderMakeStockProdSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "마스터 상품 검색";
            this.Shown += new System.EventHandler(this.ProdSearchDialog_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1Input.C1Button c1Button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel TopLabel;
        private System.Windows.Forms.ToolStripTextBox KeyWord;
        private System.Windows.Forms.ToolStripButton SearchBT;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private BeatGrid grid;
        private System.Windows.Forms.Label bottomLabel;
    }
}
