/*
 * Shows the CS memos of one order and lets the user add one or mark the order's CS as complete.
 * LoadDataAsync queries OrderProcess.GetOrderCS on a worker thread, builds RTF text from the rows
 * and hands it to the UI thread, where results for an order that is no longer current are dropped.
 * Saving, by the button or by Enter, calls OrderProcess.AddOrderCS, reloads the memos and
 * refreshes the parent list. The checkbox writes the completion flag, except while a load is
 * setting it. One lazily opened connection serves the worker thread and the handlers, and it is
 * closed on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// 주문 CS 메모 (order_cmt 의 USER 행) 보기/쓰기. 주문 탭 하단, 주문 상세창, 주문CS 목록창에서 쓴다.
    /// 메모를 남기면 주문의 msg3 에 덧붙고 전체CS 완료가 풀린다 (OrderProcess.AddOrderCS).
    /// </summary>
    public class TabOrderCS : UserControl
    {
        /// <summary>
        /// Created on first use from the user's connection string; the getter returns null if
        /// construction throws.
        /// </summary>
        private BeatMysql _m;
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Order being shown. Values of 0 or less mean no order, and save and the checkbox then do
        /// nothing.
        /// </summary>
        public long PK { get; set; }
        /// <summary>
        /// 메모를 남긴 뒤 다시 읽을 목록 (주문 리스트 그리드 또는 주문CS 목록창)
        /// </summary>
        public Control parent { get; set; }
        /// <summary>
        /// 주문CS 목록창 안에서 쓰일 때 true
        /// </summary>
        public bool isOrderCSWindowMode = false;

        /// <summary>
        /// Memo row count from the last load. It is written on the worker thread before the UI
        /// update runs.
        /// </summary>
        public int TotalData = 0;
        public event EventHandler OnAfterRefresh = (a, b) => { };

        private System.ComponentModel.IContainer components = null;
        private BeatRichTextBox csMsgView;
        private TextBox csMsg;
        private Button saveBT;
        private CheckBox completeCK;
        private Panel bottomPanel;
        /// <summary>
        /// True only while a load sets completeCK.Checked, so completeCK_CheckedChanged does not
        /// write that value back to the database.
        /// </summary>
        private bool loading = false;

        public TabOrderCS()
        {
            InitializeComponent();
            // Stays disabled until a load with a valid order finishes.
            this.Enabled = false;
        }

        public void LoadDataAsync(long pk, string msg3_ok)
        {
            PK = pk;
            // With no order selected, a placeholder message is shown, the control is disabled and
            // no query is run.
            if (pk <= 0)
            {
                this.InvokeAsync(c =>
                {
                    csMsgView.SetViewBox(string.Format(@"\cf0\b {0}\par\pard", "주문을 선택하십시오."));
                    this.Enabled = false;
                });
                return;
            }

            Thread t = new Thread(() =>
            {
                try
                {
                    using (var ds = OrderProcess.GetOrderCS(m, pk))
                    {
                        // A null result is treated as an empty table, which leads to the "no memo"
                        // text.
                        var data = ds == null ? new DataTable() : ds.Tables[0];
                        var rs = new List<string>();
                        foreach (DataRow o in data.Rows)
                        {
                            // Each row becomes a bold colored header with date and writer, then
                            // the message indented on its own line. Writer and message pass
                            // through GetRTFByte before they are put into the RTF.
                            rs.Add(string.Format(@"\cf2\b {0} {1} 님의 말:\b0\par\r\n\pard\li284{2}\cf0\par\pard", o["wdate"], Convert.ToString(o["wid"]).GetRTFByte(), Convert.ToString(o["msg"]).GetRTFByte()));
                        }
                        var content = data.Rows.Count == 0 ? string.Format(@"\cf0\b {0}\par\pard", "등록된 CS 메모가 없습니다.") : string.Join("\r\n", rs.ToArray());
                        TotalData = data.Rows.Count;

                        this.InvokeAsync(c =>
                        {
                            // If another load changed PK in the meantime, this older result is
                            // thrown away so it cannot replace the newer one.
                            if (PK != pk) return;
                            loading = true;
                            csMsgView.SetViewBox(content);
                            try { csMsgView.SetScrollBottom(); } catch { }
                            completeCK.Checked = msg3_ok == "1";
                            // The completion box can only be used once at least one memo exists.
                            completeCK.Enabled = data.Rows.Count > 0;
                            loading = false;
                            this.Enabled = true;
                            OnAfterRefresh(this, EventArgs.Empty);
                        });
                    }
                }
                catch { }
            });
            // Thread apartment state comes from Program.DefState.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        public void SetFocusMsg()
        {
            try
            {
                csMsg.Focus();
                csMsg.SelectAll();
            }
            catch { }
        }

        private void saveBT_Click(object sender, EventArgs e)
        {
            // Text that is only whitespace is ignored, but the untrimmed text is what gets saved.
            if (PK <= 0 || string.IsNullOrEmpty(csMsg.Text.Trim())) return;
            if (!OrderProcess.AddOrderCS(m, PK, csMsg.Text))
            {
                MessageBox.Show("CS 메모를 저장하지 못했습니다.\n잠시 후 다시시도해 주십시오.");
                return;
            }
            csMsg.Text = "";
            // Reloads with "0" so the box shows not-complete after a new memo. The loading flag
            // stops that change from being written back.
            LoadDataAsync(PK, "0");
            RefreshParent();
        }

        private void completeCK_CheckedChanged(object sender, EventArgs e)
        {
            if (loading || PK <= 0) return;
            // The result of the write is not checked, and the parent list is refreshed either way.
            OrderProcess.OrderCSComplete(m, PK, completeCK.Checked ? "1" : "0");
            RefreshParent();
        }

        private void RefreshParent()
        {
            try
            {
                // Only these two parent types get refreshed; any other parent, or none, is left
                // alone.
                if (parent is TOrder.TabOrderGrid)
                {
                    ((TOrder.TabOrderGrid)parent).RefreshGrid("");
                }
                else if (parent is TOrder.TabOrderCSList)
                {
                    ((TOrder.TabOrderCSList)parent).RefreshGrid();
                }
            }
            catch { }
        }

        private void csMsg_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter 는 저장, Ctrl/Alt+Enter 는 줄바꿈
            if (e.KeyCode == Keys.Enter)
            {
                if (e.Control || e.Alt)
                {
                    // AppendText always adds the break at the end of the text, not at the caret.
                    csMsg.AppendText("\r\n");
                }
                else
                {
                    // Passes null EventArgs, which saveBT_Click never reads.
                    saveBT_Click(sender, null);
                }
                // SuppressKeyPress keeps the TextBox from inserting its own line break for this
                // Enter.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The connection is disposed whether or not disposing is true.
            if (_m != null) _m.Dispose();
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.csMsgView = new BeatRichTextBox();
            this.csMsg = new TextBox();
            this.saveBT = new Button();
            this.completeCK = new CheckBox();
            this.bottomPanel = new Panel();
            this.SuspendLayout();

            this.csMsgView.BackColor = Color.White;
            this.csMsgView.BorderStyle = BorderStyle.None;
            this.csMsgView.Dock = DockStyle.Fill;
            this.csMsgView.ReadOnly = true;
            this.csMsgView.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.csMsgView.Name = "csMsgView";

            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Height = 46;
            this.bottomPanel.Padding = new Padding(3);

            this.csMsg.BackColor = Color.Snow;
            this.csMsg.BorderStyle = BorderStyle.FixedSingle;
            this.csMsg.Dock = DockStyle.Fill;
            this.csMsg.Multiline = true;
            this.csMsg.ScrollBars = ScrollBars.Vertical;
            this.csMsg.Name = "csMsg";
            this.csMsg.KeyDown += new KeyEventHandler(this.csMsg_KeyDown);

            this.saveBT.Dock = DockStyle.Right;
            this.saveBT.Width = 60;
            this.saveBT.Text = "등록";
            this.saveBT.Name = "saveBT";
            this.saveBT.Click += new EventHandler(this.saveBT_Click);

            this.completeCK.Dock = DockStyle.Right;
            this.completeCK.Width = 72;
            this.completeCK.Text = "CS완료";
            this.completeCK.Name = "completeCK";
            this.completeCK.CheckedChanged += new EventHandler(this.completeCK_CheckedChanged);

            this.bottomPanel.Controls.Add(this.csMsg);
            this.bottomPanel.Controls.Add(this.completeCK);
            this.bottomPanel.Controls.Add(this.saveBT);

            this.Controls.Add(this.csMsgView);
            this.Controls.Add(this.bottomPanel);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabOrderCS";
            this.Size = new Size(476, 161);
            this.ResumeLayout(false);
        }
    }
}
