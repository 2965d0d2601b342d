namespace EMP.Common
{
    partial class TabProdMyCate2
    {
        private System.ComponentModel.IContainer components = null;

        public EMP.Ext.BeatTreeView beatTreeView1;

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.beatTreeView1 = new EMP.Ext.BeatTreeView();
            this.SuspendLayout();
            // 
            // beatTreeView1
            // 
            this.beatTreeView1.allowEditing = false;
            this.beatTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.beatTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beatTreeView1.Font = new System.Drawing.Font("돋움", 9F);
            this.beatTreeView1.Location = new System.Drawing.Point(0, 0);
            this.beatTreeView1.Name = "beatTreeView1";
            this.beatTreeView1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.beatTreeView1.Size = new System.Drawing.Size(201, 404);
            this.beatTreeView1.TabIndex = 0;
            this.beatTreeView1.TreeShowLevel = 1;
            this.beatTreeView1.useColumnHeader = true;
            this.beatTreeView1.useCounterColumn = true;
            this.beatTreeView1.useDragMoveNode = false;
            this.beatTreeView1.useDrop = false;
            this.beatTreeView1.useMultiSelect = false;
            this.beatTreeView1.XMLPath = null;
            this.beatTreeView1.XMLString = null;
            this.beatTreeView1.SelectionChanged += new System.EventHandler(this.beatTreeView1_SelectionChanged);
            this.beatTreeView1.BeforeAddNode += new System.EventHandler(this.beatTreeView1_BeforeAddNode);
            this.beatTreeView1.BeforeDeleteNode += new System.EventHandler(this.beatTreeView1_BeforeDeleteNode);
            this.beatTreeView1.BeforeEditNode += new System.EventHandler(this.beatTreeView1_BeforeEditNode);
            this.beatTreeView1.AfterChange += new System.EventHandler(this.beatTreeView1_AfterChange);
            this.beatTreeView1.DragEnterGrid += new System.EventHandler(this.beatTreeView1_DragEnterGrid);
            this.beatTreeView1.DragOverGrid += new System.EventHandler(this.beatTreeView1_DragOverGrid);
            this.beatTreeView1.DragDropGrid += new System.EventHandler(this.beatTreeView1_DragDropGrid);
            this.beatTreeView1.VaildateEdit += new System.EventHandler(this.beatTreeView1_VaildateEdit);
            this.beatTreeView1.AfterLoadXml += new System.EventHandler(this.beatTreeView1_AfterLoadXml);
            // 
            // TabProdMyCate2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.beatTreeView1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdMyCate2";
            this.Size = new System.Drawing.Size(201, 404);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
