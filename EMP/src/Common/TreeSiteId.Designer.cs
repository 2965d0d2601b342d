namespace EMP.Common
{
    partial class TreeSiteId
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public EMP.Ext.BeatTreeView beatTreeView1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                AppData.User.MallsChanged -= new System.EventHandler(MallsChanged);
            }
            catch
            {
            }

            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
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
            this.beatTreeView1.SelectionChanging += new System.EventHandler(this.beatTreeView1_SelectionChanging);
            this.beatTreeView1.AfterLoadXml += new System.EventHandler(this.beatTreeView1_AfterLoadXml);
            // 
            // TreeSiteId
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.beatTreeView1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TreeSiteId";
            this.Size = new System.Drawing.Size(201, 404);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
