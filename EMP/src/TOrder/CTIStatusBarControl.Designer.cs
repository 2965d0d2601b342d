namespace EMP.TOrder
{
    partial class CTIStatusBarControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTIStatusBarControl));
            this.CTIStatusBar = new C1.Win.C1Ribbon.C1StatusBar();
            this.Cti_NowStatus = new C1.Win.C1Ribbon.RibbonLabel();
            this.ribbonSeparator52 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Cti_ConnectTime = new C1.Win.C1Ribbon.RibbonLabel();
            this.Status_Consult = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator20 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Status_Etc = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator32 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Cti_Change = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator34 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Cti_Hold = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator22 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Cti_Mute = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator35 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Status_Educate = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator28 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Status_Meal = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator29 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Status_Rest = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator30 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Status_After = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator47 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Cti_MakeCall = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.Cti_OffCall = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator48 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.cti_config = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.cti_ScmButton = new C1.Win.C1Ribbon.RibbonButton();
            this.Icons27 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CTIStatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // CTIStatusBar
            // 
            this.CTIStatusBar.LeftPaneItems.Add(this.Cti_NowStatus);
            this.CTIStatusBar.LeftPaneItems.Add(this.ribbonSeparator52);
            this.CTIStatusBar.LeftPaneItems.Add(this.Cti_ConnectTime);
            this.CTIStatusBar.Location = new System.Drawing.Point(0, 0);
            this.CTIStatusBar.Name = "CTIStatusBar";
            this.CTIStatusBar.RightPaneItems.Add(this.Status_Consult);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator20);
            this.CTIStatusBar.RightPaneItems.Add(this.Status_Etc);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator32);
            this.CTIStatusBar.RightPaneItems.Add(this.Cti_Change);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator34);
            this.CTIStatusBar.RightPaneItems.Add(this.Cti_Hold);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator22);
            this.CTIStatusBar.RightPaneItems.Add(this.Cti_Mute);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator35);
            this.CTIStatusBar.RightPaneItems.Add(this.Status_Educate);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator28);
            this.CTIStatusBar.RightPaneItems.Add(this.Status_Meal);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator29);
            this.CTIStatusBar.RightPaneItems.Add(this.Status_Rest);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator30);
            this.CTIStatusBar.RightPaneItems.Add(this.Status_After);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator47);
            this.CTIStatusBar.RightPaneItems.Add(this.Cti_MakeCall);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator1);
            this.CTIStatusBar.RightPaneItems.Add(this.Cti_OffCall);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator48);
            this.CTIStatusBar.RightPaneItems.Add(this.cti_config);
            this.CTIStatusBar.RightPaneItems.Add(this.ribbonSeparator2);
            this.CTIStatusBar.RightPaneItems.Add(this.cti_ScmButton);
            this.CTIStatusBar.Selectable = true;
            this.CTIStatusBar.ShowDropDownsOnTop = false;
            this.CTIStatusBar.Size = new System.Drawing.Size(1280, 23);
            this.CTIStatusBar.SmallImageList = this.Icons27;
            this.CTIStatusBar.ToolTipSettings.ForeColor = System.Drawing.Color.Blue;
            this.CTIStatusBar.VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2010Black;
            // 
            // Cti_NowStatus
            // 
            this.Cti_NowStatus.Name = "Cti_NowStatus";
            this.Cti_NowStatus.Text = "현재상태 : 휴식";
            // 
            // ribbonSeparator52
            // 
            this.ribbonSeparator52.Name = "ribbonSeparator52";
            // 
            // Cti_ConnectTime
            // 
            this.Cti_ConnectTime.Name = "Cti_ConnectTime";
            this.Cti_ConnectTime.Text = "통화시간 : 00:00:01초";
            this.Cti_ConnectTime.Visible = false;
            // 
            // Status_Consult
            // 
            this.Status_Consult.Enabled = false;
            this.Status_Consult.Name = "Status_Consult";
            this.Status_Consult.SmallImage = ((System.Drawing.Image)(resources.GetObject("Status_Consult.SmallImage")));
            this.Status_Consult.Text = "유선 상담 가능";
            this.Status_Consult.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator20
            // 
            this.ribbonSeparator20.Name = "ribbonSeparator20";
            // 
            // Status_Etc
            // 
            this.Status_Etc.Enabled = false;
            this.Status_Etc.Name = "Status_Etc";
            this.Status_Etc.SmallImage = ((System.Drawing.Image)(resources.GetObject("Status_Etc.SmallImage")));
            this.Status_Etc.Text = "기타업무";
            this.Status_Etc.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator32
            // 
            this.ribbonSeparator32.Name = "ribbonSeparator32";
            // 
            // Cti_Change
            // 
            this.Cti_Change.Enabled = false;
            this.Cti_Change.Name = "Cti_Change";
            this.Cti_Change.SmallImage = ((System.Drawing.Image)(resources.GetObject("Cti_Change.SmallImage")));
            this.Cti_Change.Text = "호전환";
            this.Cti_Change.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator34
            // 
            this.ribbonSeparator34.Name = "ribbonSeparator34";
            // 
            // Cti_Hold
            // 
            this.Cti_Hold.Enabled = false;
            this.Cti_Hold.Name = "Cti_Hold";
            this.Cti_Hold.SmallImage = global::EMP.Properties.Resources.일정보류1;
            this.Cti_Hold.Text = "보류";
            this.Cti_Hold.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator22
            // 
            this.ribbonSeparator22.Name = "ribbonSeparator22";
            // 
            // Cti_Mute
            // 
            this.Cti_Mute.Enabled = false;
            this.Cti_Mute.LargeImage = global::EMP.Properties.Resources.음소거;
            this.Cti_Mute.Name = "Cti_Mute";
            this.Cti_Mute.Text = "음소거";
            this.Cti_Mute.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator35
            // 
            this.ribbonSeparator35.Name = "ribbonSeparator35";
            // 
            // Status_Educate
            // 
            this.Status_Educate.Enabled = false;
            this.Status_Educate.Name = "Status_Educate";
            this.Status_Educate.SmallImage = global::EMP.Properties.Resources.교육1;
            this.Status_Educate.Text = "교육";
            this.Status_Educate.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator28
            // 
            this.ribbonSeparator28.Name = "ribbonSeparator28";
            // 
            // Status_Meal
            // 
            this.Status_Meal.Enabled = false;
            this.Status_Meal.Name = "Status_Meal";
            this.Status_Meal.SmallImage = ((System.Drawing.Image)(resources.GetObject("Status_Meal.SmallImage")));
            this.Status_Meal.Text = "식사";
            this.Status_Meal.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator29
            // 
            this.ribbonSeparator29.Name = "ribbonSeparator29";
            // 
            // Status_Rest
            // 
            this.Status_Rest.Enabled = false;
            this.Status_Rest.Name = "Status_Rest";
            this.Status_Rest.SmallImage = ((System.Drawing.Image)(resources.GetObject("Status_Rest.SmallImage")));
            this.Status_Rest.Text = "휴식";
            this.Status_Rest.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator30
            // 
            this.ribbonSeparator30.Name = "ribbonSeparator30";
            // 
            // Status_After
            // 
            this.Status_After.Enabled = false;
            this.Status_After.Name = "Status_After";
            this.Status_After.SmallImage = ((System.Drawing.Image)(resources.GetObject("Status_After.SmallImage")));
            this.Status_After.Text = "후처리";
            this.Status_After.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator47
            // 
            this.ribbonSeparator47.Name = "ribbonSeparator47";
            // 
            // Cti_MakeCall
            // 
            this.Cti_MakeCall.Enabled = false;
            this.Cti_MakeCall.Name = "Cti_MakeCall";
            this.Cti_MakeCall.SmallImage = global::EMP.Properties.Resources.전화연결;
            this.Cti_MakeCall.Text = "전화연결";
            this.Cti_MakeCall.Click += new System.EventHandler(this.Cti_MakeCall_Click);
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.Name = "ribbonSeparator1";
            // 
            // Cti_OffCall
            // 
            this.Cti_OffCall.Enabled = false;
            this.Cti_OffCall.Name = "Cti_OffCall";
            this.Cti_OffCall.SmallImage = ((System.Drawing.Image)(resources.GetObject("Cti_OffCall.SmallImage")));
            this.Cti_OffCall.Text = "끊기";
            this.Cti_OffCall.Click += new System.EventHandler(this.CTI_Status_Click);
            // 
            // ribbonSeparator48
            // 
            this.ribbonSeparator48.Name = "ribbonSeparator48";
            // 
            // cti_config
            // 
            this.cti_config.Enabled = false;
            this.cti_config.LargeImage = global::EMP.Properties.Resources.CTI환경설정;
            this.cti_config.Name = "cti_config";
            this.cti_config.Text = "CTI 설정";
            this.cti_config.Click += new System.EventHandler(this.cti_config_Click);
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.Name = "ribbonSeparator2";
            // 
            // cti_ScmButton
            // 
            this.cti_ScmButton.Name = "cti_ScmButton";
            this.cti_ScmButton.Text = "CTI 어드민";
            this.cti_ScmButton.Click += new System.EventHandler(this.cti_ScmButton_Click);
            // 
            // Icons27
            // 
            this.Icons27.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Icons27.ImageStream")));
            this.Icons27.Images.AddRange(global::EMP.Properties.Resources.BlankImages(2));
            this.Icons27.TransparentColor = System.Drawing.Color.Transparent;
            this.Icons27.Images.SetKeyName(0, "use1");
            this.Icons27.Images.SetKeyName(1, "use0");
            // 
            // CTIStatusBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.CTIStatusBar);
            this.Name = "CTIStatusBarControl";
            this.Size = new System.Drawing.Size(1280, 23);
            ((System.ComponentModel.ISupportInitialize)(this.CTIStatusBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public C1.Win.C1Ribbon.C1StatusBar CTIStatusBar;
        private C1.Win.C1Ribbon.RibbonLabel Cti_NowStatus;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator52;
        private C1.Win.C1Ribbon.RibbonLabel Cti_ConnectTime;
        private C1.Win.C1Ribbon.RibbonButton Status_Consult;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator20;
        private C1.Win.C1Ribbon.RibbonButton Status_Educate;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator28;
        private C1.Win.C1Ribbon.RibbonButton Status_Meal;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator29;
        private C1.Win.C1Ribbon.RibbonButton Status_Rest;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator30;
        private C1.Win.C1Ribbon.RibbonButton Status_After;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator32;
        private C1.Win.C1Ribbon.RibbonButton Status_Etc;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator34;
        private C1.Win.C1Ribbon.RibbonButton Cti_Change;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator22;
        private C1.Win.C1Ribbon.RibbonButton Cti_Hold;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator35;
        private C1.Win.C1Ribbon.RibbonButton Cti_Mute;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator47;
        private C1.Win.C1Ribbon.RibbonButton Cti_OffCall;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator48;
        private C1.Win.C1Ribbon.RibbonButton Cti_MakeCall;
        public System.Windows.Forms.ImageList Icons27;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
        private C1.Win.C1Ribbon.RibbonButton cti_config;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
        private C1.Win.C1Ribbon.RibbonButton cti_ScmButton;
    }
}
