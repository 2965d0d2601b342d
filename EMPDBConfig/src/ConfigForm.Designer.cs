namespace EMPDBConfig
{
    partial class ConfigForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.열기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.끝내기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.WSMode0 = new System.Windows.Forms.RadioButton();
            this.WSLocalLabel = new System.Windows.Forms.Label();
            this.WSMode1 = new System.Windows.Forms.RadioButton();
            this.WSSelectedIP = new System.Windows.Forms.TextBox();
            this.WSSelectedPort = new System.Windows.Forms.NumericUpDown();
            this.WSMode2 = new System.Windows.Forms.RadioButton();
            this.WSAddress = new System.Windows.Forms.TextBox();
            this.WSPort = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.MaxWSRunningCount = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DBMode0 = new System.Windows.Forms.RadioButton();
            this.DBHostLabel = new System.Windows.Forms.Label();
            this.DBMode1 = new System.Windows.Forms.RadioButton();
            this.DBPinCode = new System.Windows.Forms.TextBox();
            this.SaveBT = new System.Windows.Forms.Button();
            this.CloseBT = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WSSelectedPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WSPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxWSRunningCount)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "서버 관리자";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.열기ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.열기ToolStripMenuItem,
            this.끝내기ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.열기ToolStripMenuItem.Text = "서버 관리자 열기";
            this.열기ToolStripMenuItem.Click += new System.EventHandler(this.열기ToolStripMenuItem_Click);
            this.끝내기ToolStripMenuItem.Text = "끝내기";
            this.끝내기ToolStripMenuItem.Click += new System.EventHandler(this.끝내기ToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.WSMode0);
            this.groupBox1.Controls.Add(this.WSLocalLabel);
            this.groupBox1.Controls.Add(this.WSMode1);
            this.groupBox1.Controls.Add(this.WSSelectedIP);
            this.groupBox1.Controls.Add(this.WSSelectedPort);
            this.groupBox1.Controls.Add(this.WSMode2);
            this.groupBox1.Controls.Add(this.WSAddress);
            this.groupBox1.Controls.Add(this.WSPort);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.MaxWSRunningCount);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 140);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "작업서버 연결";
            this.WSMode0.Location = new System.Drawing.Point(15, 22);
            this.WSMode0.Size = new System.Drawing.Size(130, 20);
            this.WSMode0.Name = "WSMode0";
            this.WSMode0.Text = "내PC사용";
            this.WSMode0.CheckedChanged += new System.EventHandler(this.SetEnabled);
            this.WSLocalLabel.Location = new System.Drawing.Point(150, 25);
            this.WSLocalLabel.Size = new System.Drawing.Size(200, 16);
            this.WSLocalLabel.Name = "WSLocalLabel";
            this.WSMode1.Location = new System.Drawing.Point(15, 50);
            this.WSMode1.Size = new System.Drawing.Size(130, 20);
            this.WSMode1.Name = "WSMode1";
            this.WSMode1.Text = "선택한 서버";
            this.WSMode1.CheckedChanged += new System.EventHandler(this.SetEnabled);
            this.WSSelectedIP.Location = new System.Drawing.Point(150, 50);
            this.WSSelectedIP.Size = new System.Drawing.Size(170, 21);
            this.WSSelectedIP.Name = "WSSelectedIP";
            this.WSSelectedPort.Location = new System.Drawing.Point(330, 50);
            this.WSSelectedPort.Size = new System.Drawing.Size(90, 21);
            this.WSSelectedPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.WSSelectedPort.Name = "WSSelectedPort";
            this.WSMode2.Location = new System.Drawing.Point(15, 78);
            this.WSMode2.Size = new System.Drawing.Size(130, 20);
            this.WSMode2.Name = "WSMode2";
            this.WSMode2.Text = "타PC 주소 입력";
            this.WSMode2.CheckedChanged += new System.EventHandler(this.SetEnabled);
            this.WSAddress.Location = new System.Drawing.Point(150, 78);
            this.WSAddress.Size = new System.Drawing.Size(170, 21);
            this.WSAddress.Name = "WSAddress";
            this.WSPort.Location = new System.Drawing.Point(330, 78);
            this.WSPort.Size = new System.Drawing.Size(90, 21);
            this.WSPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.WSPort.Name = "WSPort";
            this.label1.Location = new System.Drawing.Point(15, 110);
            this.label1.Size = new System.Drawing.Size(130, 16);
            this.label1.Name = "label1";
            this.label1.Text = "동시 작업 수";
            this.MaxWSRunningCount.Location = new System.Drawing.Point(150, 106);
            this.MaxWSRunningCount.Size = new System.Drawing.Size(60, 21);
            this.MaxWSRunningCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.MaxWSRunningCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.MaxWSRunningCount.Name = "MaxWSRunningCount";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DBMode0);
            this.groupBox2.Controls.Add(this.DBHostLabel);
            this.groupBox2.Controls.Add(this.DBMode1);
            this.groupBox2.Controls.Add(this.DBPinCode);
            this.groupBox2.Location = new System.Drawing.Point(12, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(440, 84);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DB서버 연결";
            this.DBMode0.Location = new System.Drawing.Point(15, 22);
            this.DBMode0.Size = new System.Drawing.Size(130, 20);
            this.DBMode0.Name = "DBMode0";
            this.DBMode0.Text = "서버 주소로 연결";
            this.DBMode0.CheckedChanged += new System.EventHandler(this.SetEnabled);
            this.DBHostLabel.Location = new System.Drawing.Point(150, 25);
            this.DBHostLabel.Size = new System.Drawing.Size(270, 16);
            this.DBHostLabel.Name = "DBHostLabel";
            this.DBMode1.Location = new System.Drawing.Point(15, 50);
            this.DBMode1.Size = new System.Drawing.Size(130, 20);
            this.DBMode1.Name = "DBMode1";
            this.DBMode1.Text = "PIN번호로 연결";
            this.DBMode1.CheckedChanged += new System.EventHandler(this.SetEnabled);
            this.DBPinCode.Location = new System.Drawing.Point(150, 50);
            this.DBPinCode.Size = new System.Drawing.Size(170, 21);
            this.DBPinCode.Name = "DBPinCode";
            // 
            // SaveBT
            // 
            this.SaveBT.Location = new System.Drawing.Point(296, 252);
            this.SaveBT.Name = "SaveBT";
            this.SaveBT.Size = new System.Drawing.Size(75, 25);
            this.SaveBT.TabIndex = 2;
            this.SaveBT.Text = "저장";
            this.SaveBT.UseVisualStyleBackColor = true;
            this.SaveBT.Click += new System.EventHandler(this.SaveBT_Click);
            // 
            // CloseBT
            // 
            this.CloseBT.Location = new System.Drawing.Point(377, 252);
            this.CloseBT.Name = "CloseBT";
            this.CloseBT.Size = new System.Drawing.Size(75, 25);
            this.CloseBT.TabIndex = 3;
            this.CloseBT.Text = "창닫기";
            this.CloseBT.UseVisualStyleBackColor = true;
            this.CloseBT.Click += new System.EventHandler(this.CloseBT_Click);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 289);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.SaveBT);
            this.Controls.Add(this.CloseBT);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "서버 관리자";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigForm_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WSSelectedPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WSPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxWSRunningCount)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 열기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 끝내기ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton WSMode0;
        private System.Windows.Forms.Label WSLocalLabel;
        public System.Windows.Forms.RadioButton WSMode1;
        public System.Windows.Forms.TextBox WSSelectedIP;
        public System.Windows.Forms.NumericUpDown WSSelectedPort;
        public System.Windows.Forms.RadioButton WSMode2;
        public System.Windows.Forms.TextBox WSAddress;
        public System.Windows.Forms.NumericUpDown WSPort;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown MaxWSRunningCount;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton DBMode0;
        private System.Windows.Forms.Label DBHostLabel;
        public System.Windows.Forms.RadioButton DBMode1;
        public System.Windows.Forms.TextBox DBPinCode;
        private System.Windows.Forms.Button SaveBT;
        private System.Windows.Forms.Button CloseBT;
    }
}
