// Stand-in for the maker's EMPFTPClient.dll (not in the tree): the controls of FTPClientForm.
namespace EMPFTPClient
{
    partial class FTPClientForm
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
            this.accPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.accLabel = new System.Windows.Forms.Label();
            this.accCombo = new System.Windows.Forms.ComboBox();
            this.connectBT = new System.Windows.Forms.Button();
            this.configBT = new System.Windows.Forms.Button();
            this.pathPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.upBT = new System.Windows.Forms.Button();
            this.pathBox = new System.Windows.Forms.TextBox();
            this.refreshBT = new System.Windows.Forms.Button();
            this.fileList = new System.Windows.Forms.ListView();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.sizeColumn = new System.Windows.Forms.ColumnHeader();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.uploadBT = new System.Windows.Forms.Button();
            this.mkdirBT = new System.Windows.Forms.Button();
            this.deleteBT = new System.Windows.Forms.Button();
            this.insertBT = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.accPanel.SuspendLayout();
            this.pathPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // accPanel
            // 
            this.accPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.accLabel, this.accCombo, this.connectBT, this.configBT });
            this.accPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.accPanel.Height = 32;
            this.accLabel.Text = "계정";
            this.accLabel.AutoSize = true;
            this.accLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.accCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accCombo.Width = 260;
            this.connectBT.Text = "연결";
            this.connectBT.Click += new System.EventHandler(this.connectBT_Click);
            this.configBT.Text = "계정관리";
            this.configBT.Click += new System.EventHandler(this.configBT_Click);
            // 
            // pathPanel
            // 
            this.pathPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.upBT, this.pathBox, this.refreshBT });
            this.pathPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pathPanel.Height = 32;
            this.upBT.Text = "상위";
            this.upBT.Click += new System.EventHandler(this.upBT_Click);
            this.pathBox.ReadOnly = true;
            this.pathBox.Width = 400;
            this.refreshBT.Text = "새로고침";
            this.refreshBT.Click += new System.EventHandler(this.refreshBT_Click);
            // 
            // fileList
            // 
            this.fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.nameColumn, this.sizeColumn, this.dateColumn });
            this.fileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileList.FullRowSelect = true;
            this.fileList.View = System.Windows.Forms.View.Details;
            this.fileList.DoubleClick += new System.EventHandler(this.fileList_DoubleClick);
            this.nameColumn.Text = "이름";
            this.nameColumn.Width = 320;
            this.sizeColumn.Text = "크기";
            this.sizeColumn.Width = 90;
            this.dateColumn.Text = "날짜";
            this.dateColumn.Width = 120;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.uploadBT, this.mkdirBT, this.deleteBT, this.insertBT });
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Height = 34;
            this.uploadBT.Text = "올리기";
            this.uploadBT.Click += new System.EventHandler(this.uploadBT_Click);
            this.mkdirBT.Text = "새폴더";
            this.mkdirBT.Click += new System.EventHandler(this.mkdirBT_Click);
            this.deleteBT.Text = "삭제";
            this.deleteBT.Click += new System.EventHandler(this.deleteBT_Click);
            this.insertBT.Text = "편집기에 넣기";
            this.insertBT.Width = 110;
            this.insertBT.Click += new System.EventHandler(this.insertBT_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusLabel.Height = 20;
            // 
            // FTPClientForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 460);
            this.Controls.Add(this.fileList);
            this.Controls.Add(this.pathPanel);
            this.Controls.Add(this.accPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.statusLabel);
            this.Name = "FTPClientForm";
            this.Text = "외부이미지호스팅 FTP 관리자";
            this.accPanel.ResumeLayout(false);
            this.accPanel.PerformLayout();
            this.pathPanel.ResumeLayout(false);
            this.pathPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel accPanel;
        private System.Windows.Forms.Label accLabel;
        private System.Windows.Forms.ComboBox accCombo;
        private System.Windows.Forms.Button connectBT;
        private System.Windows.Forms.Button configBT;
        private System.Windows.Forms.FlowLayoutPanel pathPanel;
        private System.Windows.Forms.Button upBT;
        private System.Windows.Forms.TextBox pathBox;
        private System.Windows.Forms.Button refreshBT;
        private System.Windows.Forms.ListView fileList;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader sizeColumn;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button uploadBT;
        private System.Windows.Forms.Button mkdirBT;
        private System.Windows.Forms.Button deleteBT;
        private System.Windows.Forms.Button insertBT;
        private System.Windows.Forms.Label statusLabel;
    }
}
