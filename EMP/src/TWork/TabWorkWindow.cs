/*
 * Window that fills itself with a TabWorkDoing grid and refreshes its working times from a
 * one-second timer that starts enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.TWork
{
    /// <summary>
    /// 작업진행 창 (AppData.ShowDoingWorkWin 으로 띄운다): 내가 올린 작업의 진행을 작은 그리드(TabWorkDoing)로 보여준다.
    /// 작업서버 알림(ChattingProcessForWorkDoing)이 tabWorkWin1.WorkGrid 의 줄을 고친다.
    /// </summary>
    public class TabWorkWindow : Form
    {
        public TabWorkDoing tabWorkWin1;
        private Timer timer1;
        private System.ComponentModel.IContainer components;

        public TabWorkWindow()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // 진행중인 작업의 작업시간을 1초마다 다시 읽는다
            tabWorkWin1.UpdateWorkingTime();
        }

        private void TabWorkWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops first so no tick reaches the grid during teardown. Program.wf is
            // cleared only if it still refers to this window, so a newer window stays registered.
            timer1.Stop();
            if (Program.wf == this)
            {
                Program.wf = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabWorkWin1 = new TabWorkDoing();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.tabWorkWin1.Dock = DockStyle.Fill;
            this.tabWorkWin1.Name = "tabWorkWin1";
            this.timer1.Interval = 1000;
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(660, 360);
            this.Controls.Add(this.tabWorkWin1);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabWorkWindow";
            this.Text = "작업진행";
            this.FormClosed += new FormClosedEventHandler(this.TabWorkWindow_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
