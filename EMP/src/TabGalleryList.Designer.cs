namespace EMP
{
    partial class TabGalleryList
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabGalleryList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridgry = new BeatGrid();
            this.CloseBt = new System.Windows.Forms.Button();
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridgry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.gridgry);
            this.panel1.Location = new System.Drawing.Point(12, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(673, 576);
            this.panel1.TabIndex = 19;
            // 
            // gridgry
            // 
            this.gridgry.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridgry.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridgry.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridgry.BackColor = System.Drawing.Color.Transparent;
            this.gridgry.ColumnInfo = resources.GetString("gridgry.ColumnInfo");
            this.gridgry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridgry.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.gridgry.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.gridgry.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick) 
            | C1.Win.C1FlexGrid.EditFlags.MultiCheck) 
            | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) 
            | C1.Win.C1FlexGrid.EditFlags.ExtendLastCol) 
            | C1.Win.C1FlexGrid.EditFlags.EditOnRightClick)));
            this.gridgry.Font = new System.Drawing.Font("돋움", 9F);
            this.gridgry.ForeColor = System.Drawing.Color.Black;
            this.gridgry.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gridgry.Location = new System.Drawing.Point(0, 0);
            this.gridgry.Name = "gridgry";
            this.gridgry.PrimaryKeyFieldName = null;
            this.gridgry.Rows.Count = 13;
            this.gridgry.Rows.DefaultSize = 20;
            this.gridgry.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridgry.Size = new System.Drawing.Size(673, 576);
            this.gridgry.StyleInfo = resources.GetString("gridgry.StyleInfo");
            this.gridgry.TabIndex = 16;
            this.gridgry.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("gridgry.visited")));
            this.gridgry.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.gridgry.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // CloseBt
            // 
            this.CloseBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBt.Location = new System.Drawing.Point(610, 614);
            this.CloseBt.Name = "CloseBt";
            this.CloseBt.Size = new System.Drawing.Size(75, 31);
            this.CloseBt.TabIndex = 20;
            this.CloseBt.Text = "닫기";
            this.CloseBt.UseVisualStyleBackColor = true;
            this.CloseBt.Click += new System.EventHandler(this.Close_Click);
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel2.ChildSpacing = new System.Drawing.Size(8, 4);
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel2.Items.Add(this.inputLabel1);
            this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Size = new System.Drawing.Size(697, 26);
            this.c1InputPanel2.TabIndex = 21;
            this.c1InputPanel2.ToolTipSettings.AutomaticDelay = 50;
            this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // inputLabel1
            // 
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.inputLabel1.Text = "총 31 개의 오픈마켓 계정이 등록되어 있습니다.";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 623);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(59, 12);
            this.linkLabel1.TabIndex = 22;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "갤러리란?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(92, 623);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(167, 12);
            this.linkLabel2.TabIndex = 22;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "갤러리 설정은 어떻게 하나요?";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // TabGalleryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(241)))));
            this.CancelButton = this.CloseBt;
            this.ClientSize = new System.Drawing.Size(697, 649);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.c1InputPanel2);
            this.Controls.Add(this.CloseBt);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabGalleryList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "갤러리 관리";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridgry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private BeatGrid gridgry;
        private System.Windows.Forms.Button CloseBt;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
    }
}
