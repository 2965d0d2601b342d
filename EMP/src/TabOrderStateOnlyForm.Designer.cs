namespace EMP
{
    partial class TabOrderStateOnlyForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.bg1 = new System.ComponentModel.BackgroundWorker();
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.workCnt = new C1.Win.C1InputPanel.InputLabel();
            this.progressBar1 = new C1.Win.C1InputPanel.InputProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // bg1
            // 
            this.bg1.WorkerReportsProgress = true;
            this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
            this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
            this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BorderColor = System.Drawing.Color.Black;
            this.c1InputPanel1.BorderThickness = 1;
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel1.Items.Add(this.inputLabel1);
            this.c1InputPanel1.Items.Add(this.workCnt);
            this.c1InputPanel1.Items.Add(this.progressBar1);
            this.c1InputPanel1.Location = new System.Drawing.Point(1, 1);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Padding = new System.Windows.Forms.Padding(8);
            this.c1InputPanel1.Size = new System.Drawing.Size(607, 65);
            this.c1InputPanel1.TabIndex = 3;
            // 
            // inputLabel1
            // 
            this.inputLabel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "상태 변경 : ";
            // 
            // workCnt
            // 
            this.workCnt.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.workCnt.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.workCnt.Name = "workCnt";
            // 
            // progressBar1
            // 
            this.progressBar1.ElementHeight = 25;
            this.progressBar1.Height = 30;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            this.progressBar1.Width = 574;
            // 
            // TabOrderStateOnlyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(609, 67);
            this.Controls.Add(this.c1InputPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TabOrderStateOnlyForm";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "상품 삭제";
            this.Shown += new System.EventHandler(this.TabOrderStateOnlyForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.BackgroundWorker bg1;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputLabel workCnt;
        private C1.Win.C1InputPanel.InputProgressBar progressBar1;
    }
}
