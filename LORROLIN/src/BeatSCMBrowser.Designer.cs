using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using csExWB;
using System.CodeDom.Compiler;



namespace LORROLIN
{
    public partial class BeatSCMBrowser
    {
        private IContainer components;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BeatWebBrowser
            // 
            this.Name = "BeatWebBrowser";
            this.Size = new System.Drawing.Size(587, 484);

            this.NewWindow2 += new NewWindow2EventHandler(BeatSCMBrowser_NewWindow2);
            this.WBEvaluteNewWindow += new EvaluateNewWindowEventHandler(BeatSCMBrowser_WBEvaluteNewWindow);
            this.NewWindow3 += new NewWindow3EventHandler(BeatSCMBrowser_NewWindow3);

            this.ResumeLayout(false);

        }
    }
}
