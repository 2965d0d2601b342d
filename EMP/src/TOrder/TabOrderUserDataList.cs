/*
 * Maintains one list chosen by type. For the brand type it shows rows of the order-brand table;
 * for any other type it shows user-data rows whose type column matches. LoadData binds the query
 * result to the grid, and DataBindingComplete then renames the columns through Title. Add and edit
 * open a dialog of text boxes built from a field list, or a separate form for 도서산간, and then
 * insert a row or update it by number. Delete removes the selected numbers. All of these share one
 * connection that is opened lazily and disposed with the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP.TOrder
{
    /// <summary>
    /// 주문 리스트 메뉴의 블랙/화이트 리스트, 도서산간 지역, 브랜드 단어 관리 창.
    /// 블랙/화이트/도서산간은 user_data 의 type 별 행, 브랜드는 order_brand 의 행을 보여주고 추가/수정/삭제한다.
    /// </summary>
    public class TabOrderUserDataList : Form
    {
        /// <summary>
        /// type is compared with this constant to switch the form into brand mode.
        /// </summary>
        public const string BrandType = "브랜드";

        private readonly string type;
        private BeatMysql _m;
        /// <summary>
        /// The connection is opened on first use and kept for the life of the form; Dispose closes
        /// it only if it was opened.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                return _m;
            }
        }

        private DataGridView grid;
        private Button addBT, editBT, delBT, closeBT;
        private Label infoLabel;

        public TabOrderUserDataList(string type)
        {
            this.type = type;
            InitializeComponent();
            LoadData();
        }

        private bool isBrand { get { return type == BrandType; } }

        public void LoadData()
        {
            try
            {
                string sql = isBrand
                    ? string.Format("select * from {0} order by brand asc, number asc", AppData.TB_OrderBrand)
                    : string.Format("select * from {0} where type=@type order by number desc", AppData.TB_UserData);
                // @type is passed for both queries; the brand query does not use it.
                var ds = DBQuery.GetDataSet(m, sql, "list", "@type", type);
                grid.DataSource = ds.Tables[0];
                infoLabel.Text = string.Format("총 {0:N0}건", ds.Tables[0].Rows.Count);
            }
            catch (Exception ex)
            {
                // On an error the label shows the message and the grid keeps its previous data
                // source.
                infoLabel.Text = ex.Message;
            }
        }

        /// <summary>
        /// 열 이름 (열은 묶일 때마다, 창이 뜰 때도 새로 만들어지므로 그때마다 붙인다)
        /// </summary>
        private void NameColumns()
        {
            foreach (DataGridViewColumn c in grid.Columns)
            {
                c.HeaderText = Title(c.Name);
            }
            if (!isBrand)
            {
                foreach (var hide in new[] { "type", "state_date" })
                    if (grid.Columns.Contains(hide)) grid.Columns[hide].Visible = false;
                if (grid.Columns.Contains("standard")) grid.Columns["standard"].HeaderText = type == "도서산간" ? "기준(0:우편번호,1:주소)" : "기준(0:구매자,1:수취인)";
            }
        }

        /// <summary>
        /// Brand mode skips the type-specific name lookup; 도서산간 uses the outskirts names and other
        /// types use the blacklist names. Each falls back to the order field names, then to the raw
        /// field name.
        /// </summary>
        private string Title(string field)
        {
            string title = isBrand ? Ext.TableDefine.NoNameDefault : type == "도서산간" ? Ext.TableDefine.GetOutSkirtsName(field) : Ext.TableDefine.GetBlackListName(field);
            if (title == Ext.TableDefine.NoNameDefault) title = Ext.TableDefine.GetOrderName(field);
            return title == Ext.TableDefine.NoNameDefault ? field : title;
        }

        private string CurrentNumber()
        {
            // With no current row the method returns "", and callers treat an empty number as no
            // selection.
            if (grid.CurrentRow == null) return "";
            return Convert.ToString(((DataRowView)grid.CurrentRow.DataBoundItem)["number"]);
        }

        /// <summary>
        /// An empty number makes Edit build a new row instead of updating one.
        /// </summary>
        private void addBT_Click(object sender, EventArgs e) { Edit(""); }

        private void editBT_Click(object sender, EventArgs e)
        {
            var pk = CurrentNumber();
            if (string.IsNullOrEmpty(pk)) return;
            Edit(pk);
        }

        private void Edit(string pk)
        {
            if (type == "도서산간")
            {
                // 도서산간 rows are edited in their own form, and the list is reloaded whatever result
                // that form returns.
                using (var f = new TabOrderOutSkirtsForm(pk))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.ShowDialog(this);
                }
                LoadData();
                return;
            }

            DataRow row = null;
            if (!string.IsNullOrEmpty(pk))
            {
                // The bound row is found by comparing number as text.
                row = ((DataTable)grid.DataSource).AsEnumerable().FirstOrDefault(o => Convert.ToString(o["number"]) == pk);
            }

            // Brand mode edits brand plus word1 to word20, 21 fields in all; other types edit five
            // fields.
            var fields = isBrand
                ? new[] { "brand" }.Concat(Enumerable.Range(1, 20).Select(i => "word" + i)).ToArray()
                : new[] { "name", "gzip", "tel", "standard", "memo" };

            using (var f = new Form())
            {
                f.Text = string.Format("{0} {1}", type, row == null ? "추가" : "수정");
                f.StartPosition = FormStartPosition.CenterParent;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.MinimizeBox = f.MaximizeBox = false;
                f.AutoScroll = true;
                var boxes = new Dictionary<string, TextBox>();
                int y = 10;
                foreach (var fd in fields)
                {
                    f.Controls.Add(new Label() { Text = Title(fd), Left = 10, Top = y + 3, Width = 90 });
                    // New rows start with standard set to 0 and every other field empty; edits
                    // load the current value, and a DBNull becomes "".
                    var tb = new TextBox() { Left = 105, Top = y, Width = 220, Text = row == null ? (fd == "standard" ? "0" : "") : Convert.ToString(row[fd]) };
                    f.Controls.Add(tb);
                    boxes[fd] = tb;
                    y += 27;
                }
                var ok = new Button() { Text = "저장", Left = 170, Top = y + 5, DialogResult = DialogResult.OK };
                var cancel = new Button() { Text = "취소", Left = 250, Top = y + 5, DialogResult = DialogResult.Cancel };
                f.Controls.Add(ok); f.Controls.Add(cancel);
                f.AcceptButton = ok; f.CancelButton = cancel;
                // Height is capped at 600 with AutoScroll on. For brand, 21 rows give y = 10 +
                // 21×27 = 577, so 617 is capped to 600 and the form scrolls.
                f.ClientSize = new Size(340, Math.Min(y + 40, 600));
                // Cancel leaves without writing and without reloading.
                if (f.ShowDialog(this) != DialogResult.OK) return;

                var first = isBrand ? "brand" : "name";
                // name is required, or for brand both brand and word1; an empty value shows a
                // message and nothing is saved.
                if (string.IsNullOrEmpty(boxes[first].Text.Trim()) || (isBrand && string.IsNullOrEmpty(boxes["word1"].Text.Trim())))
                {
                    MessageBox.Show("필수 항목이 비어 있습니다.", "확인");
                    return;
                }

                var dic = new Dictionary<string, string>();
                // Every box is saved trimmed, so a cleared field is written as an empty string,
                // not as NULL.
                foreach (var kv in boxes) dic[kv.Key] = kv.Value.Text.Trim();
                if (!isBrand)
                {
                    // Only user-data rows carry type and a refreshed state_date.
                    dic["type"] = type;
                    dic["state_date"] = "__FUNC__NOW()";
                }

                if (row == null)
                {
                    // wdate is set only when a row is added, so editing keeps the original value.
                    dic["wdate"] = "__FUNC__NOW()";
                    m.Insert(isBrand ? AppData.TB_OrderBrand : AppData.TB_UserData, dic, false);
                }
                else
                {
                    DBQuery.Update(m, isBrand ? AppData.TB_OrderBrand : AppData.TB_UserData, dic, "number=@pk", "@pk", pk);
                }
            }
            LoadData();
        }

        private void delBT_Click(object sender, EventArgs e)
        {
            // Selected rows are deleted; with none selected, the current row is used instead.
            var pks = grid.SelectedRows.Cast<DataGridViewRow>().Select(o => Convert.ToString(((DataRowView)o.DataBoundItem)["number"])).ToList();
            if (pks.Count == 0 && !string.IsNullOrEmpty(CurrentNumber())) pks.Add(CurrentNumber());
            if (pks.Count == 0) return;
            if (!AppData.DoConfirm(string.Format("선택하신 {0}건을 삭제하시겠습니까?", pks.Count))) return;

            var param = new List<object>();
            // DBQuery.In builds the list from pks and fills param, and param then supplies the
            // query's parameters.
            DBQuery.Run(m, string.Format("delete from {0} where number in ({1})", isBrand ? AppData.TB_OrderBrand : AppData.TB_UserData,
                DBQuery.In("pk", pks, param)), param.ToArray());
            LoadData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons sit at 80-pixel steps in from the right edge of the 640-wide client and are
        /// anchored right, so they follow resizing.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid = new DataGridView();
            this.addBT = new Button();
            this.editBT = new Button();
            this.delBT = new Button();
            this.closeBT = new Button();
            this.infoLabel = new Label();
            var bottom = new Panel();

            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.BackgroundColor = Color.White;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) editBT_Click(s, e); };
            this.grid.DataBindingComplete += (s, e) => NameColumns();

            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            bottom.Width = 640;
            this.infoLabel.Left = 8; this.infoLabel.Top = 11; this.infoLabel.Width = 200;
            this.addBT.Text = "추가"; this.addBT.Top = 6; this.addBT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.editBT.Text = "수정"; this.editBT.Top = 6; this.editBT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.delBT.Text = "삭제"; this.delBT.Top = 6; this.delBT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeBT.Text = "닫기"; this.closeBT.Top = 6; this.closeBT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeBT.DialogResult = DialogResult.Cancel;
            this.addBT.Click += addBT_Click;
            this.editBT.Click += editBT_Click;
            this.delBT.Click += delBT_Click;
            bottom.Controls.AddRange(new Control[] { infoLabel, addBT, editBT, delBT, closeBT });

            this.ClientSize = new Size(640, 420);
            this.addBT.Left = 640 - 4 * 80; this.editBT.Left = 640 - 3 * 80; this.delBT.Left = 640 - 2 * 80; this.closeBT.Left = 640 - 80;
            this.Controls.Add(this.grid);
            this.Controls.Add(bottom);
            this.CancelButton = this.closeBT;
            this.Font = new Font("돋움", 9F);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = type == BrandType ? "브랜드 단어 매니저" : string.Format("{0} 관리", type == "도서산간" ? "도서 산간 지역" : type);
        }
    }
}
