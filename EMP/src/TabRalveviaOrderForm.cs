/*
 * Lists the orders of one state and date range in a checkable grid, writes the checked ones to a
 * CSV file, then logs them and, if asked, moves each one to 주문확인. FileColumns drives both the
 * SELECT list in GetQuery and the header and field order in BuildFile, so adding a pair there adds
 * a column to both. LoadOrders runs when the form is first shown, after 조회, and after each
 * successful send. It replaces the table each time, so the selection column is always added to a
 * fresh table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonData;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// zalsara 주문전송 창 (주문관리 리본 "zalsara" 그룹, amp_ralvevia01 사용자). Lists the orders of a
    /// period in the chosen state, writes the checked ones to an order file (CSV, UTF-8) for the
    /// partner and, optionally, moves them to 주문확인 with a log line "zalsara 주문전송".
    /// </summary>
    public class TabRalveviaOrderForm : Form
    {
        /// <summary>Columns of the order file, in order (order_master column, header).</summary>
        public static readonly string[][] FileColumns = new[]
        {
            new[] { "number", "주문번호(DB)" }, new[] { "site_code", "쇼핑몰" }, new[] { "ocode", "주문번호" },
            new[] { "pcode", "상품코드" }, new[] { "pname", "상품명" }, new[] { "popt", "옵션" }, new[] { "count", "수량" },
            new[] { "price", "판매가" }, new[] { "oname", "주문자" }, new[] { "gname", "수취인" }, new[] { "gtel", "전화" },
            new[] { "ghtel", "휴대폰" }, new[] { "gzip", "우편번호" }, new[] { "gaddress", "주소" }, new[] { "msg", "배송메시지" }
        };

        private DateTimePicker sdate;
        private DateTimePicker edate;
        private ComboBox stateCombo;
        private Button searchBT;
        private DataGridView grid;
        private CheckBox ckChangeState;
        private Label countLabel;
        private Button sendBT;
        private Button closeBT;
        /// <summary>
        /// Table bound to the grid. It is null until the first load succeeds, and Selected and
        /// UpdateCount treat null as no rows.
        /// </summary>
        private DataTable orders;

        public TabRalveviaOrderForm()
        {
            InitializeComponent();
            this.Shown += (s, e) => LoadOrders();
        }

        /// <summary>SQL of the orders in the state between the two dates (odate).</summary>
        public static string GetQuery(string state, DateTime from, DateTime to)
        {
            // Only the shape of the SQL is built here; the state and both bounds are supplied
            // afterwards by the caller as the @state, @from and @to parameters.
            return string.Format("SELECT {0} FROM {1} WHERE state=@state AND odate >= @from AND odate <= @to ORDER BY number",
                string.Join(",", FileColumns.Select(c => c[0])), AppData.TB_Order);
        }

        /// <summary>The order file text: header line and one CSV line per row.</summary>
        public static string BuildFile(IEnumerable<DataRow> rows)
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(",", FileColumns.Select(c => Csv(c[1]))));
            foreach (var r in rows)
            {
                // A row that lacks one of the columns gets an empty field, so every line has the
                // same field count as the header.
                sb.AppendLine(string.Join(",", FileColumns.Select(c => Csv(r.Table.Columns.Contains(c[0]) ? Convert.ToString(r[c[0]]) : ""))));
            }
            return sb.ToString();
        }

        private static string Csv(string v)
        {
            v = v ?? "";
            // A field containing a comma, quote or line break is quoted, with inner quotes
            // doubled; for example a"b,c becomes "a""b,c". Other values pass unchanged.
            if (v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0) return "\"" + v.Replace("\"", "\"\"") + "\"";
            return v;
        }

        private void LoadOrders()
        {
            try
            {
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    // The picker values become whole days, from 00:00:00 of the start day through
                    // 23:59:59 of the end day, and are compared against odate.
                    var ds = DBQuery.GetDataSet(m, GetQuery(Convert.ToString(stateCombo.SelectedItem), sdate.Value, edate.Value), "data",
                        "@state", Convert.ToString(stateCombo.SelectedItem) ?? "", "@from", sdate.Value.ToString("yyyy-MM-dd") + " 00:00:00", "@to", edate.Value.ToString("yyyy-MM-dd") + " 23:59:59");
                    // A missing result table is replaced by an empty one, so the grid clears
                    // instead of keeping the old rows.
                    orders = ds != null && ds.Tables.Contains("data") ? ds.Tables["data"] : new DataTable("data");
                }
                // The selection column goes first and starts checked for every row; it is the only
                // column left editable in the grid.
                var col = orders.Columns.Add("선택", typeof(bool));
                col.SetOrdinal(0);
                foreach (DataRow r in orders.Rows) r["선택"] = true;
                grid.DataSource = orders;
                foreach (DataGridViewColumn c in grid.Columns) c.ReadOnly = c.Name != "선택";
                UpdateCount();
            }
            catch (Exception ex)
            {
                countLabel.Text = ex.Message;
            }
        }

        private DataRow[] Selected()
        {
            // A row counts as chosen only when its 선택 cell holds true; DBNull or false leave it
            // out.
            return orders == null ? new DataRow[0] : orders.AsEnumerable().Where(r => r["선택"] is bool && (bool)r["선택"]).ToArray();
        }

        private void UpdateCount()
        {
            countLabel.Text = string.Format("조회 {0:N0}건 / 선택 {1:N0}건", orders == null ? 0 : orders.Rows.Count, Selected().Length);
        }

        private void sendBT_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still being edited, so Selected sees its value.
            grid.EndEdit();
            var sel = Selected();
            if (sel.Length == 0)
            {
                MessageBox.Show("전송할 주문을 선택하십시오.", "주문 선택");
                return;
            }
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV 파일 (*.csv)|*.csv";
                dlg.FileName = string.Format("zalsara_order_{0:yyyyMMdd_HHmmss}.csv", DateTime.Now);
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // The file is written before any database call, so if a later call throws, the
                    // error box appears while the file already exists; UTF8Encoding(true) puts a
                    // byte order mark at the start.
                    File.WriteAllText(dlg.FileName, BuildFile(sel), new UTF8Encoding(true));
                    using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    {
                        // Order keys come from the number column, which is the first entry of
                        // FileColumns and so is always selected.
                        var pks = sel.Select(r => Convert.ToInt64(r["number"])).ToArray();
                        if (ckChangeState.Checked)
                        {
                            foreach (var pk in pks)
                            {
                                OrderProcess.ChangeState(m, pk, OrderState.주문확인, "zalsara 주문전송");
                            }
                        }
                        // The log line with the saved file name is added for every sent order,
                        // whether or not the state-change box is checked.
                        OrderProcess.AddOrderLog(m, pks, string.Format("zalsara 주문전송 ({0})", Path.GetFileName(dlg.FileName)));
                    }
                    MessageBox.Show(string.Format("{0}건의 주문을 저장하였습니다.\n{1}", sel.Length, dlg.FileName), "주문전송");
                    LoadOrders();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// CurrentCellDirtyStateChanged commits each checkbox click at once, so CellValueChanged
        /// fires and the count label follows every tick. The start date defaults to seven days
        /// before today.
        /// </summary>
        private void InitializeComponent()
        {
            var l1 = new Label() { Text = "주문일", Left = 12, Top = 16, Width = 46 };
            this.sdate = new DateTimePicker() { Left = 60, Top = 12, Width = 110, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7) };
            var l2 = new Label() { Text = "~", Left = 174, Top = 16, Width = 14 };
            this.edate = new DateTimePicker() { Left = 190, Top = 12, Width = 110, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            var l3 = new Label() { Text = "상태", Left = 312, Top = 16, Width = 34 };
            this.stateCombo = new ComboBox() { Left = 348, Top = 12, Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            this.stateCombo.Items.AddRange(new object[] { "신규주문", "주문확인", "송장출력", "송장입력", "보류" });
            this.stateCombo.SelectedIndex = 0;
            this.searchBT = new Button() { Text = "조회", Left = 456, Top = 11, Width = 70 };
            this.searchBT.Click += (s, e) => LoadOrders();
            this.grid = new DataGridView() { Left = 12, Top = 44, Width = 760, Height = 360, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            this.grid.CellValueChanged += (s, e) => UpdateCount();
            this.ckChangeState = new CheckBox() { Text = "전송 후 주문확인 상태로 변경", Left = 12, Top = 414, Width = 260, Checked = true };
            this.countLabel = new Label() { Left = 280, Top = 418, Width = 300 };
            this.sendBT = new Button() { Text = "주문전송", Left = 610, Top = 412, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 694, Top = 412, Width = 78, DialogResult = DialogResult.Cancel };
            this.sendBT.Click += sendBT_Click;
            this.closeBT.Click += (s, e) => this.Close();
            this.ClientSize = new Size(785, 448);
            this.Controls.AddRange(new Control[] { l1, sdate, l2, edate, l3, stateCombo, searchBT, grid, ckChangeState, countLabel, sendBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "zalsara 주문전송";
        }
    }
}
