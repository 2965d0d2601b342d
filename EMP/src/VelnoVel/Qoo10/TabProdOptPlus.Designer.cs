namespace EMP.VelnoVel.Qoo10
{
    partial class TabProdOptPlus
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (m != null) m.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdOptPlus));
            this.grid = new EMP.BeatGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BTAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BTDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BTAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.putAllGridColText = new System.Windows.Forms.ToolStripTextBox();
            this.putAllGridColType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.autoSkuBt = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.ExtendLastCol = true;
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.Location = new System.Drawing.Point(0, 50);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 15;
            this.grid.Rows.DefaultSize = 20;
            this.grid.Size = new System.Drawing.Size(1014, 229);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 13;
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.GetRowErrorInfo += new C1.Win.C1FlexGrid.GetErrorInfoEventHandler(this.grid_GetRowErrorInfo);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.grid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grid_MouseMove);
            this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTAll,
            this.toolStripSeparator3,
            this.BTDel,
            this.toolStripSeparator1,
            this.BTAdd,
            this.toolStripButton1,
            this.putAllGridColText,
            this.putAllGridColType,
            this.toolStripLabel1,
            this.autoSkuBt});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1014, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // BTAll
            // 
            this.BTAll.Image = global::EMP.Properties.Resources.전체선택;
            this.BTAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTAll.Name = "BTAll";
            this.BTAll.Size = new System.Drawing.Size(73, 22);
            this.BTAll.Tag = "0";
            this.BTAll.Text = "전체선택";
            this.BTAll.ToolTipText = "(ctrl + a) 전체선택하거나 전체해제 합니다.";
            this.BTAll.Click += new System.EventHandler(this.BTAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // BTDel
            // 
            this.BTDel.Image = global::EMP.Properties.Resources.삭제;
            this.BTDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTDel.Name = "BTDel";
            this.BTDel.Size = new System.Drawing.Size(49, 22);
            this.BTDel.Text = "삭제";
            this.BTDel.ToolTipText = "(ctrl +s ) 리스트의 변경사항을 저장합니다.";
            this.BTDel.Click += new System.EventHandler(this.BTDel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // BTAdd
            // 
            this.BTAdd.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.BTAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTAdd.Name = "BTAdd";
            this.BTAdd.Size = new System.Drawing.Size(73, 22);
            this.BTAdd.Text = "한줄추가";
            this.BTAdd.ToolTipText = "(ctrl + d ) EXCEL파일로 다운로드 합니다.";
            this.BTAdd.Click += new System.EventHandler(this.BTAdd_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(33, 22);
            this.toolStripButton1.Text = "적용";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // putAllGridColText
            // 
            this.putAllGridColText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.putAllGridColText.Name = "putAllGridColText";
            this.putAllGridColText.Size = new System.Drawing.Size(100, 25);
            this.putAllGridColText.TextBox.MinimumSize = new System.Drawing.Size(100, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.putAllGridColText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.putAllGridColText_KeyUp);
            // 
            // putAllGridColType
            // 
            this.putAllGridColType.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.putAllGridColType.Items.AddRange(new object[] {
            "Price"});
            this.putAllGridColType.Name = "putAllGridColType";
            this.putAllGridColType.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(93, 22);
            this.toolStripLabel1.Text = "선택 일괄 적용 :";
            // 
            // autoSkuBt
            // 
            this.autoSkuBt.Font = new System.Drawing.Font("돋움", 9F);
            this.autoSkuBt.Image = global::EMP.Properties.Resources.코드생성;
            this.autoSkuBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoSkuBt.Name = "autoSkuBt";
            this.autoSkuBt.Size = new System.Drawing.Size(73, 22);
            this.autoSkuBt.Text = "코드생성";
            this.autoSkuBt.ToolTipText = "SKU코드 자동생성";
            this.autoSkuBt.Click += new System.EventHandler(this.autoSkuBt_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton7,
            this.toolStripLabel9});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip2.Size = new System.Drawing.Size(1014, 25);
            this.toolStrip2.TabIndex = 16;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(118, 22);
            this.toolStripButton7.Tag = "show";
            this.toolStripButton7.Text = "Qoo10.com (SG) ▼";
            this.toolStripButton7.ToolTipText = "클릭으로 아래 큐텐 옵션 내용을 감추고 보이게 할수 있습니다";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(292, 22);
            this.toolStripLabel9.Text = "※ 추가금액 통화는 SGD(싱가폴달러) 로 적용 됩니다.";
            // 
            // TabProdOptPlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabProdOptPlus";
            this.Size = new System.Drawing.Size(1014, 279);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BeatGrid grid;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BTAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton BTDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BTAdd;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripTextBox putAllGridColText;
        private System.Windows.Forms.ToolStripComboBox putAllGridColType;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton autoSkuBt;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
    }
}
