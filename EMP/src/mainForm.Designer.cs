namespace EMP {
    public partial class mainForm : C1.Win.C1Ribbon.C1RibbonForm {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.notifyIconMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aMP열기ToolStripMenuItem,
            this.toolStripSeparator4,
            this.끝내기ToolStripMenuItem});
            this.notifyIconMenu.Name = "notifyIconMenu";
            this.notifyIconMenu.Size = new System.Drawing.Size(130, 54);
            // 
            // aMP열기ToolStripMenuItem
            // 
            this.aMP열기ToolStripMenuItem.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.aMP열기ToolStripMenuItem.Name = "aMP열기ToolStripMenuItem";
            this.aMP열기ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.aMP열기ToolStripMenuItem.Text = "열기 (&O)";
            this.aMP열기ToolStripMenuItem.Click += new System.EventHandler(this.aMP열기ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(126, 6);
            // 
            // 끝내기ToolStripMenuItem
            // 
            this.끝내기ToolStripMenuItem.Name = "끝내기ToolStripMenuItem";
            this.끝내기ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.끝내기ToolStripMenuItem.Text = "끝내기 (&X)";
            this.끝내기ToolStripMenuItem.Click += new System.EventHandler(this.끝내기ToolStripMenuItem_Click);
            // 
            // mainTab
            // 
            this.mainTab.AcceptsCtrlTab = false;
            this.mainTab.Animate = false;
            this.mainTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mainTab.Controls.Add(this.loading);
            this.mainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTab.Indent = 0;
            this.mainTab.Location = new System.Drawing.Point(0, 0);
            this.mainTab.Name = "mainTab";
            this.mainTab.ShowSingleTab = false;
            this.mainTab.ShowTabs = false;
            this.mainTab.Size = new System.Drawing.Size(1272, 587);
            this.mainTab.TabAreaSpacing = 0;
            this.mainTab.TabIndex = 0;
            this.mainTab.TabsCanFocus = false;
            this.mainTab.TabsShowFocusCues = false;
            this.mainTab.TabsSpacing = 5;
            this.mainTab.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.mainTab.TextDirection = C1.Win.C1Command.TabTextDirectionEnum.Rotate270;
            this.mainTab.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Black;
            this.mainTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Black;
            this.mainTab.SelectedIndexChanging += new C1.Win.C1Command.SelectedIndexChangingEventHandler(this.mainTab_SelectedIndexChanging);
            // 
            // loading
            // 
            this.loading.Controls.Add(this.label1);
            this.loading.Location = new System.Drawing.Point(0, 1);
            this.loading.Name = "loading";
            this.loading.Size = new System.Drawing.Size(1272, 586);
            this.loading.TabIndex = 0;
            this.loading.Text = "Page1";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1272, 586);
            this.label1.TabIndex = 0;
            this.label1.Text = "잠시만 기다려 주십시오...\r\n\r\nLoading...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Icons
            // 
            this.Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(res.GetObject("Icons.ImageStream")));
            this.Icons.Images.AddRange(global::EMP.Properties.Resources.BlankImages(16));
            this.Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.Icons.Images.SetKeyName(0, "node_select1");
            this.Icons.Images.SetKeyName(1, "node_normal0");
            this.Icons.Images.SetKeyName(2, "star0");
            this.Icons.Images.SetKeyName(3, "star1");
            this.Icons.Images.SetKeyName(4, "black0");
            this.Icons.Images.SetKeyName(5, "black1");
            this.Icons.Images.SetKeyName(6, "outskirts0");
            this.Icons.Images.SetKeyName(7, "outskirts1");
            this.Icons.Images.SetKeyName(8, "airpost0");
            this.Icons.Images.SetKeyName(9, "airpost1");
            this.Icons.Images.SetKeyName(10, "white0");
            this.Icons.Images.SetKeyName(11, "white1");
            this.Icons.Images.SetKeyName(12, "node_normal");
            this.Icons.Images.SetKeyName(13, "node_select");
            this.Icons.Images.SetKeyName(14, "secret21");
            this.Icons.Images.SetKeyName(15, "secret20");
            global::EMP.Properties.Resources.DrawStateMarks(this.Icons);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.HitTestVisible = true;
            this.c1SuperTooltip1.IsBalloon = true;
            this.c1SuperTooltip1.LinkClicked += new C1.Win.C1SuperTooltip.C1SuperLabelLinkClickedEventHandler(this.c1SuperTooltip1_LinkClicked);
            // 
            // MainWorkTab
            // 
            this.MainWorkTab.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MainWorkTab.Groups.Add(this.ProdStatePanel1);
            this.MainWorkTab.Groups.Add(this.ribbonGroup83);
            this.MainWorkTab.Groups.Add(this.rgDBMng);
            this.MainWorkTab.Groups.Add(this.rgProdCount);
            this.MainWorkTab.Groups.Add(this.rgOrderCount);
            this.MainWorkTab.Groups.Add(this.ribbonGroup5);
            this.MainWorkTab.Name = "MainWorkTab";
            this.MainWorkTab.Tag = "work";
            this.MainWorkTab.Text = "작업관리";
            this.MainWorkTab.ToolTip = res.GetString("MainWorkTab.ToolTip");
            // 
            // ProdStatePanel1
            // 
            this.ProdStatePanel1.Font = new System.Drawing.Font("돋움", 9F);
            this.ProdStatePanel1.Items.Add(this.stateBT11);
            this.ProdStatePanel1.Items.Add(this.ribbonSeparator33);
            this.ProdStatePanel1.Items.Add(this.ribbonToggleButton33);
            this.ProdStatePanel1.Items.Add(this.ribbonToggleButton63);
            this.ProdStatePanel1.Items.Add(this.ribbonSeparator39);
            this.ProdStatePanel1.Items.Add(this.ribbonToggleButton43);
            this.ProdStatePanel1.Items.Add(this.ribbonSeparator49);
            this.ProdStatePanel1.Items.Add(this.ribbonToggleButton93);
            this.ProdStatePanel1.Items.Add(this.ribbonToggleButton23);
            this.ProdStatePanel1.Items.Add(this.ribbonSeparator50);
            this.ProdStatePanel1.Items.Add(this.ribbonToggleButton73);
            this.ProdStatePanel1.Name = "ProdStatePanel1";
            this.ProdStatePanel1.Text = "상태";
            // 
            // stateBT11
            // 
            this.stateBT11.CanDepress = false;
            this.stateBT11.LargeImage = global::EMP.Properties.Resources.전체보기_top;
            this.stateBT11.Name = "stateBT11";
            this.stateBT11.Pressed = true;
            this.stateBT11.SmallImage = global::EMP.Properties.Resources.전체보기_top;
            this.stateBT11.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.stateBT11.ToggleGroupName = "WorkState";
            this.stateBT11.Click += new System.EventHandler(this.stateBT11_Click);
            // 
            // ribbonSeparator33
            // 
            this.ribbonSeparator33.HiddenMode = true;
            this.ribbonSeparator33.Name = "ribbonSeparator33";
            // 
            // ribbonToggleButton33
            // 
            this.ribbonToggleButton33.CanDepress = false;
            this.ribbonToggleButton33.LargeImage = global::EMP.Properties.Resources.대기_top;
            this.ribbonToggleButton33.Name = "ribbonToggleButton33";
            this.ribbonToggleButton33.SmallImage = global::EMP.Properties.Resources.대기_top;
            this.ribbonToggleButton33.Tag = "대기";
            this.ribbonToggleButton33.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonToggleButton33.ToggleGroupName = "WorkState";
            this.ribbonToggleButton33.Click += new System.EventHandler(this.stateBT11_Click);
            // 
            // ribbonToggleButton63
            // 
            this.ribbonToggleButton63.CanDepress = false;
            this.ribbonToggleButton63.LargeImage = global::EMP.Properties.Resources.작업취소_top;
            this.ribbonToggleButton63.Name = "ribbonToggleButton63";
            this.ribbonToggleButton63.SmallImage = global::EMP.Properties.Resources.작업취소_top;
            this.ribbonToggleButton63.Tag = "취소";
            this.ribbonToggleButton63.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonToggleButton63.ToggleGroupName = "WorkState";
            this.ribbonToggleButton63.Click += new System.EventHandler(this.stateBT11_Click);
            // 
            // ribbonSeparator39
            // 
            this.ribbonSeparator39.HiddenMode = true;
            this.ribbonSeparator39.Name = "ribbonSeparator39";
            // 
            // ribbonToggleButton43
            // 
            this.ribbonToggleButton43.CanDepress = false;
            this.ribbonToggleButton43.LargeImage = global::EMP.Properties.Resources.진행중_top;
            this.ribbonToggleButton43.Name = "ribbonToggleButton43";
            this.ribbonToggleButton43.SmallImage = global::EMP.Properties.Resources.진행중_top;
            this.ribbonToggleButton43.Tag = "진행중";
            this.ribbonToggleButton43.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonToggleButton43.ToggleGroupName = "WorkState";
            this.ribbonToggleButton43.Click += new System.EventHandler(this.stateBT11_Click);
            // 
            // ribbonSeparator49
            // 
            this.ribbonSeparator49.HiddenMode = true;
            this.ribbonSeparator49.Name = "ribbonSeparator49";
            // 
            // ribbonToggleButton93
            // 
            this.ribbonToggleButton93.CanDepress = false;
            this.ribbonToggleButton93.LargeImage = global::EMP.Properties.Resources.오류_top;
            this.ribbonToggleButton93.Name = "ribbonToggleButton93";
            this.ribbonToggleButton93.SmallImage = global::EMP.Properties.Resources.오류_top;
            this.ribbonToggleButton93.Tag = "오류";
            this.ribbonToggleButton93.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonToggleButton93.ToggleGroupName = "WorkState";
            this.ribbonToggleButton93.Click += new System.EventHandler(this.stateBT11_Click);
            // 
            // ribbonToggleButton23
            // 
            this.ribbonToggleButton23.CanDepress = false;
            this.ribbonToggleButton23.LargeImage = global::EMP.Properties.Resources.실패_top;
            this.ribbonToggleButton23.Name = "ribbonToggleButton23";
            this.ribbonToggleButton23.SmallImage = global::EMP.Properties.Resources.실패_top;
            this.ribbonToggleButton23.Tag = "실패";
            this.ribbonToggleButton23.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonToggleButton23.ToggleGroupName = "WorkState";
            this.ribbonToggleButton23.Click += new System.EventHandler(this.stateBT11_Click);
            // 
            // ribbonSeparator50
            // 
            this.ribbonSeparator50.HiddenMode = true;
            this.ribbonSeparator50.Name = "ribbonSeparator50";
            // 
            // ribbonToggleButton73
            // 
            this.ribbonToggleButton73.CanDepress = false;
            this.ribbonToggleButton73.LargeImage = global::EMP.Properties.Resources.완료_top;
            this.ribbonToggleButton73.Name = "ribbonToggleButton73";
            this.ribbonToggleButton73.SmallImage = global::EMP.Properties.Resources.완료_top;
            this.ribbonToggleButton73.Tag = "완료";
            this.ribbonToggleButton73.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonToggleButton73.ToggleGroupName = "WorkState";
            this.ribbonToggleButton73.Click += new System.EventHandler(this.stateBT11_Click);
            // 
            // ribbonGroup83
            // 
            this.ribbonGroup83.Font = new System.Drawing.Font("돋움", 9F);
            this.ribbonGroup83.Items.Add(this.ribbonToolBar11);
            this.ribbonGroup83.Items.Add(this.ribbonToolBar21);
            this.ribbonGroup83.Items.Add(this.WorkRefreshBT);
            this.ribbonGroup83.Items.Add(this.ribbonSeparator23);
            this.ribbonGroup83.Items.Add(this.WorkCancelBT);
            this.ribbonGroup83.Items.Add(this.ribbonSeparator2);
            this.ribbonGroup83.Items.Add(this.WorkDeleteBT);
            this.ribbonGroup83.Name = "ribbonGroup83";
            this.ribbonGroup83.Text = "작업관리";
            // 
            // ribbonToolBar11
            // 
            this.ribbonToolBar11.Name = "ribbonToolBar11";
            // 
            // ribbonToolBar21
            // 
            this.ribbonToolBar21.Name = "ribbonToolBar21";
            // 
            // WorkRefreshBT
            // 
            this.WorkRefreshBT.LargeImage = global::EMP.Properties.Resources.새로고침1;
            this.WorkRefreshBT.Name = "WorkRefreshBT";
            this.WorkRefreshBT.SmallImage = global::EMP.Properties.Resources.새로고침1;
            this.WorkRefreshBT.Text = "새로고침";
            this.WorkRefreshBT.ToolTip = "단축키: F5";
            this.WorkRefreshBT.Click += new System.EventHandler(this.WorkRefreshBT_Click);
            // 
            // ribbonSeparator23
            // 
            this.ribbonSeparator23.HiddenMode = true;
            this.ribbonSeparator23.Name = "ribbonSeparator23";
            // 
            // WorkCancelBT
            // 
            this.WorkCancelBT.LargeImage = global::EMP.Properties.Resources.작업취소1;
            this.WorkCancelBT.Name = "WorkCancelBT";
            this.WorkCancelBT.SmallImage = global::EMP.Properties.Resources.작업취소1;
            this.WorkCancelBT.Text = "취소 F8";
            this.WorkCancelBT.ToolTip = "단축키: F8";
            this.WorkCancelBT.Click += new System.EventHandler(this.ribbonButton2511_Click);
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.HiddenMode = true;
            this.ribbonSeparator2.Name = "ribbonSeparator2";
            // 
            // WorkDeleteBT
            // 
            this.WorkDeleteBT.Items.Add(this.ribbonButton2);
            this.WorkDeleteBT.Items.Add(this.ribbonSeparator13);
            this.WorkDeleteBT.Items.Add(this.ribbonButton14);
            this.WorkDeleteBT.Items.Add(this.ribbonButton56);
            this.WorkDeleteBT.Items.Add(this.ribbonButton23);
            this.WorkDeleteBT.Items.Add(this.ribbonButton28);
            this.WorkDeleteBT.Items.Add(this.ribbonSeparator19);
            this.WorkDeleteBT.Items.Add(this.ribbonButton29);
            this.WorkDeleteBT.Items.Add(this.ribbonSeparator12);
            this.WorkDeleteBT.Items.Add(this.ribbonButton9);
            this.WorkDeleteBT.Items.Add(this.ribbonSeparator5);
            this.WorkDeleteBT.Items.Add(this.ribbonMenu1);
            this.WorkDeleteBT.LargeImage = global::EMP.Properties.Resources.작업삭제1;
            this.WorkDeleteBT.Name = "WorkDeleteBT";
            this.WorkDeleteBT.SmallImage = global::EMP.Properties.Resources.작업삭제1;
            this.WorkDeleteBT.Text = "삭제 DEL";
            this.WorkDeleteBT.ToolTip = "단축키: Del";
            this.WorkDeleteBT.Click += new System.EventHandler(this.ribbonSplitButton1_Click);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.Text = "완료 작업 삭제 (&1)";
            this.ribbonButton2.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // ribbonSeparator13
            // 
            this.ribbonSeparator13.Name = "ribbonSeparator13";
            // 
            // ribbonButton14
            // 
            this.ribbonButton14.Name = "ribbonButton14";
            this.ribbonButton14.Text = "오류 작업 삭제 (&2)";
            this.ribbonButton14.Click += new System.EventHandler(this.ribbonButton14_Click_1);
            // 
            // ribbonButton56
            // 
            this.ribbonButton56.Name = "ribbonButton56";
            this.ribbonButton56.Text = "실패 작업 삭제 (&7)";
            this.ribbonButton56.Click += new System.EventHandler(this.ribbonButton569_Click);
            // 
            // ribbonButton23
            // 
            this.ribbonButton23.Name = "ribbonButton23";
            this.ribbonButton23.Text = "취소 작업 삭제 (&3)";
            this.ribbonButton23.Click += new System.EventHandler(this.ribbonButton23_Click_1);
            // 
            // ribbonButton28
            // 
            this.ribbonButton28.Name = "ribbonButton28";
            this.ribbonButton28.Text = "대기 작업 삭제 (&4)";
            this.ribbonButton28.Click += new System.EventHandler(this.ribbonButton28_Click);
            // 
            // ribbonSeparator19
            // 
            this.ribbonSeparator19.Name = "ribbonSeparator19";
            // 
            // ribbonButton29
            // 
            this.ribbonButton29.Name = "ribbonButton29";
            this.ribbonButton29.Text = "진행중 작업 취소후 삭제 (&5)";
            this.ribbonButton29.Click += new System.EventHandler(this.ribbonButton29_Click);
            // 
            // ribbonSeparator12
            // 
            this.ribbonSeparator12.Name = "ribbonSeparator12";
            // 
            // ribbonButton9
            // 
            this.ribbonButton9.Name = "ribbonButton9";
            this.ribbonButton9.Text = "모든 작업 강제 취소 후 삭제 (&6)";
            this.ribbonButton9.ToolTip = res.GetString("ribbonButton9.ToolTip");
            this.ribbonButton9.Click += new System.EventHandler(this.ribbonButton9_Click);
            // 
            // ribbonSeparator5
            // 
            this.ribbonSeparator5.Name = "ribbonSeparator5";
            // 
            // ribbonMenu1
            // 
            this.ribbonMenu1.Items.Add(this.RestartFailedWorking);
            this.ribbonMenu1.Items.Add(this.RestartErrorWorking);
            this.ribbonMenu1.Items.Add(this.RestartCancelWorking);
            this.ribbonMenu1.Name = "ribbonMenu1";
            this.ribbonMenu1.Text = "작업 재실행 (&R)";
            // 
            // RestartFailedWorking
            // 
            this.RestartFailedWorking.Name = "RestartFailedWorking";
            this.RestartFailedWorking.Tag = "실패";
            this.RestartFailedWorking.Text = "실패 작업 모두 재실행 (&1)";
            // 
            // RestartErrorWorking
            // 
            this.RestartErrorWorking.KeyTip = "2";
            this.RestartErrorWorking.Name = "RestartErrorWorking";
            this.RestartErrorWorking.Tag = "오류";
            this.RestartErrorWorking.Text = "오류 작업 모두 재실행 (&2)";
            // 
            // RestartCancelWorking
            // 
            this.RestartCancelWorking.KeyTip = "3";
            this.RestartCancelWorking.Name = "RestartCancelWorking";
            this.RestartCancelWorking.Tag = "취소";
            this.RestartCancelWorking.Text = "취소 작업 모두 재실행 (&3)";
            // 
            // rgDBMng
            // 
            this.rgDBMng.Font = new System.Drawing.Font("돋움", 9F);
            this.rgDBMng.Items.Add(this.DBBackupBT);
            this.rgDBMng.Items.Add(this.DBScrapBT1);
            this.rgDBMng.Items.Add(this.ribbonButton991);
            this.rgDBMng.Items.Add(this.ribbonButton99);
            this.rgDBMng.Name = "rgDBMng";
            this.rgDBMng.Text = "DB관리";
            // 
            // DBBackupBT
            // 
            this.DBBackupBT.LargeImage = global::EMP.Properties.Resources.DB백업;
            this.DBBackupBT.Name = "DBBackupBT";
            this.DBBackupBT.Text = "DB 백업";
            this.DBBackupBT.Click += new System.EventHandler(this.DBBackupBT_Click);
            // 
            // DBScrapBT1
            // 
            this.DBScrapBT1.LargeImage = global::EMP.Properties.Resources.DB복구;
            this.DBScrapBT1.Name = "DBScrapBT1";
            this.DBScrapBT1.Text = "DB 복구";
            this.DBScrapBT1.Click += new System.EventHandler(this.DBScrapBT1_Click);
            // 
            // ribbonButton991
            // 
            this.ribbonButton991.LargeImage = global::EMP.Properties.Resources.DB최적화;
            this.ribbonButton991.Name = "ribbonButton991";
            this.ribbonButton991.Text = "DB최적화";
            this.ribbonButton991.Click += new System.EventHandler(this.ribbonButton991_Click);
            // 
            // ribbonButton99
            // 
            this.ribbonButton99.LargeImage = global::EMP.Properties.Resources.로그최적화;
            this.ribbonButton99.Name = "ribbonButton99";
            this.ribbonButton99.Text = "로그삭제";
            this.ribbonButton99.Click += new System.EventHandler(this.ribbonButton27_Click);
            // 
            // rgProdCount
            // 
            this.rgProdCount.Font = new System.Drawing.Font("돋움", 9F);
            this.rgProdCount.Items.Add(this.LBProdCount);
            this.rgProdCount.Items.Add(this.PBProdCount);
            this.rgProdCount.Items.Add(this.ribbonToolBar9);
            this.rgProdCount.Name = "rgProdCount";
            this.rgProdCount.Text = "상품DB 제한 / 버전";
            // 
            // LBProdCount
            // 
            this.LBProdCount.Name = "LBProdCount";
            this.LBProdCount.Text = "0 / 0 (잔여:0)";
            this.LBProdCount.ToolTip = res.GetString("LBProdCount.ToolTip");
            // 
            // PBProdCount
            // 
            this.PBProdCount.Name = "PBProdCount";
            this.PBProdCount.Width = 150;
            // 
            // ribbonToolBar9
            // 
            this.ribbonToolBar9.Items.Add(this.BTProdCountInc);
            this.ribbonToolBar9.Items.Add(this.BTProdUpgrade);
            this.ribbonToolBar9.Name = "ribbonToolBar9";
            // 
            // BTProdCountInc
            // 
            this.BTProdCountInc.Name = "BTProdCountInc";
            this.BTProdCountInc.Text = "추가요청";
            this.BTProdCountInc.Click += new System.EventHandler(this.ribbonButton15_Click);
            // 
            // BTProdUpgrade
            // 
            this.BTProdUpgrade.Name = "BTProdUpgrade";
            this.BTProdUpgrade.Text = "버전업그레이드";
            this.BTProdUpgrade.Click += new System.EventHandler(this.ribbonButton56_Click);
            // 
            // rgOrderCount
            // 
            this.rgOrderCount.Font = new System.Drawing.Font("돋움", 9F);
            this.rgOrderCount.Items.Add(this.LBOrderCount);
            this.rgOrderCount.Items.Add(this.PBOrderCount);
            this.rgOrderCount.Items.Add(this.ribbonToolBar91);
            this.rgOrderCount.LauncherToolTip = res.GetString("rgOrderCount.LauncherToolTip");
            this.rgOrderCount.Name = "rgOrderCount";
            this.rgOrderCount.Text = "주문DB 제한 / 일";
            // 
            // LBOrderCount
            // 
            this.LBOrderCount.Name = "LBOrderCount";
            this.LBOrderCount.Text = "0 / 0 (잔여:0)";
            this.LBOrderCount.ToolTip = res.GetString("LBOrderCount.ToolTip");
            // 
            // PBOrderCount
            // 
            this.PBOrderCount.Name = "PBOrderCount";
            this.PBOrderCount.Width = 150;
            // 
            // ribbonToolBar91
            // 
            this.ribbonToolBar91.Items.Add(this.ribbonButton151);
            this.ribbonToolBar91.Name = "ribbonToolBar91";
            // 
            // ribbonButton151
            // 
            this.ribbonButton151.Name = "ribbonButton151";
            this.ribbonButton151.Text = "주문무제한적용하기";
            this.ribbonButton151.Click += new System.EventHandler(this.ribbonButton151_Click);
            // 
            // ribbonGroup5
            // 
            this.ribbonGroup5.Font = new System.Drawing.Font("돋움", 9F);
            this.ribbonGroup5.Items.Add(this.ribbonLabel1);
            this.ribbonGroup5.Items.Add(this.ribbonNumericBox1);
            this.ribbonGroup5.Items.Add(this.ribbonButton1511);
            this.ribbonGroup5.Items.Add(this.ribbonSeparator51);
            this.ribbonGroup5.Items.Add(this.WorkRestartBT);
            this.ribbonGroup5.Items.Add(this.WorkAllUserBT);
            this.ribbonGroup5.Name = "ribbonGroup5";
            this.ribbonGroup5.Text = "작업서버";
            // 
            // ribbonLabel1
            // 
            this.ribbonLabel1.Name = "ribbonLabel1";
            this.ribbonLabel1.Text = "동시 실행 갯수";
            this.ribbonLabel1.ToolTip = res.GetString("ribbonLabel1.ToolTip");
            // 
            // ribbonNumericBox1
            // 
            this.ribbonNumericBox1.DecimalPlaces = 0;
            this.ribbonNumericBox1.LabelWidth = 0;
            this.ribbonNumericBox1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ribbonNumericBox1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ribbonNumericBox1.Name = "ribbonNumericBox1";
            this.ribbonNumericBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ribbonNumericBox1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ribbonNumericBox1.ValueChanged += new System.EventHandler(this.ribbonNumericBox1_ValueChanged);
            // 
            // ribbonButton1511
            // 
            this.ribbonButton1511.Name = "ribbonButton1511";
            this.ribbonButton1511.Text = "동시실행수란?";
            this.ribbonButton1511.Click += new System.EventHandler(this.ribbonButton1511_Click);
            // 
            // ribbonSeparator51
            // 
            this.ribbonSeparator51.Name = "ribbonSeparator51";
            // 
            // WorkRestartBT
            // 
            this.WorkRestartBT.LargeImage = global::EMP.Properties.Resources.서버재시작;
            this.WorkRestartBT.Name = "WorkRestartBT";
            this.WorkRestartBT.Text = "서버재시작";
            this.WorkRestartBT.Click += new System.EventHandler(this.ribbonButton25111_Click);
            // 
            // WorkAllUserBT
            // 
            this.WorkAllUserBT.LargeImage = global::EMP.Properties.Resources.복사;
            this.WorkAllUserBT.Name = "WorkAllUserBT";
            this.WorkAllUserBT.Text = "로그관리";
            this.WorkAllUserBT.Click += new System.EventHandler(this.WorkAllUserBT_Click);
            // 
            // MainCSTab
            // 
            this.MainCSTab.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.MainCSTab.Groups.Add(this.ribbonGroup121);
            this.MainCSTab.Groups.Add(this.CSStatePanel);
            this.MainCSTab.Groups.Add(this.ribbonGroup811);
            this.MainCSTab.Groups.Add(this.rgOrderEtcTool1);
            this.MainCSTab.Name = "MainCSTab";
            this.MainCSTab.Tag = "cs";
            this.MainCSTab.Text = "문의관리";
            // 
            // ribbonGroup121
            // 
            this.ribbonGroup121.Font = new System.Drawing.Font("돋움", 9F);
            this.ribbonGroup121.Items.Add(this.ribbonToolBar4111);
            this.ribbonGroup121.Items.Add(this.ribbonToolBar311);
            this.ribbonGroup121.Items.Add(this.ribbonToolBar421);
            this.ribbonGroup121.Items.Add(this.ribbonSeparator611);
            this.ribbonGroup121.Items.Add(this.CSSearchBT);
            this.ribbonGroup121.Name = "ribbonGroup121";
            this.ribbonGroup121.Text = "검색";
            // 
            // ribbonToolBar4111
            // 
            this.ribbonToolBar4111.Items.Add(this.CSKeyword);
            this.ribbonToolBar4111.Items.Add(this.CSSearchType);
            this.ribbonToolBar4111.Items.Add(this.CSSearchFlag);
            this.ribbonToolBar4111.Items.Add(this.CSSearchFlag1);
            this.ribbonToolBar4111.MarginBottom = 0;
            this.ribbonToolBar4111.MarginTop = 1;
            this.ribbonToolBar4111.Name = "ribbonToolBar4111";
            // 
            // CSKeyword
            // 
            this.CSKeyword.AutoCompleteMode = C1.Win.C1Ribbon.ComboBoxAutoCompleteMode.AutoSuggest;
            this.CSKeyword.Label = "검색";
            this.CSKeyword.MaxLength = 4000;
            this.CSKeyword.Name = "CSKeyword";
            this.CSKeyword.TextAreaWidth = 210;
            this.CSKeyword.ToolTip = "단축키: F6";
            this.CSKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CSKeyword_KeyDown);
            // 
            // CSSearchType
            // 
            this.CSSearchType.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.CSSearchType.Items.Add(this.ribbonButton4211);
            this.CSSearchType.Items.Add(this.ribbonButton19);
            this.CSSearchType.Items.Add(this.ribbonButton21);
            this.CSSearchType.Items.Add(this.ribbonButton22);
            this.CSSearchType.Name = "CSSearchType";
            this.CSSearchType.TextAreaWidth = 50;
            // 
            // ribbonButton4211
            // 
            this.ribbonButton4211.Name = "ribbonButton4211";
            this.ribbonButton4211.Tag = "part";
            this.ribbonButton4211.Text = "부분일치 검색";
            this.ribbonButton4211.Click += new System.EventHandler(this.Sel_CSSearchType_Click);
            // 
            // ribbonButton19
            // 
            this.ribbonButton19.Name = "ribbonButton19";
            this.ribbonButton19.Tag = "perfact";
            this.ribbonButton19.Text = "완전일치 검색";
            this.ribbonButton19.Click += new System.EventHandler(this.Sel_CSSearchType_Click);
            // 
            // ribbonButton21
            // 
            this.ribbonButton21.Name = "ribbonButton21";
            this.ribbonButton21.Tag = "and";
            this.ribbonButton21.Text = "AND 검색";
            this.ribbonButton21.Click += new System.EventHandler(this.Sel_CSSearchType_Click);
            // 
            // ribbonButton22
            // 
            this.ribbonButton22.Name = "ribbonButton22";
            this.ribbonButton22.Tag = "or";
            this.ribbonButton22.Text = "OR 검색";
            this.ribbonButton22.Click += new System.EventHandler(this.Sel_CSSearchType_Click);
            // 
            // CSSearchFlag
            // 
            this.CSSearchFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.CSSearchFlag.Items.Add(this.ribbonButton4111);
            this.CSSearchFlag.Items.Add(this.ribbonButton5111);
            this.CSSearchFlag.Items.Add(this.ribbonButton6111);
            this.CSSearchFlag.Items.Add(this.ribbonButton7111);
            this.CSSearchFlag.Items.Add(this.ribbonButton121);
            this.CSSearchFlag.Items.Add(this.ribbonButton331);
            this.CSSearchFlag.Items.Add(this.ribbonButton189);
            this.CSSearchFlag.Name = "CSSearchFlag";
            this.CSSearchFlag.TextAreaWidth = 50;
            // 
            // ribbonButton4111
            // 
            this.ribbonButton4111.Name = "ribbonButton4111";
            this.ribbonButton4111.Tag = "all";
            this.ribbonButton4111.Text = "모두";
            // 
            // ribbonButton5111
            // 
            this.ribbonButton5111.Name = "ribbonButton5111";
            this.ribbonButton5111.Tag = "master_code,pcode,pcode2";
            this.ribbonButton5111.Text = "마스터상품코드,사이트상품코드";
            // 
            // ribbonButton6111
            // 
            this.ribbonButton6111.Name = "ribbonButton6111";
            this.ribbonButton6111.Tag = "qid,qname,qtel,qhtel";
            this.ribbonButton6111.Text = "문의자명,문의자핸드폰,문의자연락처";
            // 
            // ribbonButton7111
            // 
            this.ribbonButton7111.Name = "ribbonButton7111";
            this.ribbonButton7111.Tag = "aid";
            this.ribbonButton7111.Text = "답변자ID";
            // 
            // ribbonButton121
            // 
            this.ribbonButton121.Name = "ribbonButton121";
            this.ribbonButton121.Tag = "qsubject,qcontent";
            this.ribbonButton121.Text = "질문제목,질문내용";
            // 
            // ribbonButton331
            // 
            this.ribbonButton331.Name = "ribbonButton331";
            this.ribbonButton331.Tag = "asubject,acontent";
            this.ribbonButton331.Text = "답변제목,답변내용";
            // 
            // ribbonButton189
            // 
            this.ribbonButton189.Name = "ribbonButton189";
            this.ribbonButton189.Tag = "orderCode";
            this.ribbonButton189.Text = "주문번호";
            // 
            // CSSearchFlag1
            // 
            this.CSSearchFlag1.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.CSSearchFlag1.Items.Add(this.ribbonButton41111);
            this.CSSearchFlag1.Items.Add(this.ribbonButton51111);
            this.CSSearchFlag1.Items.Add(this.ribbonButton49);
            this.CSSearchFlag1.Items.Add(this.ribbonButton61111);
            this.CSSearchFlag1.Items.Add(this.ribbonButton50);
            this.CSSearchFlag1.Items.Add(this.ribbonButton71111);
            this.CSSearchFlag1.Items.Add(this.ribbonButton1211);
            this.CSSearchFlag1.Items.Add(this.ribbonButton67);
            this.CSSearchFlag1.Items.Add(this.ribbonButton3311);
            this.CSSearchFlag1.Items.Add(this.ribbonButton68);
            this.CSSearchFlag1.Name = "CSSearchFlag1";
            this.CSSearchFlag1.TextAreaWidth = 50;
            this.CSSearchFlag1.Visible = false;
            // 
            // ribbonButton41111
            // 
            this.ribbonButton41111.Name = "ribbonButton41111";
            this.ribbonButton41111.Tag = "all";
            this.ribbonButton41111.Text = "모두";
            // 
            // ribbonButton51111
            // 
            this.ribbonButton51111.Name = "ribbonButton51111";
            this.ribbonButton51111.Tag = "master_code";
            this.ribbonButton51111.Text = "마스터상품코드";
            // 
            // ribbonButton49
            // 
            this.ribbonButton49.Name = "ribbonButton49";
            this.ribbonButton49.Tag = "pcode";
            this.ribbonButton49.Text = "사이트상품코드";
            // 
            // ribbonButton61111
            // 
            this.ribbonButton61111.Name = "ribbonButton61111";
            this.ribbonButton61111.Tag = "qid,qname";
            this.ribbonButton61111.Text = "문의자명";
            // 
            // ribbonButton50
            // 
            this.ribbonButton50.Name = "ribbonButton50";
            this.ribbonButton50.Tag = "qtel,qhtel";
            this.ribbonButton50.Text = "문의자연락처";
            // 
            // ribbonButton71111
            // 
            this.ribbonButton71111.Name = "ribbonButton71111";
            this.ribbonButton71111.Tag = "aid";
            this.ribbonButton71111.Text = "답변자ID";
            // 
            // ribbonButton1211
            // 
            this.ribbonButton1211.Name = "ribbonButton1211";
            this.ribbonButton1211.Tag = "qsubject";
            this.ribbonButton1211.Text = "질문제목";
            // 
            // ribbonButton67
            // 
            this.ribbonButton67.Name = "ribbonButton67";
            this.ribbonButton67.Tag = "qcontent";
            this.ribbonButton67.Text = "질문내용";
            // 
            // ribbonButton3311
            // 
            this.ribbonButton3311.Name = "ribbonButton3311";
            this.ribbonButton3311.Tag = "asubject";
            this.ribbonButton3311.Text = "답변제목";
            // 
            // ribbonButton68
            // 
            this.ribbonButton68.Name = "ribbonButton68";
            this.ribbonButton68.Tag = "acontent";
            this.ribbonButton68.Text = "답변내용";
            // 
            // ribbonToolBar311
            // 
            this.ribbonToolBar311.Items.Add(this.CSSdate);
            this.ribbonToolBar311.Items.Add(this.CSEdate);
            this.ribbonToolBar311.Items.Add(this.CSDateFlag);
            this.ribbonToolBar311.MarginBottom = 0;
            this.ribbonToolBar311.MarginTop = 1;
            this.ribbonToolBar311.Name = "ribbonToolBar311";
            // 
            // CSSdate
            // 
            this.CSSdate.Label = "날짜";
            this.CSSdate.Name = "CSSdate";
            this.CSSdate.TextAreaWidth = 80;
            // 
            // CSEdate
            // 
            this.CSEdate.Name = "CSEdate";
            this.CSEdate.TextAreaWidth = 80;
            // 
            // CSDateFlag
            // 
            this.CSDateFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.CSDateFlag.Items.Add(this.ribbonButton461);
            this.CSDateFlag.Items.Add(this.ribbonButton521);
            this.CSDateFlag.Items.Add(this.ribbonButton721);
            this.CSDateFlag.Name = "CSDateFlag";
            this.CSDateFlag.TextAreaWidth = 118;
            // 
            // ribbonButton461
            // 
            this.ribbonButton461.Name = "ribbonButton461";
            this.ribbonButton461.Tag = "wdate";
            this.ribbonButton461.Text = "등록일";
            // 
            // ribbonButton521
            // 
            this.ribbonButton521.Name = "ribbonButton521";
            this.ribbonButton521.Tag = "state_date";
            this.ribbonButton521.Text = "상태변경일";
            // 
            // ribbonButton721
            // 
            this.ribbonButton721.Name = "ribbonButton721";
            this.ribbonButton721.Tag = "adate";
            this.ribbonButton721.Text = "답변일";
            // 
            // ribbonToolBar421
            // 
            this.ribbonToolBar421.Items.Add(this.CSSearchInitBT);
            this.ribbonToolBar421.Items.Add(this.ribbonSeparator1811);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton1111);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton111);
            this.ribbonToolBar421.Items.Add(this.CSDate2weekBT);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton1411);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton1531);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton1611);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton15211);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton1711);
            this.ribbonToolBar421.Items.Add(this.ribbonToggleButton1811);
            this.ribbonToolBar421.MarginBottom = 0;
            this.ribbonToolBar421.MarginTop = 1;
            this.ribbonToolBar421.Name = "ribbonToolBar421";
            // 
            // CSSearchInitBT
            // 
            this.CSSearchInitBT.Name = "CSSearchInitBT";
            this.CSSearchInitBT.Text = "검색초기화";
            this.CSSearchInitBT.ToolTip = "단축키: F4";
            this.CSSearchInitBT.Click += new System.EventHandler(this.CSSearchInitBT_Click);
            // 
            // ribbonSeparator1811
            // 
            this.ribbonSeparator1811.Name = "ribbonSeparator1811";
            // 
            // ribbonToggleButton1111
            // 
            this.ribbonToggleButton1111.CanDepress = false;
            this.ribbonToggleButton1111.Name = "ribbonToggleButton1111";
            this.ribbonToggleButton1111.Tag = "0";
            this.ribbonToggleButton1111.Text = "오늘";
            this.ribbonToggleButton1111.ToggleGroupName = "CSDays";
            this.ribbonToggleButton1111.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonToggleButton111
            // 
            this.ribbonToggleButton111.CanDepress = false;
            this.ribbonToggleButton111.Name = "ribbonToggleButton111";
            this.ribbonToggleButton111.Tag = "-1";
            this.ribbonToggleButton111.Text = "어제";
            this.ribbonToggleButton111.ToggleGroupName = "CSDays";
            this.ribbonToggleButton111.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // CSDate2weekBT
            // 
            this.CSDate2weekBT.CanDepress = false;
            this.CSDate2weekBT.Name = "CSDate2weekBT";
            this.CSDate2weekBT.Pressed = true;
            this.CSDate2weekBT.Tag = "-14";
            this.CSDate2weekBT.Text = "2주";
            this.CSDate2weekBT.ToggleGroupName = "CSDays";
            this.CSDate2weekBT.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonToggleButton1411
            // 
            this.ribbonToggleButton1411.CanDepress = false;
            this.ribbonToggleButton1411.Name = "ribbonToggleButton1411";
            this.ribbonToggleButton1411.Tag = "-30";
            this.ribbonToggleButton1411.Text = "1개월";
            this.ribbonToggleButton1411.ToggleGroupName = "CSDays";
            this.ribbonToggleButton1411.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonToggleButton1531
            // 
            this.ribbonToggleButton1531.CanDepress = false;
            this.ribbonToggleButton1531.Name = "ribbonToggleButton1531";
            this.ribbonToggleButton1531.Tag = "-90";
            this.ribbonToggleButton1531.Text = "3개월";
            this.ribbonToggleButton1531.ToggleGroupName = "CSDays";
            this.ribbonToggleButton1531.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonToggleButton1611
            // 
            this.ribbonToggleButton1611.CanDepress = false;
            this.ribbonToggleButton1611.Name = "ribbonToggleButton1611";
            this.ribbonToggleButton1611.Tag = "-180";
            this.ribbonToggleButton1611.Text = "6개월";
            this.ribbonToggleButton1611.ToggleGroupName = "CSDays";
            this.ribbonToggleButton1611.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonToggleButton15211
            // 
            this.ribbonToggleButton15211.CanDepress = false;
            this.ribbonToggleButton15211.Name = "ribbonToggleButton15211";
            this.ribbonToggleButton15211.Tag = "-270";
            this.ribbonToggleButton15211.Text = "9개월";
            this.ribbonToggleButton15211.ToggleGroupName = "CSDays";
            this.ribbonToggleButton15211.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonToggleButton1711
            // 
            this.ribbonToggleButton1711.CanDepress = false;
            this.ribbonToggleButton1711.Name = "ribbonToggleButton1711";
            this.ribbonToggleButton1711.Tag = "-365";
            this.ribbonToggleButton1711.Text = "1년";
            this.ribbonToggleButton1711.ToggleGroupName = "CSDays";
            this.ribbonToggleButton1711.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonToggleButton1811
            // 
            this.ribbonToggleButton1811.CanDepress = false;
            this.ribbonToggleButton1811.Name = "ribbonToggleButton1811";
            this.ribbonToggleButton1811.Tag = "-730";
            this.ribbonToggleButton1811.Text = "2년";
            this.ribbonToggleButton1811.ToggleGroupName = "CSDays";
            this.ribbonToggleButton1811.Click += new System.EventHandler(this.ClickCSDateQBT);
            // 
            // ribbonSeparator611
            // 
            this.ribbonSeparator611.HiddenMode = true;
            this.ribbonSeparator611.Name = "ribbonSeparator611";
            // 
            // CSSearchBT
            // 
            this.CSSearchBT.LargeImage = global::EMP.Properties.Resources.검색시작;
            this.CSSearchBT.Name = "CSSearchBT";
            this.CSSearchBT.SmallImage = global::EMP.Properties.Resources.검색시작;
            this.CSSearchBT.Text = "검색시작";
            this.CSSearchBT.Click += new System.EventHandler(this.CSPanelDoSearch);
            // 
            // CSStatePanel
            // 
            this.CSStatePanel.Font = new System.Drawing.Font("돋움", 9F);
            this.CSStatePanel.Items.Add(this.C전체보기);
            this.CSStatePanel.Items.Add(this.ribbonSeparator311);
            this.CSStatePanel.Items.Add(this.C신규);
            this.CSStatePanel.Items.Add(this.ribbonSeparator36);
            this.CSStatePanel.Items.Add(this.C답변완료);
            this.CSStatePanel.Items.Add(this.C보류);
            this.CSStatePanel.Items.Add(this.ribbonSeparator38);
            this.CSStatePanel.Items.Add(this.C전송완료);
            this.CSStatePanel.Items.Add(this.C확인완료);
            this.CSStatePanel.Name = "CSStatePanel";
            this.CSStatePanel.Text = "상태";
            // 
            // C전체보기
            // 
            this.C전체보기.CanDepress = false;
            this.C전체보기.LargeImage = global::EMP.Properties.Resources.전체보기_top;
            this.C전체보기.Name = "C전체보기";
        }
        #endregion
    }
}
