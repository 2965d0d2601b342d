/*
 * Wraps a TabOrderTelCSGrid that fills the control and forwards the order key, the window-mode
 * flag and loading or clearing to it. LoadDataAsync runs its work through InvokeAsync. A key of 0
 * or less resets the grid's PK to 0 and empties it, while a positive key makes the grid load that
 * order's call records.
 */
using System;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 주문의 전화 CS (통화이력/통화메모, order_telcmt). 주문 탭 하단과 전화CS 창에서 쓰며,
    /// 목록과 메모 입력은 TabOrderTelCSGrid 가 한다.
    /// </summary>
    public class TabOrderTelCS : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TabOrderTelCSGrid tabOrderTelCSGrid1;

        public long PK
        {
            // Reads 0 and ignores writes while the inner grid has not been created.
            get { return tabOrderTelCSGrid1 == null ? 0 : tabOrderTelCSGrid1.PK; }
            set { if (tabOrderTelCSGrid1 != null) tabOrderTelCSGrid1.PK = value; }
        }

        public bool isOrderCSWindowMode
        {
            get { return tabOrderTelCSGrid1.isOrderCSWindowMode; }
            set { tabOrderTelCSGrid1.isOrderCSWindowMode = value; }
        }

        public TabOrderTelCS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// UI 스레드에서 주문 pk 의 통화 기록을 읽는다 (다른 스레드에서 불러도 된다)
        /// </summary>
        public void LoadDataAsync(long pk)
        {
            // A non-positive key means no order, so PK is reset and the grid cleared instead of
            // loaded. Any exception inside the callback is swallowed, so the caller never sees an
            // error.
            this.InvokeAsync(c =>
            {
                try
                {
                    if (pk <= 0)
                    {
                        tabOrderTelCSGrid1.PK = 0;
                        tabOrderTelCSGrid1.ClearGrid();
                        return;
                    }
                    tabOrderTelCSGrid1.LoadData(pk);
                }
                catch { }
            });
        }

        public void ClearGrid()
        {
            tabOrderTelCSGrid1.ClearGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabOrderTelCSGrid1 = new TabOrderTelCSGrid();
            this.SuspendLayout();
            this.tabOrderTelCSGrid1.Dock = DockStyle.Fill;
            this.tabOrderTelCSGrid1.Name = "tabOrderTelCSGrid1";
            this.Controls.Add(this.tabOrderTelCSGrid1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabOrderTelCS";
            this.Size = new System.Drawing.Size(476, 161);
            this.ResumeLayout(false);
        }
    }
}
