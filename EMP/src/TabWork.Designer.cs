namespace EMP
{
	partial class TabWork
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception) { }
		}

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabWorkType = new C1.Win.C1Command.C1DockingTab();
			this.tab0 = new C1.Win.C1Command.C1DockingTabPage();
            this.WorkGrid = new EMP.TOrder.TabWorkGrid();
			this.tab1 = new C1.Win.C1Command.C1DockingTabPage();
			this.tab2 = new C1.Win.C1Command.C1DockingTabPage();
			this.tab3 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab4 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab5 = new C1.Win.C1Command.C1DockingTabPage();
			this.tabMaster = new C1.Win.C1Command.C1DockingTab();
			this.NavProdLog = new C1.Win.C1Command.C1DockingTabPage();
			this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
			this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
			this.tabProdSiteId1 = new EMP.Common.TreeSiteId();
			this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
			this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
			((System.ComponentModel.ISupportInitialize)(this.tabWorkType)).BeginInit();
			this.tabWorkType.SuspendLayout();
			this.tab0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMaster)).BeginInit();
			this.tabMaster.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
			this.c1SplitContainer1.SuspendLayout();
			this.c1SplitterPanel1.SuspendLayout();
			this.c1SplitterPanel2.SuspendLayout();
			this.c1SplitterPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabWorkType
			// 
			this.tabWorkType.AcceptsCtrlTab = false;
			this.tabWorkType.Animate = false;
			this.tabWorkType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabWorkType.Controls.Add(this.tab0);
            this.tabWorkType.Controls.Add(this.tab1);
			this.tabWorkType.Controls.Add(this.tab2);
			this.tabWorkType.Controls.Add(this.tab3);
            this.tabWorkType.Controls.Add(this.tab4);
            this.tabWorkType.Controls.Add(this.tab5);
			this.tabWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabWorkType.KeepClosedPages = false;
			this.tabWorkType.Location = new System.Drawing.Point(0, 0);
			this.tabWorkType.Name = "tabWorkType";
			this.tabWorkType.SelectedIndex = 0;
			this.tabWorkType.SelectedTabBold = true;
			this.tabWorkType.Size = new System.Drawing.Size(1129, 393);
			this.tabWorkType.TabAreaSpacing = 1;
			this.tabWorkType.TabIndex = 12;
			this.tabWorkType.TabsSpacing = 5;
			this.tabWorkType.TabStyle = C1.Win.C1Command.TabStyleEnum.Common;
			this.tabWorkType.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
			this.tabWorkType.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
			this.tabWorkType.SelectedIndexChanging += new C1.Win.C1Command.SelectedIndexChangingEventHandler(this.tabWorkType_SelectedIndexChanging);
			this.tabWorkType.SelectedIndexChanged += new System.EventHandler(this.tabWorkType_SelectedIndexChanged);
			// 
			// tab0
			// 
			this.tab0.CaptionText = "전체";
			this.tab0.Controls.Add(this.WorkGrid);
			this.tab0.ImageIndex = 1;
			this.tab0.Location = new System.Drawing.Point(1, 24);
			this.tab0.Name = "tab0";
			this.tab0.Size = new System.Drawing.Size(1127, 368);
			this.tab0.TabBackColor = System.Drawing.Color.Transparent;
			this.tab0.TabBackColorSelected = System.Drawing.Color.White;
			this.tab0.TabIndex = 0;
			this.tab0.Tag = "전체";
			this.tab0.Text = "전체작업";
			// 
			// WorkGrid
			// 
			this.WorkGrid.BackColor = System.Drawing.Color.Transparent;
			this.WorkGrid.CurSiteIdData = null;
			this.WorkGrid.CurWorkState = null;
			this.WorkGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WorkGrid.Font = new System.Drawing.Font("돋움", 9F);
			this.WorkGrid.Location = new System.Drawing.Point(0, 0);
			this.WorkGrid.Margin = new System.Windows.Forms.Padding(0);
            this.WorkGrid.Name = "WorkGrid";
			this.WorkGrid.Size = new System.Drawing.Size(1127, 368);
			this.WorkGrid.TabIndex = 1;
			this.WorkGrid.AfterSelectGrid += new System.EventHandler(this.tabWorkGrid1_AfterSelectGrid);

			// 
			// tab1
			// 
			this.tab1.Location = new System.Drawing.Point(1, 24);
			this.tab1.Name = "tab1";
			this.tab1.Size = new System.Drawing.Size(1127, 368);
			this.tab1.TabBackColor = System.Drawing.Color.Transparent;
			this.tab1.TabBackColorSelected = System.Drawing.Color.White;
			this.tab1.TabIndex = 1;
			this.tab1.Tag = "상품";
			this.tab1.Text = "상품작업";
			// 
			// tab2
			// 
			this.tab2.Location = new System.Drawing.Point(1, 24);
			this.tab2.Name = "tab2";
			this.tab2.Size = new System.Drawing.Size(1127, 368);
			this.tab2.TabBackColor = System.Drawing.Color.Transparent;
			this.tab2.TabBackColorSelected = System.Drawing.Color.White;
			this.tab2.TabIndex = 2;
			this.tab2.Tag = "주문";
			this.tab2.Text = "주문작업";
			// 
			// tab3
			// 
			this.tab3.Location = new System.Drawing.Point(1, 24);
			this.tab3.Name = "tab3";
			this.tab3.Size = new System.Drawing.Size(1127, 368);
			this.tab3.TabBackColor = System.Drawing.Color.Transparent;
			this.tab3.TabBackColorSelected = System.Drawing.Color.White;
			this.tab3.TabIndex = 3;
			this.tab3.Tag = "문의";
			this.tab3.Text = "고객작업";
            // 
            // tab4
            // 
            this.tab4.Location = new System.Drawing.Point(1, 24);
            this.tab4.Name = "tab4";
            this.tab4.Size = new System.Drawing.Size(1127, 368);
            this.tab4.TabBackColor = System.Drawing.Color.Transparent;
            this.tab4.TabBackColorSelected = System.Drawing.Color.White;
            this.tab4.TabIndex = 4;
            this.tab4.Tag = "ERP";
            this.tab4.Text = "ERP작업";
            // 
            // tab5
            // 
            this.tab5.Location = new System.Drawing.Point(1, 24);
            this.tab5.Name = "tab5";
            this.tab5.Size = new System.Drawing.Size(1127, 368);
            this.tab5.TabBackColor = System.Drawing.Color.Transparent;
            this.tab5.TabBackColorSelected = System.Drawing.Color.White;
            this.tab5.TabIndex = 5;
            this.tab5.Tag = "LEADERS";
			this.tab5.Text = "LEADERS작업";
			// 
			// tabMaster
			// 
			this.tabMaster.AcceptsCtrlTab = false;
			this.tabMaster.Animate = false;
			this.tabMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabMaster.Controls.Add(this.NavProdLog);
            this.tabMaster.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMaster.KeepClosedPages = false;
			this.tabMaster.Location = new System.Drawing.Point(0, 0);
			this.tabMaster.Name = "tabMaster";
			this.tabMaster.SelectedIndex = 3;
			this.tabMaster.SelectedTabBold = true;
			this.tabMaster.Size = new System.Drawing.Size(1129, 376);
			this.tabMaster.TabAreaSpacing = 1;
			this.tabMaster.TabIndex = 11;
			this.tabMaster.TabsSpacing = 5;
			this.tabMaster.TabStyle = C1.Win.C1Command.TabStyleEnum.Common;
			this.tabMaster.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
			this.tabMaster.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
			// 
			// NavProdLog
			// 
			this.NavProdLog.BackColor = System.Drawing.Color.White;
			this.NavProdLog.ImageIndex = 1;
			this.NavProdLog.Location = new System.Drawing.Point(1, 24);
			this.NavProdLog.Name = "NavProdLog";
			this.NavProdLog.Size = new System.Drawing.Size(1127, 351);
			this.NavProdLog.TabBackColorSelected = System.Drawing.Color.White;
			this.NavProdLog.TabIndex = 0;
			this.NavProdLog.Tag = "마스터상품";
			this.NavProdLog.Text = "상세로그";
			// 
			// c1SplitContainer1
			// 
			this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
			this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
			this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
			this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
			this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.c1SplitContainer1.HeaderHeight = 0;
			this.c1SplitContainer1.LineBelowHeader = false;
			this.c1SplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.c1SplitContainer1.Name = "c1SplitContainer1";
			this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
			this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
			this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel3);
			this.c1SplitContainer1.Size = new System.Drawing.Size(1391, 783);
			this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
			this.c1SplitContainer1.TabIndex = 1;
			this.c1SplitContainer1.UseParentVisualStyle = false;
			// 
			// c1SplitterPanel1
			// 
			this.c1SplitterPanel1.BackColor = System.Drawing.Color.Transparent;
			this.c1SplitterPanel1.Collapsible = true;
			this.c1SplitterPanel1.Controls.Add(this.tabProdSiteId1);
			this.c1SplitterPanel1.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
			this.c1SplitterPanel1.KeepRelativeSize = false;
			this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
			this.c1SplitterPanel1.Name = "c1SplitterPanel1";
			this.c1SplitterPanel1.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.c1SplitterPanel1.Size = new System.Drawing.Size(240, 783);
			this.c1SplitterPanel1.SizeRatio = 18.097;
			this.c1SplitterPanel1.TabIndex = 0;
			this.c1SplitterPanel1.Text = "Panel 1";
			this.c1SplitterPanel1.Width = 240;
			// 
			// tabProdSiteId1
			// 
			this.tabProdSiteId1.BackColor = System.Drawing.Color.Transparent;
			this.tabProdSiteId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabProdSiteId1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabProdSiteId1.Font = new System.Drawing.Font("돋움", 9F);
			this.tabProdSiteId1.Location = new System.Drawing.Point(7, 0);
			this.tabProdSiteId1.Margin = new System.Windows.Forms.Padding(0);
			this.tabProdSiteId1.Name = "tabProdSiteId1";
			this.tabProdSiteId1.Size = new System.Drawing.Size(233, 783);
			this.tabProdSiteId1.TabIndex = 8;
			this.tabProdSiteId1.treeViewType = EMP.Common.TreeViewType.Work;
			this.tabProdSiteId1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
			// 
			// c1SplitterPanel2
			// 
			this.c1SplitterPanel2.BackColor = System.Drawing.Color.Transparent;
			this.c1SplitterPanel2.Controls.Add(this.tabWorkType);
			this.c1SplitterPanel2.Height = 403;
			this.c1SplitterPanel2.Location = new System.Drawing.Point(255, 0);
			this.c1SplitterPanel2.Name = "c1SplitterPanel2";
			this.c1SplitterPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 7, 10);
			this.c1SplitterPanel2.Size = new System.Drawing.Size(1136, 403);
			this.c1SplitterPanel2.SizeRatio = 51.79;
			this.c1SplitterPanel2.TabIndex = 1;
			this.c1SplitterPanel2.Text = "Panel 2";
			// 
			// c1SplitterPanel3
			// 
			this.c1SplitterPanel3.BackColor = System.Drawing.Color.Transparent;
			this.c1SplitterPanel3.Controls.Add(this.tabMaster);
			this.c1SplitterPanel3.Height = 376;
			this.c1SplitterPanel3.Location = new System.Drawing.Point(255, 407);
			this.c1SplitterPanel3.Name = "c1SplitterPanel3";
			this.c1SplitterPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
			this.c1SplitterPanel3.Size = new System.Drawing.Size(1136, 376);
			this.c1SplitterPanel3.TabIndex = 2;
			this.c1SplitterPanel3.Text = "Panel 3";
			// 
			// TabWork
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.c1SplitContainer1);
			this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabWork";
			this.Size = new System.Drawing.Size(1391, 783);
			((System.ComponentModel.ISupportInitialize)(this.tabWorkType)).EndInit();
			this.tabWorkType.ResumeLayout(false);
			this.tab0.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabMaster)).EndInit();
			this.tabMaster.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
			this.c1SplitContainer1.ResumeLayout(false);
			this.c1SplitterPanel1.ResumeLayout(false);
			this.c1SplitterPanel2.ResumeLayout(false);
			this.c1SplitterPanel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        public EMP.Common.TreeSiteId tabProdSiteId1;
		private C1.Win.C1Command.C1DockingTab tabMaster;
		private C1.Win.C1Command.C1DockingTabPage NavProdLog;
		public C1.Win.C1Command.C1DockingTab tabWorkType;
		public C1.Win.C1Command.C1DockingTabPage tab1;
		public C1.Win.C1Command.C1DockingTabPage tab2;
		public C1.Win.C1Command.C1DockingTabPage tab3;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        public C1.Win.C1Command.C1DockingTabPage tab0;
        public EMP.TOrder.TabWorkGrid WorkGrid;
        public C1.Win.C1Command.C1DockingTabPage tab4;
        public C1.Win.C1Command.C1DockingTabPage tab5;
	}
}
