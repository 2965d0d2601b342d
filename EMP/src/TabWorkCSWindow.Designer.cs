namespace EMP
{
    partial class TabWorkCSWindow
    {
        private System.ComponentModel.IContainer components = null;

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
            catch { }
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabWorkCSWindow));
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
            this.ribbonTab1 = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroup12 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonToolBar411 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderCSKeyword = new C1.Win.C1Ribbon.RibbonComboBox();
            this.OrderCSSearchType = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton4213 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton24 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton62 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton66 = new C1.Win.C1Ribbon.RibbonButton();
            this.OrderCSSearchFlag = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton411 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton8 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToolBar31 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderCSSdate = new C1.Win.C1Ribbon.RibbonDatePicker();
            this.OrderCSEdate = new C1.Win.C1Ribbon.RibbonDatePicker();
            this.OrderCSDateFlag = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton46 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToolBar42 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderCSSearchInitBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator181 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonToggleButton11 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton1511 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton141 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton161 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton1521 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator61 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.OrderCSSearchBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup13 = new C1.Win.C1Ribbon.RibbonGroup();
            this.w전체보기 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.w대기 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.w취소 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.w진행중 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.w오류 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.w실패 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator5 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.w완료 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.all = new C1.Win.C1Ribbon.RibbonButton();
            this.OrderCSMemo = new C1.Win.C1Ribbon.RibbonButton();
            this.OrderCSAutoLog = new C1.Win.C1Ribbon.RibbonButton();
            this.tabWorkCS1 = new EMP.TabWorkCS();
            this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton3 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton4 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton5 = new C1.Win.C1Ribbon.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
            this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            this.c1Ribbon1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.ribbonQat1;
            this.c1Ribbon1.Size = new System.Drawing.Size(1248, 152);
            this.c1Ribbon1.Tabs.Add(this.ribbonTab1);
            // 
            // ribbonApplicationMenu1
            // 
            this.ribbonApplicationMenu1.LargeImage = global::EMP.Properties.Resources.종이비행기32;
            this.ribbonApplicationMenu1.Name = "ribbonApplicationMenu1";
            this.ribbonApplicationMenu1.Visible = false;
            // 
            // ribbonConfigToolBar1
            // 
            this.ribbonConfigToolBar1.Name = "ribbonConfigToolBar1";
            // 
            // ribbonQat1
            // 
            this.ribbonQat1.Name = "ribbonQat1";
            this.ribbonQat1.Visible = false;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ribbonTab1.Groups.Add(this.ribbonGroup12);
            this.ribbonTab1.Groups.Add(this.ribbonGroup13);
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "작업로그";
            // 
            // ribbonGroup12
            // 
            this.ribbonGroup12.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ribbonGroup12.Items.Add(this.ribbonToolBar411);
            this.ribbonGroup12.Items.Add(this.ribbonToolBar31);
            this.ribbonGroup12.Items.Add(this.ribbonToolBar42);
            this.ribbonGroup12.Items.Add(this.ribbonSeparator61);
            this.ribbonGroup12.Items.Add(this.OrderCSSearchBT);
            this.ribbonGroup12.Name = "ribbonGroup12";
            this.ribbonGroup12.Text = "검색";
            // 
            // ribbonToolBar411
            // 
            this.ribbonToolBar411.Items.Add(this.OrderCSKeyword);
            this.ribbonToolBar411.Items.Add(this.OrderCSSearchType);
            this.ribbonToolBar411.Items.Add(this.OrderCSSearchFlag);
            this.ribbonToolBar411.MarginBottom = 0;
            this.ribbonToolBar411.MarginTop = 1;
            this.ribbonToolBar411.Name = "ribbonToolBar411";
            // 
            // OrderCSKeyword
            // 
            this.OrderCSKeyword.AutoCompleteMode = C1.Win.C1Ribbon.ComboBoxAutoCompleteMode.Suggest;
            this.OrderCSKeyword.Label = "검색";
            this.OrderCSKeyword.MaxLength = 4000;
            this.OrderCSKeyword.Name = "OrderCSKeyword";
            this.OrderCSKeyword.TextAreaWidth = 168;
            // 
            // OrderCSSearchType
            // 
            this.OrderCSSearchType.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderCSSearchType.Items.Add(this.ribbonButton4213);
            this.OrderCSSearchType.Items.Add(this.ribbonButton24);
            this.OrderCSSearchType.Items.Add(this.ribbonButton62);
            this.OrderCSSearchType.Items.Add(this.ribbonButton66);
            this.OrderCSSearchType.Name = "OrderCSSearchType";
            this.OrderCSSearchType.TextAreaWidth = 50;
            // 
            // ribbonButton4213
            // 
            this.ribbonButton4213.Name = "ribbonButton4213";
            this.ribbonButton4213.Tag = "part";
            this.ribbonButton4213.Text = "부분일치 검색";
            // 
            // ribbonButton24
            // 
            this.ribbonButton24.Name = "ribbonButton24";
            this.ribbonButton24.Tag = "perfact";
            this.ribbonButton24.Text = "완전일치 검색";
            // 
            // ribbonButton62
            // 
            this.ribbonButton62.Name = "ribbonButton62";
            this.ribbonButton62.Tag = "and";
            this.ribbonButton62.Text = "AND 검색";
            // 
            // ribbonButton66
            // 
            this.ribbonButton66.Name = "ribbonButton66";
            this.ribbonButton66.Tag = "or";
            this.ribbonButton66.Text = "OR 검색";
            // 
            // OrderCSSearchFlag
            // 
            this.OrderCSSearchFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton411);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton8);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton1);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton2);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton3);
            this.OrderCSSearchFlag.Name = "OrderCSSearchFlag";
            this.OrderCSSearchFlag.TextAreaWidth = 50;
            // 
            // ribbonButton411
            // 
            this.ribbonButton411.Name = "ribbonButton411";
            this.ribbonButton411.Tag = "all";
            this.ribbonButton411.Text = "모두";
            // 
            // ribbonButton8
            // 
            this.ribbonButton8.Name = "ribbonButton8";
            this.ribbonButton8.Tag = "wid";
            this.ribbonButton8.Text = "작업자";
            // 
            // ribbonToolBar31
            // 
            this.ribbonToolBar31.Items.Add(this.OrderCSSdate);
            this.ribbonToolBar31.Items.Add(this.OrderCSEdate);
            this.ribbonToolBar31.Items.Add(this.OrderCSDateFlag);
            this.ribbonToolBar31.MarginBottom = 0;
            this.ribbonToolBar31.MarginTop = 1;
            this.ribbonToolBar31.Name = "ribbonToolBar31";
            // 
            // OrderCSSdate
            // 
            this.OrderCSSdate.Label = "날짜";
            this.OrderCSSdate.Name = "OrderCSSdate";
            this.OrderCSSdate.TextAreaWidth = 75;
            // 
            // OrderCSEdate
            // 
            this.OrderCSEdate.Name = "OrderCSEdate";
            this.OrderCSEdate.TextAreaWidth = 75;
            // 
            // OrderCSDateFlag
            // 
            this.OrderCSDateFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderCSDateFlag.Items.Add(this.ribbonButton46);
            this.OrderCSDateFlag.Items.Add(this.ribbonButton4);
            this.OrderCSDateFlag.Items.Add(this.ribbonButton5);
            this.OrderCSDateFlag.Name = "OrderCSDateFlag";
            this.OrderCSDateFlag.TextAreaWidth = 86;
            // 
            // ribbonButton46
            // 
            this.ribbonButton46.Name = "ribbonButton46";
            this.ribbonButton46.Tag = "wdate";
            this.ribbonButton46.Text = "작업등록일";
            // 
            // ribbonToolBar42
            // 
            this.ribbonToolBar42.Items.Add(this.OrderCSSearchInitBT);
            this.ribbonToolBar42.Items.Add(this.ribbonSeparator181);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton11);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton1511);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton141);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton161);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton1521);
            this.ribbonToolBar42.MarginBottom = 0;
            this.ribbonToolBar42.MarginTop = 1;
            this.ribbonToolBar42.Name = "ribbonToolBar42";
            // 
            // OrderCSSearchInitBT
            // 
            this.OrderCSSearchInitBT.Name = "OrderCSSearchInitBT";
            this.OrderCSSearchInitBT.Text = "검색초기화";
            this.OrderCSSearchInitBT.Click += new System.EventHandler(this.OrderCSSearchInitBT_Click);
            // 
            // ribbonSeparator181
            // 
            this.ribbonSeparator181.Name = "ribbonSeparator181";
            // 
            // ribbonToggleButton11
            // 
            this.ribbonToggleButton11.CanDepress = false;
            this.ribbonToggleButton11.Name = "ribbonToggleButton11";
            this.ribbonToggleButton11.Tag = "0";
            this.ribbonToggleButton11.Text = "오늘";
            this.ribbonToggleButton11.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton11.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton1511
            // 
            this.ribbonToggleButton1511.CanDepress = false;
            this.ribbonToggleButton1511.Name = "ribbonToggleButton1511";
            this.ribbonToggleButton1511.Pressed = true;
            this.ribbonToggleButton1511.Tag = "-3";
            this.ribbonToggleButton1511.Text = "3일";
            this.ribbonToggleButton1511.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton1511.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton141
            // 
            this.ribbonToggleButton141.CanDepress = false;
            this.ribbonToggleButton141.Name = "ribbonToggleButton141";
            this.ribbonToggleButton141.Tag = "-7";
            this.ribbonToggleButton141.Text = "1주";
            this.ribbonToggleButton141.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton141.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton161
            // 
            this.ribbonToggleButton161.CanDepress = false;
            this.ribbonToggleButton161.Name = "ribbonToggleButton161";
            this.ribbonToggleButton161.Tag = "-14";
            this.ribbonToggleButton161.Text = "2주";
            this.ribbonToggleButton161.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton161.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton1521
            // 
            this.ribbonToggleButton1521.CanDepress = false;
            this.ribbonToggleButton1521.Name = "ribbonToggleButton1521";
            this.ribbonToggleButton1521.Tag = "-30";
            this.ribbonToggleButton1521.Text = "1개월";
            this.ribbonToggleButton1521.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton1521.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonSeparator61
            // 
            this.ribbonSeparator61.HiddenMode = true;
            this.ribbonSeparator61.Name = "ribbonSeparator61";
            // 
            // OrderCSSearchBT
            // 
            this.OrderCSSearchBT.LargeImage = global::EMP.Properties.Resources.검색시작;
            this.OrderCSSearchBT.Name = "OrderCSSearchBT";
            this.OrderCSSearchBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("OrderCSSearchBT.SmallImage")));
            this.OrderCSSearchBT.Text = "검색시작";
            this.OrderCSSearchBT.Click += new System.EventHandler(this.OrderCSSearchBT_Click);
            // 
            // ribbonGroup13
            // 
            this.ribbonGroup13.Items.Add(this.w전체보기);
            this.ribbonGroup13.Items.Add(this.ribbonSeparator2);
            this.ribbonGroup13.Items.Add(this.w대기);
            this.ribbonGroup13.Items.Add(this.w취소);
            this.ribbonGroup13.Items.Add(this.ribbonSeparator3);
            this.ribbonGroup13.Items.Add(this.w진행중);
            this.ribbonGroup13.Items.Add(this.ribbonSeparator4);
            this.ribbonGroup13.Items.Add(this.w오류);
            this.ribbonGroup13.Items.Add(this.w실패);
            this.ribbonGroup13.Items.Add(this.ribbonSeparator5);
            this.ribbonGroup13.Items.Add(this.w완료);
            this.ribbonGroup13.Name = "ribbonGroup13";
            this.ribbonGroup13.Text = "상태";
            // 
            // w전체보기
            // 
            this.w전체보기.CanDepress = false;
            this.w전체보기.LargeImage = global::EMP.Properties.Resources.전체보기_top;
            this.w전체보기.Name = "w전체보기";
            this.w전체보기.Pressed = true;
            this.w전체보기.SmallImage = global::EMP.Properties.Resources.전체보기_top;
            this.w전체보기.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.w전체보기.ToggleGroupName = "WorkState";
            this.w전체보기.Click += new System.EventHandler(this.stateBt_Click);
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.Name = "ribbonSeparator2";
            // 
            // w대기
            // 
            this.w대기.CanDepress = false;
            this.w대기.LargeImage = global::EMP.Properties.Resources.대기_top;
            this.w대기.Name = "w대기";
            this.w대기.SmallImage = global::EMP.Properties.Resources.대기_top;
            this.w대기.Tag = "대기";
            this.w대기.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.w대기.ToggleGroupName = "WorkState";
            this.w대기.Click += new System.EventHandler(this.stateBt_Click);
            // 
            // w취소
            // 
            this.w취소.CanDepress = false;
            this.w취소.LargeImage = global::EMP.Properties.Resources.작업취소_top;
            this.w취소.Name = "w취소";
            this.w취소.SmallImage = global::EMP.Properties.Resources.작업취소_top;
            this.w취소.Tag = "취소";
            this.w취소.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.w취소.ToggleGroupName = "WorkState";
            this.w취소.Click += new System.EventHandler(this.stateBt_Click);
            // 
            // ribbonSeparator3
            // 
            this.ribbonSeparator3.Name = "ribbonSeparator3";
            // 
            // w진행중
            // 
            this.w진행중.CanDepress = false;
            this.w진행중.LargeImage = global::EMP.Properties.Resources.진행중_top;
            this.w진행중.Name = "w진행중";
            this.w진행중.SmallImage = global::EMP.Properties.Resources.진행중_top;
            this.w진행중.Tag = "진행중";
            this.w진행중.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.w진행중.ToggleGroupName = "WorkState";
            this.w진행중.Click += new System.EventHandler(this.stateBt_Click);
            // 
            // ribbonSeparator4
            // 
            this.ribbonSeparator4.Name = "ribbonSeparator4";
            // 
            // w오류
            // 
            this.w오류.CanDepress = false;
            this.w오류.LargeImage = global::EMP.Properties.Resources.오류_top;
            this.w오류.Name = "w오류";
            this.w오류.SmallImage = global::EMP.Properties.Resources.오류_top;
            this.w오류.Tag = "오류";
            this.w오류.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.w오류.ToggleGroupName = "WorkState";
            this.w오류.Click += new System.EventHandler(this.stateBt_Click);
            // 
            // w실패
            // 
            this.w실패.CanDepress = false;
            this.w실패.LargeImage = global::EMP.Properties.Resources.실패_top;
            this.w실패.Name = "w실패";
            this.w실패.SmallImage = global::EMP.Properties.Resources.실패_top;
            this.w실패.Tag = "실패";
            this.w실패.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.w실패.ToggleGroupName = "WorkState";
            this.w실패.Click += new System.EventHandler(this.stateBt_Click);
            // 
            // ribbonSeparator5
            // 
            this.ribbonSeparator5.Name = "ribbonSeparator5";
            // 
            // w완료
            // 
            this.w완료.CanDepress = false;
            this.w완료.LargeImage = global::EMP.Properties.Resources.완료_top;
            this.w완료.Name = "w완료";
            this.w완료.SmallImage = global::EMP.Properties.Resources.완료_top;
            this.w완료.Tag = "완료";
            this.w완료.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.w완료.ToggleGroupName = "WorkState";
            this.w완료.Click += new System.EventHandler(this.stateBt_Click);
            // 
            // all
            // 
            this.all.Name = "all";
            // 
            // OrderCSMemo
            // 
            this.OrderCSMemo.Name = "OrderCSMemo";
            // 
            // OrderCSAutoLog
            // 
            this.OrderCSAutoLog.Name = "OrderCSAutoLog";
            // 
            // tabWorkCS1
            // 
            this.tabWorkCS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.tabWorkCS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWorkCS1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabWorkCS1.ForeColor = System.Drawing.Color.Black;
            this.tabWorkCS1.Location = new System.Drawing.Point(0, 152);
            this.tabWorkCS1.Name = "tabWorkCS1";
            this.tabWorkCS1.Size = new System.Drawing.Size(1248, 591);
            this.tabWorkCS1.TabIndex = 1;
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Tag = "work_name";
            this.ribbonButton1.Text = "작업명";
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.Tag = "ip";
            this.ribbonButton2.Text = "실행IP";
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.Name = "ribbonButton3";
            this.ribbonButton3.Tag = "etc1";
            this.ribbonButton3.Text = "작업 메세지";
            // 
            // ribbonButton4
            // 
            this.ribbonButton4.Name = "ribbonButton4";
            this.ribbonButton4.Tag = "start_date";
            this.ribbonButton4.Text = "작업시작일";
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.Name = "ribbonButton5";
            this.ribbonButton5.Tag = "end_date";
            this.ribbonButton5.Text = "작업종료일";
            // 
            // TabWorkCSWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1248, 743);
            this.Controls.Add(this.tabWorkCS1);
            this.Controls.Add(this.c1Ribbon1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TabWorkCSWindow";
            this.Tag = "TabWorkCSWindow";
            this.Text = "작업로그 통합 관리";
            this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
            this.Load += new System.EventHandler(this.TabWorkCSWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
        private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonApplicationMenu1;
        private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
        private C1.Win.C1Ribbon.RibbonQat ribbonQat1;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab1;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup12;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar411;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton4213;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton24;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton62;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton66;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar31;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton46;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar42;
        private C1.Win.C1Ribbon.RibbonButton OrderCSSearchInitBT;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator181;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton11;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton1511;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton141;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton161;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton1521;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator61;
        private C1.Win.C1Ribbon.RibbonButton OrderCSSearchBT;
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSKeyword;
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSSearchType;
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSSearchFlag;
        public C1.Win.C1Ribbon.RibbonDatePicker OrderCSSdate;
        public C1.Win.C1Ribbon.RibbonDatePicker OrderCSEdate;
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSDateFlag;
        private C1.Win.C1Ribbon.RibbonButton all;
        private C1.Win.C1Ribbon.RibbonButton OrderCSMemo;
        private C1.Win.C1Ribbon.RibbonButton OrderCSAutoLog;
        public C1.Win.C1Ribbon.RibbonButton ribbonButton411;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton8;
        private TabWorkCS tabWorkCS1;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup13;
        private C1.Win.C1Ribbon.RibbonToggleButton w전체보기;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
        private C1.Win.C1Ribbon.RibbonToggleButton w대기;
        private C1.Win.C1Ribbon.RibbonToggleButton w취소;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator3;
        private C1.Win.C1Ribbon.RibbonToggleButton w진행중;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator4;
        private C1.Win.C1Ribbon.RibbonToggleButton w오류;
        private C1.Win.C1Ribbon.RibbonToggleButton w실패;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator5;
        private C1.Win.C1Ribbon.RibbonToggleButton w완료;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton2;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton3;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton4;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton5;
    }
}
