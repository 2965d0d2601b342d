namespace EMP
{
  partial class TabOrderLog
  {
    /// <summary> 
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Component Designer generated code
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.csMsgView = new BeatRichTextBox();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.csMsgView);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(505, 434);
      this.panel1.TabIndex = 17;
      // 
      // csMsgView
      // 
      this.csMsgView.BackColor = System.Drawing.Color.White;
      this.csMsgView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.csMsgView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.csMsgView.HideSelection = false;
      this.csMsgView.Location = new System.Drawing.Point(0, 0);
      this.csMsgView.Name = "csMsgView";
      this.csMsgView.ReadOnly = true;
      this.csMsgView.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
      this.csMsgView.Size = new System.Drawing.Size(505, 434);
      this.csMsgView.TabIndex = 0;
      this.csMsgView.TabStop = false;
      this.csMsgView.Text = "";
      // 
      // TabOrderLog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("돋움", 9F);
      this.Name = "TabOrderLog";
      this.Size = new System.Drawing.Size(505, 434);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private BeatRichTextBox csMsgView;
  }
}
