namespace EMP.Ext
{
    partial class BeatTreeView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeatTreeView));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.하위에추가ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.같은위치에추가ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.이름변경ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteBt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.같은위치에분류추가ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScrollTimer = new System.Windows.Forms.Timer(this.components);
            this.flex = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.btnMoveUp,
            this.btnMoveDown});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(622, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.하위에추가ToolStripMenuItem,
            this.toolStripSeparator3,
            this.같은위치에추가ToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            // 
            // 하위에추가ToolStripMenuItem
            // 
            this.하위에추가ToolStripMenuItem.Image = global::EMP.Properties.Resources.하위에추가;
            this.하위에추가ToolStripMenuItem.Name = "하위에추가ToolStripMenuItem";
            this.하위에추가ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.하위에추가ToolStripMenuItem.Text = "하위에 추가";
            this.하위에추가ToolStripMenuItem.Click += new System.EventHandler(this.하위에추가ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
            // 
            // 같은위치에추가ToolStripMenuItem
            // 
            this.같은위치에추가ToolStripMenuItem.Image = global::EMP.Properties.Resources.같은위치에추가;
            this.같은위치에추가ToolStripMenuItem.Name = "같은위치에추가ToolStripMenuItem";
            this.같은위치에추가ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.같은위치에추가ToolStripMenuItem.Text = "같은 위치에 추가";
            this.같은위치에추가ToolStripMenuItem.Click += new System.EventHandler(this.같은위치에추가ToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveUp.Image = global::EMP.Properties.Resources.화살표_위;
            this.btnMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(23, 22);
            this.btnMoveUp.Text = "toolStripButton1";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveDown.Image = global::EMP.Properties.Resources.화살표_아래;
            this.btnMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(23, 22);
            this.btnMoveDown.Text = "toolStripButton2";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.이름변경ToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItem2,
            this.deleteBt,
            this.toolStripSeparator1,
            this.toolStripMenuItem1,
            this.같은위치에분류추가ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(191, 148);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 이름변경ToolStripMenuItem
            // 
            this.이름변경ToolStripMenuItem.Name = "이름변경ToolStripMenuItem";
            this.이름변경ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.이름변경ToolStripMenuItem.Text = "이름 변경";
            this.이름변경ToolStripMenuItem.Click += new System.EventHandler(this.이름변경ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(187, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem2.Text = "분류 삭제";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // deleteBt
            // 
            this.deleteBt.Name = "deleteBt";
            this.deleteBt.Size = new System.Drawing.Size(190, 22);
            this.deleteBt.Text = "분류 상품 일괄삭제";
            this.deleteBt.Visible = false;
            this.deleteBt.Click += new System.EventHandler(this.deleteBt_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem1.Text = "하위에 분류추가";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 같은위치에분류추가ToolStripMenuItem
            // 
            this.같은위치에분류추가ToolStripMenuItem.Name = "같은위치에분류추가ToolStripMenuItem";
            this.같은위치에분류추가ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.같은위치에분류추가ToolStripMenuItem.Text = "같은 위치에 분류추가";
            this.같은위치에분류추가ToolStripMenuItem.Click += new System.EventHandler(this.같은위치에분류추가ToolStripMenuItem_Click);
            // 
            // ScrollTimer
            // 
            this.ScrollTimer.Interval = 500;
            this.ScrollTimer.Tick += new System.EventHandler(this.ScrollTimer_Tick);
            // 
            // flex
            // 
            this.flex.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.flex.ColumnInfo = resources.GetString("flex.ColumnInfo");
            this.flex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flex.Font = new System.Drawing.Font("돋움", 9F);
            this.flex.Location = new System.Drawing.Point(0, 0);
            this.flex.Margin = new System.Windows.Forms.Padding(0);
            this.flex.Name = "flex";
            this.flex.Rows.Count = 5;
            this.flex.Rows.DefaultSize = 20;
            this.flex.Size = new System.Drawing.Size(622, 542);
            this.flex.StyleInfo = resources.GetString("flex.StyleInfo");
            this.flex.TabIndex = 2;
            this.flex.Tree.Indent = 9;
            this.flex.Tree.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.flex.Tree.NodeImageCollapsed = ((System.Drawing.Image)(resources.GetObject("flex.Tree.NodeImageCollapsed")));
            this.flex.Tree.NodeImageExpanded = ((System.Drawing.Image)(resources.GetObject("flex.Tree.NodeImageExpanded")));
            this.flex.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.System;
            this.flex.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flex_BeforeSelChange);
            this.flex.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flex_AfterSelChange);
            this.flex.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_BeforeEdit);
            this.flex.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_AfterEdit);
            this.flex.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.flex_ValidateEdit);
            this.flex.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flex_OwnerDrawCell);
            this.flex.SizeChanged += new System.EventHandler(this.flex_SizeChanged);
            this.flex.DragDrop += new System.Windows.Forms.DragEventHandler(this.flex_DragDrop);
            this.flex.DragEnter += new System.Windows.Forms.DragEventHandler(this.flex_DragEnter);
            this.flex.DragOver += new System.Windows.Forms.DragEventHandler(this.flex_DragOver);
            this.flex.DragLeave += new System.EventHandler(this.flex_DragLeave);
            this.flex.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flex_MouseClick);
            this.flex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flex_MouseDown);
            this.flex.MouseMove += new System.Windows.Forms.MouseEventHandler(this.flex_MouseMove);
            this.flex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.flex_MouseUp);
            // 
            // BeatTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flex);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "BeatTreeView";
            this.Size = new System.Drawing.Size(622, 542);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnMoveUp;
        private System.Windows.Forms.ToolStripButton btnMoveDown;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 하위에추가ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 같은위치에추가ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem 같은위치에분류추가ToolStripMenuItem;
        private System.Windows.Forms.Timer ScrollTimer;
        private System.Windows.Forms.ToolStripMenuItem 이름변경ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public C1.Win.C1FlexGrid.C1FlexGrid flex;
        private System.Windows.Forms.ToolStripMenuItem deleteBt;
    }
}
