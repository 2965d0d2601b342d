/*
 * Provides two small windows: a memo list for one product and a host for a single TabCSGrid. The
 * memo window reads USER entries for the code passed to SetProdCode. It adds memos through
 * ProdProcess.AddProdLog, deletes the selected ones the current user wrote, and reloads the list
 * after each change.
 */
using CommonLib;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP.VelnoVel.Detail
{
    /// <summary>
    /// 상품 메모(사용자 코멘트) 목록: 보기, 더하기, 지우기
    /// </summary>
    public class TabProdMemoList : Form
    {
        BeatMysql _m;
        /// <summary>
        /// Creates the connection on first use and reuses it; Dispose releases it only if it was
        /// created.
        /// </summary>
        BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }
        string code;
        DataGridView list;
        TextBox memo;

        public TabProdMemoList()
        {
            Text = "상품 메모";
            ClientSize = new Size(560, 420);
            list = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            memo = new TextBox { Dock = DockStyle.Bottom, Height = 60, Multiline = true };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // A button with DialogResult Cancel closes the form when it is shown modally.
            var close = new Button { Text = "닫기", DialogResult = DialogResult.Cancel };
            var add = new Button { Text = "메모 등록" };
            var del = new Button { Text = "선택 삭제" };
            add.Click += (s, e) =>
            {
                // A blank or whitespace-only memo is ignored; the text is stored trimmed.
                if (string.IsNullOrEmpty(memo.Text.Trim())) return;
                ProdProcess.AddProdLog(m, code, memo.Text.Trim(), true);
                memo.Text = "";
                LoadList();
            };
            del.Click += (s, e) =>
            {
                // Deletes only rows whose wid equals the current UserID; other users' rows are
                // skipped silently.
                foreach (DataGridViewRow r in list.SelectedRows)
                    if (Convert.ToString(r.Cells["wid"].Value) == AppData.User.UserID)
                        ProdProcess.DeleteProdLog(m, Convert.ToString(r.Cells["number"].Value));
                LoadList();
            };
            bottom.Controls.AddRange(new Control[] { close, add, del });
            Controls.Add(list);
            Controls.Add(memo);
            // The last added docked control docks first, so the button bar sits at the very
            // bottom, the memo box sits above it, and the list fills the rest.
            Controls.Add(bottom);
        }

        public void SetProdCode(string code)
        {
            this.code = code;
            Text = string.Format("상품 메모 - {0}", code);
            // LoadList reads code, so this must be called before the list can show anything.
            LoadList();
        }

        void LoadList()
        {
            using (DataSet ds = ProdProcess.GetProdLog(m, code, "USER"))
            {
                var t = ds.Tables[AppData.TB_ShopCS];
                // When a msg column exists, the grid gets just these four columns in this order;
                // otherwise it gets a full copy. Either way the table outlives the DataSet
                // disposed by using.
                list.DataSource = t.Columns.Contains("msg") ? t.DefaultView.ToTable(false, "number", "wdate", "wid", "msg") : t.Copy();
                // Hides number but keeps it, because the delete handler reads it.
                if (list.Columns.Contains("number")) list.Columns["number"].Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 상품문의 조회 창 (문의 목록 그리드 하나)
    /// </summary>
    public class TabCSSimpleWindow : Form
    {
        /// <summary>
        /// Public so that the caller can set up the grid after construction.
        /// </summary>
        public TabCSGrid tabCSGrid1;

        public TabCSSimpleWindow()
        {
            ClientSize = new Size(1000, 560);
            StartPosition = FormStartPosition.CenterScreen;
            tabCSGrid1 = new TabCSGrid { Dock = DockStyle.Fill, Name = "tabCSGrid1" };
            Controls.Add(tabCSGrid1);
        }
    }
}
