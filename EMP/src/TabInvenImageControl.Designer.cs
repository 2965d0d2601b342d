namespace EMP
{
    partial class TabInvenImageControl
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
            catch
            {
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabInvenImageControl));
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.이미지변경ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.이미지삭제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.내PC뷰어로보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.beatPictureBox1 = new EMP.Ext.BeatPictureBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beatPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Button1
            // 
            this.c1Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button1.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.c1Button1.Location = new System.Drawing.Point(200, 227);
            this.c1Button1.Margin = new System.Windows.Forms.Padding(0);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(19, 19);
            this.c1Button1.TabIndex = 13;
            this.c1Button1.UseVisualStyleBackColor = false;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // c1Button2
            // 
            this.c1Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button2.Image = global::EMP.Properties.Resources.삭제;
            this.c1Button2.Location = new System.Drawing.Point(220, 227);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(19, 19);
            this.c1Button2.TabIndex = 14;
            this.c1Button2.UseVisualStyleBackColor = false;
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.이미지변경ToolStripMenuItem,
            this.이미지삭제ToolStripMenuItem,
            this.toolStripSeparator2,
            this.내PC뷰어로보기ToolStripMenuItem,
            this.toolStripSeparator1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(170, 82);
            // 
            // 이미지변경ToolStripMenuItem
            // 
            this.이미지변경ToolStripMenuItem.Name = "이미지변경ToolStripMenuItem";
            this.이미지변경ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.이미지변경ToolStripMenuItem.Text = "이미지변경..";
            this.이미지변경ToolStripMenuItem.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // 이미지삭제ToolStripMenuItem
            // 
            this.이미지삭제ToolStripMenuItem.Name = "이미지삭제ToolStripMenuItem";
            this.이미지삭제ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.이미지삭제ToolStripMenuItem.Text = "이미지삭제";
            this.이미지삭제ToolStripMenuItem.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // 내PC뷰어로보기ToolStripMenuItem
            // 
            this.내PC뷰어로보기ToolStripMenuItem.Name = "내PC뷰어로보기ToolStripMenuItem";
            this.내PC뷰어로보기ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.내PC뷰어로보기ToolStripMenuItem.Text = "내 PC뷰어로 보기";
            this.내PC뷰어로보기ToolStripMenuItem.Click += new System.EventHandler(this.내PC뷰어로보기ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("돋움", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 10);
            this.label1.TabIndex = 15;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "이미지파일(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
            this.openFileDialog1.Title = "이미지 파일을 선택하십시오.";
            // 
            // beatPictureBox1
            // 
            this.beatPictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("beatPictureBox1.BackgroundImage")));
            this.beatPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.beatPictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.beatPictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beatPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.beatPictureBox1.Name = "beatPictureBox1";
            this.beatPictureBox1.Size = new System.Drawing.Size(241, 248);
            this.beatPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.beatPictureBox1.TabIndex = 16;
            this.beatPictureBox1.TabStop = false;
            this.beatPictureBox1.ImageChanged += new System.EventHandler(this.beatPictureBox1_ImageChanged);
            // 
            // TabInvenImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.c1Button1);
            this.Controls.Add(this.c1Button2);
            this.Controls.Add(this.beatPictureBox1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabInvenImageControl";
            this.Size = new System.Drawing.Size(241, 248);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beatPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 내PC뷰어로보기ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 이미지변경ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 이미지삭제ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private EMP.Ext.BeatPictureBox beatPictureBox1;
        private C1.Win.C1Input.C1Button c1Button2;
        private C1.Win.C1Input.C1Button c1Button1;
    }
}
