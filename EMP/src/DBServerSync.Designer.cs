using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace EMP
{
	partial class DBServerSync {
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing) {
			if (m != null)
				m.Dispose();

			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBServerSync));
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader2 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
            this.ProgressAll = new C1.Win.C1InputPanel.InputProgressBar();
            this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
            this.ProgressNow = new C1.Win.C1InputPanel.InputProgressBar();
            this.ProgressLabel = new C1.Win.C1InputPanel.InputLabel();
            this.inputButton4 = new C1.Win.C1InputPanel.InputButton();
            this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
            this.inputButton3 = new C1.Win.C1InputPanel.InputButton();
            this.bg1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel1.ChildSpacing = new System.Drawing.Size(4, 10);
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel1.Items.Add(this.inputGroupHeader2);
            this.c1InputPanel1.Items.Add(this.inputLabel2);
            this.c1InputPanel1.Items.Add(this.ProgressAll);
            this.c1InputPanel1.Items.Add(this.inputLabel3);
            this.c1InputPanel1.Items.Add(this.ProgressNow);
            this.c1InputPanel1.Items.Add(this.ProgressLabel);
            this.c1InputPanel1.Items.Add(this.inputButton4);
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Size = new System.Drawing.Size(525, 152);
            this.c1InputPanel1.TabIndex = 0;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Blue;
            // 
            // inputGroupHeader2
            // 
            this.inputGroupHeader2.Name = "inputGroupHeader2";
            this.inputGroupHeader2.Text = "최신 DB정보를 업데이트 하고 있습니다...";
            // 
            // inputLabel2
            // 
            this.inputLabel2.Name = "inputLabel2";
            this.inputLabel2.Text = "전체";
            // 
            // ProgressAll
            // 
            this.ProgressAll.Name = "ProgressAll";
            this.ProgressAll.Width = 478;
            // 
            // inputLabel3
            // 
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Text = "현재";
            // 
            // ProgressNow
            // 
            this.ProgressNow.Name = "ProgressNow";
            this.ProgressNow.Width = 478;
            // 
            // ProgressLabel
            // 
            this.ProgressLabel.Break = C1.Win.C1InputPanel.BreakType.Clear;
            this.ProgressLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.ProgressLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.LeftTop;
            this.ProgressLabel.Name = "ProgressLabel";
            this.ProgressLabel.Text = "대기중...";
            this.ProgressLabel.Width = 498;
            // 
            // inputButton4
            // 
            this.inputButton4.Image = global::EMP.Properties.Resources.작업취소;
            this.inputButton4.Name = "inputButton4";
            this.inputButton4.Text = "중지";
            this.inputButton4.Click += new System.EventHandler(this.inputButton4_Click);
            // 
            // inputButton2
            // 
            this.inputButton2.Image = ((System.Drawing.Image)(resources.GetObject("inputButton2.Image")));
            this.inputButton2.Name = "inputButton2";
            this.inputButton2.Text = "다운로드 시작";
            // 
            // inputButton3
            // 
            this.inputButton3.Image = ((System.Drawing.Image)(resources.GetObject("inputButton3.Image")));
            this.inputButton3.Name = "inputButton3";
            this.inputButton3.Text = "다운로드 시작";
            // 
            // bg1
            // 
            this.bg1.WorkerReportsProgress = true;
            this.bg1.WorkerSupportsCancellation = true;
            this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
            this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
            this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
            // 
            // DBServerSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 152);
            this.Controls.Add(this.c1InputPanel1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DBServerSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "최신 DB 업데이트";
            this.Shown += new System.EventHandler(this.DBServerSync_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabProdCateRefresh_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
		private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader2;
        private C1.Win.C1InputPanel.InputProgressBar ProgressNow;
		private C1.Win.C1InputPanel.InputLabel ProgressLabel;
		private C1.Win.C1InputPanel.InputButton inputButton4;
		private C1.Win.C1InputPanel.InputButton inputButton2;
		private C1.Win.C1InputPanel.InputButton inputButton3;
		private System.ComponentModel.BackgroundWorker bg1;
		private C1.Win.C1InputPanel.InputLabel inputLabel2;
		private C1.Win.C1InputPanel.InputProgressBar ProgressAll;
		private C1.Win.C1InputPanel.InputLabel inputLabel3;
    }
}
