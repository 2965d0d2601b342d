namespace EMP
{
    partial class TabProdSetList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdSetList));
            this.CopyPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.c1Button1 = new System.Windows.Forms.Button();
            this.c1Button2 = new System.Windows.Forms.Button();
            this.c1Button3 = new System.Windows.Forms.Button();
            this.c1Button4 = new System.Windows.Forms.Button();
            this.SetSearchInput = new System.Windows.Forms.TextBox();
            this.SetSearchBT = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.grid = new BeatGrid();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // CopyPopupMenu
            // 
            this.CopyPopupMenu.Name = "CopyPopupMenu";
            this.CopyPopupMenu.Size = new System.Drawing.Size(61, 4);
            this.CopyPopupMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CopyPopupMenu_ItemClicked);
            // 
            // c1Button1
            // 
            this.c1Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.c1Button1.Location = new System.Drawing.Point(-1, 1);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(45, 24);
            this.c1Button1.TabIndex = 36;
            this.c1Button1.Text = "수정";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // c1Button2
            // 
            this.c1Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.c1Button2.Location = new System.Drawing.Point(49, 1);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(45, 24);
            this.c1Button2.TabIndex = 36;
            this.c1Button2.Text = "삭제";
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // c1Button3
            // 
            this.c1Button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.c1Button3.Location = new System.Drawing.Point(100, 1);
            this.c1Button3.Name = "c1Button3";
            this.c1Button3.Size = new System.Drawing.Size(45, 24);
            this.c1Button3.TabIndex = 36;
            this.c1Button3.Text = "복사";
            this.c1Button3.UseVisualStyleBackColor = true;
            this.c1Button3.Click += new System.EventHandler(this.c1Button3_Click);
            // 
            // c1Button4
            // 
            this.c1Button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button4.Location = new System.Drawing.Point(763, 1);
            this.c1Button4.Name = "c1Button4";
            this.c1Button4.Size = new System.Drawing.Size(94, 24);
            this.c1Button4.TabIndex = 36;
            this.c1Button4.Text = "세트 추가";
            this.c1Button4.UseVisualStyleBackColor = true;
            this.c1Button4.Click += new System.EventHandler(this.c1Button4_Click);
            // 
            // SetSearchInput
            // 
            this.SetSearchInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SetSearchInput.Location = new System.Drawing.Point(598, 2);
            this.SetSearchInput.Name = "SetSearchInput";
            this.SetSearchInput.Size = new System.Drawing.Size(108, 21);
            this.SetSearchInput.TabIndex = 37;
            this.SetSearchInput.Tag = "SetSearhInputBox";
            this.SetSearchInput.Visible = false;
            this.SetSearchInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetSearchInput_KeyDown);
            // 
            // SetSearchBT
            // 
            this.SetSearchBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SetSearchBT.Location = new System.Drawing.Point(712, 1);
            this.SetSearchBT.Name = "SetSearchBT";
            this.SetSearchBT.Size = new System.Drawing.Size(45, 24);
            this.SetSearchBT.TabIndex = 38;
            this.SetSearchBT.Text = "검색";
            this.SetSearchBT.UseVisualStyleBackColor = true;
            this.SetSearchBT.Visible = false;
            this.SetSearchBT.Click += new System.EventHandler(this.SetSearchBT_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "적용할 세트를 선택해 주십시오.";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.Location = new System.Drawing.Point(188, 9);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(47, 12);
            this.linkLabel1.TabIndex = 40;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "세트란?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.linkLabel1);
            this.splitContainer1.Panel1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(856, 547);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 41;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.grid);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.c1Button1);
            this.splitContainer2.Panel2.Controls.Add(this.SetSearchBT);
            this.splitContainer2.Panel2.Controls.Add(this.SetSearchInput);
            this.splitContainer2.Panel2.Controls.Add(this.c1Button2);
            this.splitContainer2.Panel2.Controls.Add(this.c1Button3);
            this.splitContainer2.Panel2.Controls.Add(this.c1Button4);
            this.splitContainer2.Size = new System.Drawing.Size(856, 516);
            this.splitContainer2.SplitterDistance = 486;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 40;
            // 
            // grid
            // 
            this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid.Rows.DefaultSize = 20;
            this.grid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grid.Size = new System.Drawing.Size(856, 486);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 39;
            this.grid.Tag = "set";
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.AutoPopDelay = 10000;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.IsBalloon = true;
            this.c1SuperTooltip1.RoundedCorners = true;
            // 
            // TabProdSetList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdSetList";
            this.Size = new System.Drawing.Size(856, 547);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip CopyPopupMenu;
        private System.Windows.Forms.Button c1Button1;
        private System.Windows.Forms.Button c1Button2;
        private System.Windows.Forms.Button c1Button3;
        private System.Windows.Forms.Button c1Button4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        public System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button SetSearchBT;
        private System.Windows.Forms.TextBox SetSearchInput;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private BeatGrid grid;
        private System.Windows.Forms.SplitContainer splitContainer2;
    }
}
