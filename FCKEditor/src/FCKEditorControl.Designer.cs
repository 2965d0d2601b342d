namespace FCKEditor
{
    partial class FCKEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                    if (this.contentSlave != null)
                        this.contentSlave = null;
                    if (this.CurSiteIdData != null)
                        this.CurSiteIdData.Dispose();
                    if (this._curSiteIdData != null)
                        this._curSiteIdData.Dispose();

                }
                base.Dispose(disposing);
            }
            catch (System.Exception)
            {
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCKEditorControl));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.contentTypeBt1 = new C1.Win.C1InputPanel.InputRadioButton();
            this.contentTypeBt2 = new C1.Win.C1InputPanel.InputRadioButton();
            this.getDataKor = new C1.Win.C1InputPanel.InputButton();
            this.imageButton = new C1.Win.C1InputPanel.InputButton();
            this.IHTEXBT = new C1.Win.C1InputPanel.InputButton();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputHtmlLabel1 = new C1.Win.C1InputPanel.InputHtmlLabel();
            this.tabContent = new C1.Win.C1Command.C1DockingTab();
            this.tab_content1 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_content2 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_content3 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_eng_content = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_china_content = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_japan_content = new C1.Win.C1Command.C1DockingTabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContent)).BeginInit();
            this.tabContent.SuspendLayout();
            this.tab_content1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 25);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(23, 18);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(748, 366);
            this.webBrowser1.TabIndex = 3;
            this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel1.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.contentTypeBt1,
            this.contentTypeBt2,
            this.getDataKor,
            this.imageButton,
            this.IHTEXBT,
            this.inputButton1});
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Size = new System.Drawing.Size(748, 25);
            this.c1InputPanel1.TabIndex = 4;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.System;
            // 
            // contentTypeBt1
            // 
            this.contentTypeBt1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.contentTypeBt1.Name = "contentTypeBt1";
            this.contentTypeBt1.Text = "에디터 사용";
            this.contentTypeBt1.Width = 96;
            this.contentTypeBt1.SelectedIndexChanged += new System.EventHandler(this.contentTypeBt1_CheckedChanged);
            // 
            // contentTypeBt2
            // 
            this.contentTypeBt2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.contentTypeBt2.Checked = true;
            this.contentTypeBt2.Name = "contentTypeBt2";
            this.contentTypeBt2.Text = "에디터 사용안함";
            this.contentTypeBt2.Width = 120;
            this.contentTypeBt2.SelectedIndexChanged += new System.EventHandler(this.contentTypeBt1_CheckedChanged);
            // 
            // getDataKor
            // 
            this.getDataKor.Break = C1.Win.C1InputPanel.BreakType.None;
            this.getDataKor.Name = "getDataKor";
            this.getDataKor.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.getDataKor.Text = "기본상세설명 가져오기";
            this.getDataKor.Width = 160;
            this.getDataKor.Click += new System.EventHandler(this.getDataKor_Click);
            // 
            // imageButton
            // 
            this.imageButton.Break = C1.Win.C1InputPanel.BreakType.None;
            this.imageButton.Enabled = false;
            this.imageButton.Height = 21;
            this.imageButton.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            this.imageButton.Image = global::FCKEditor.Properties.Resources.이미지업로드;
            this.imageButton.Name = "imageButton";
            this.imageButton.Text = "이미지 업로드";
            this.imageButton.Width = 110;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            // 
            // IHTEXBT
            // 
            this.IHTEXBT.Break = C1.Win.C1InputPanel.BreakType.None;
            this.IHTEXBT.Enabled = false;
            this.IHTEXBT.Height = 21;
            this.IHTEXBT.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            this.IHTEXBT.Image = global::FCKEditor.Properties.Resources.이미지업로드;
            this.IHTEXBT.Name = "IHTEXBT";
            this.IHTEXBT.Text = "이미지 호스팅";
            this.IHTEXBT.Visibility = C1.Win.C1InputPanel.Visibility.Gone;
            this.IHTEXBT.Width = 110;
            this.IHTEXBT.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // inputButton1
            // 
            this.inputButton1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton1.Height = 21;
            this.inputButton1.Image = global::FCKEditor.Properties.Resources.이미지업로드;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "이미지 용량확인";
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click_1);
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel2.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputHtmlLabel1});
            this.c1InputPanel2.Location = new System.Drawing.Point(2, 2);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Padding = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.c1InputPanel2.Size = new System.Drawing.Size(956, 65);
            this.c1InputPanel2.TabIndex = 5;
            this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.System;
            // 
            // inputHtmlLabel1
            // 
            this.inputHtmlLabel1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputHtmlLabel1.Name = "inputHtmlLabel1";
            this.inputHtmlLabel1.Text = resources.GetString("inputHtmlLabel1.Text");
            // 
            // tabContent
            // 
            this.tabContent.AcceptsCtrlTab = false;
            this.tabContent.Animate = false;
            this.tabContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabContent.Controls.Add(this.tab_content1);
            this.tabContent.Controls.Add(this.tab_content2);
            this.tabContent.Controls.Add(this.tab_content3);
            this.tabContent.Controls.Add(this.tab_eng_content);
            this.tabContent.Controls.Add(this.tab_china_content);
            this.tabContent.Controls.Add(this.tab_japan_content);
            this.tabContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContent.HotTrack = true;
            this.tabContent.KeepClosedPages = false;
            this.tabContent.Location = new System.Drawing.Point(0, 0);
            this.tabContent.Name = "tabContent";
            this.tabContent.SelectedIndex = 5;
            this.tabContent.SelectedTabBold = true;
            this.tabContent.Size = new System.Drawing.Size(750, 432);
            this.tabContent.TabAreaSpacing = 1;
            this.tabContent.TabIndex = 6;
            this.tabContent.TabLook = C1.Win.C1Command.ButtonLookFlags.TextAndImage;
            this.tabContent.TabsSpacing = 5;
            this.tabContent.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2003;
            this.tabContent.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.tabContent.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.tabContent.SelectedIndexChanging += new C1.Win.C1Command.SelectedIndexChangingEventHandler(this.tabContent_SelectedIndexChanging);
            this.tabContent.SelectedIndexChanged += new System.EventHandler(this.tabContent_SelectedIndexChanged);
            // 
            // tab_content1
            // 
            this.tab_content1.Controls.Add(this.webBrowser1);
            this.tab_content1.Controls.Add(this.c1InputPanel1);
            this.tab_content1.Location = new System.Drawing.Point(1, 40);
            this.tab_content1.Name = "tab_content1";
            this.tab_content1.Size = new System.Drawing.Size(748, 391);
            this.tab_content1.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_content1.TabIndex = 0;
            this.tab_content1.Tag = "content";
            this.tab_content1.Text = "상세설명(필수)";
            // 
            // tab_content2
            // 
            this.tab_content2.Location = new System.Drawing.Point(1, 40);
            this.tab_content2.Name = "tab_content2";
            this.tab_content2.Size = new System.Drawing.Size(748, 391);
            this.tab_content2.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_content2.TabIndex = 1;
            this.tab_content2.Tag = "content2";
            this.tab_content2.Text = "추가상세설명";
            // 
            // tab_content3
            // 
            this.tab_content3.Location = new System.Drawing.Point(1, 40);
            this.tab_content3.Name = "tab_content3";
            this.tab_content3.Size = new System.Drawing.Size(748, 391);
            this.tab_content3.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_content3.TabIndex = 2;
            this.tab_content3.Tag = "content3";
            this.tab_content3.Text = "광고/홍보";
            // 
            // tab_eng_content
            // 
            this.tab_eng_content.Location = new System.Drawing.Point(1, 40);
            this.tab_eng_content.Name = "tab_eng_content";
            this.tab_eng_content.Size = new System.Drawing.Size(748, 391);
            this.tab_eng_content.TabIndex = 3;
            this.tab_eng_content.Tag = "eng_content";
            this.tab_eng_content.Text = "영어상세설명";
            // 
            // tab_china_content
            // 
            this.tab_china_content.Location = new System.Drawing.Point(1, 40);
            this.tab_china_content.Name = "tab_china_content";
            this.tab_china_content.Size = new System.Drawing.Size(748, 391);
            this.tab_china_content.TabIndex = 4;
            this.tab_china_content.Tag = "china_content";
            this.tab_china_content.Text = "중국어상세설명";
            // 
            // tab_japan_content
            // 
            this.tab_japan_content.Location = new System.Drawing.Point(1, 40);
            this.tab_japan_content.Name = "tab_japan_content";
            this.tab_japan_content.Size = new System.Drawing.Size(748, 391);
            this.tab_japan_content.TabIndex = 5;
            this.tab_japan_content.Tag = "japan_content";
            this.tab_japan_content.Text = "일본어상세설명";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 67);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabContent);
            this.splitContainer1.Size = new System.Drawing.Size(956, 432);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.contentPanel);
            this.panel1.Controls.Add(this.c1Button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(204, 432);
            this.panel1.TabIndex = 0;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 23);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(202, 407);
            this.contentPanel.TabIndex = 1;
            // 
            // c1Button1
            // 
            this.c1Button1.BackgroundImage = global::FCKEditor.Properties.Resources.bg_카테고리배경;
            this.c1Button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button1.FlatAppearance.BorderSize = 0;
            this.c1Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button1.Location = new System.Drawing.Point(0, 0);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(202, 23);
            this.c1Button1.TabIndex = 0;
            this.c1Button1.Text = "쇼핑몰별 상세설명";
            this.c1Button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button1.UseVisualStyleBackColor = true;
            // 
            // FCKEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(241)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.c1InputPanel2);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FCKEditorControl";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(960, 501);
            this.Load += new System.EventHandler(this.FCKEditorControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContent)).EndInit();
            this.tabContent.ResumeLayout(false);
            this.tab_content1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser1;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputButton imageButton;
        private C1.Win.C1InputPanel.InputRadioButton contentTypeBt1;
        private C1.Win.C1InputPanel.InputRadioButton contentTypeBt2;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        private C1.Win.C1InputPanel.InputHtmlLabel inputHtmlLabel1;
        private C1.Win.C1Command.C1DockingTabPage tab_content2;
        private C1.Win.C1Command.C1DockingTabPage tab_content3;
        public C1.Win.C1Command.C1DockingTab tabContent;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1Button c1Button1;
        private System.Windows.Forms.Panel contentPanel;
        private C1.Win.C1InputPanel.InputButton IHTEXBT;
        private C1.Win.C1Command.C1DockingTabPage tab_eng_content;
        public C1.Win.C1Command.C1DockingTabPage tab_content1;
        private C1.Win.C1Command.C1DockingTabPage tab_china_content;
        private C1.Win.C1Command.C1DockingTabPage tab_japan_content;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private C1.Win.C1InputPanel.InputButton getDataKor;
    }
}
