/*
 * Edits one row of a form table in a dialog: each column appears as a name/value line in one grid
 * and, when the row holds layout XML, that XML is loaded as a table into a second grid. The
 * constructor builds the controls and calls LoadForm at once, which fills formRow, the field grid
 * and layout; SaveForm later reads both grids back and either updates the row with that number or
 * inserts a new row. With pk 0 the loaded row is only a template picked by baseWhere, with
 * newDefaults and a fixed subject laid over it. The subclasses only fix the table, template
 * filter, defaults and title.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP
{
    /// <summary>
    /// 출력/엑셀 양식(print_deliv_form, excel_form ...) 한 줄을 고치는 창. 항목마다 이름과 값을 한 줄씩 보여 주고,
    /// 양식에 xml 열(엑셀 열 구성)이 있으면 그 표도 함께 고친다. pk 가 0 이면 기본 양식을 본떠 새 양식을 만든다.
    /// 저장하면 DialogResult.OK 로 닫힌다.
    /// </summary>
    public class OrderFormRowEditor : Form
    {
        protected readonly string tableName;
        protected readonly int pk;
        protected readonly string baseWhere;
        protected readonly Dictionary<string, string> newDefaults;

        private BeatMysql _m;
        /// <summary>
        /// Created on first use and kept for the dialog's lifetime; Dispose releases it only if it
        /// was ever created.
        /// </summary>
        protected BeatMysql m
        {
            get
            {
                if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                return _m;
            }
        }

        protected DataRow formRow;
        protected DataTable layout;

        private DataGridView fieldGrid;
        private DataGridView layoutGrid;
        private SplitContainer split;
        private Button saveBT;
        private Button cancelBT;

        /// <summary>
        /// 사용자가 고치지 않는 열
        /// </summary>
        private static readonly HashSet<string> Hidden = new HashSet<string>() { "number", "wdate", "xml", "is_default", "rid" };

        /// <param name="tableName">양식 테이블</param>
        /// <param name="pk">양식 번호, 0 이면 새 양식</param>
        /// <param name="baseWhere">새 양식의 본(기본값을 가져올 양식)을 고르는 조건</param>
        /// <param name="newDefaults">새 양식에 넣을 값 (택배사 종류 등)</param>
        public OrderFormRowEditor(string tableName, int pk, string baseWhere, Dictionary<string, string> newDefaults, string title)
        {
            this.tableName = tableName;
            this.pk = pk;
            this.baseWhere = baseWhere;
            this.newDefaults = newDefaults ?? new Dictionary<string, string>();
            InitializeComponent();
            this.Text = title + (pk > 0 ? " 수정" : " 추가");
            LoadForm();
        }

        protected void LoadForm()
        {
            try
            {
                // With a number the row is found by parameter; without one the template filter
                // goes into the SQL as written, and an empty filter becomes 1, which matches every
                // row.
                string where = pk > 0 ? "number=@pk" : (string.IsNullOrEmpty(baseWhere) ? "1" : baseWhere);
                // Both branches sort by is_default and number, so every table used here needs
                // those two columns; for a new form the default row comes first, then the lowest
                // number.
                var ds = DBQuery.GetDataSet(m, string.Format("select * from {0} where {1} order by is_default desc, number asc limit 1", tableName, where), tableName, "@pk", pk.ToString());
                var t = ds.Tables[0];
                // With no matching row an empty row is added, so after a successful load formRow
                // is not null and every field starts blank.
                if (t.Rows.Count == 0)
                {
                    formRow = t.NewRow();
                    t.Rows.Add(formRow);
                }
                else
                {
                    formRow = t.Rows[0];
                }
                // For a new form the template's own values stay in formRow as starting values, and
                // only the defaults and subject overwrite them; number is hidden and never read
                // back, so the copy does not take the template's number.
                if (pk <= 0)
                {
                    foreach (var kv in newDefaults)
                        if (t.Columns.Contains(kv.Key)) formRow[kv.Key] = kv.Value;
                    if (t.Columns.Contains("subject")) formRow["subject"] = "새 양식";
                }

                var fields = new DataTable("fields");
                fields.Columns.Add("name", typeof(string));
                fields.Columns.Add("title", typeof(string));
                fields.Columns.Add("value", typeof(string));
                foreach (DataColumn c in t.Columns)
                {
                    if (Hidden.Contains(c.ColumnName)) continue;
                    string title = EMP.Ext.TableDefine.GetOrderName(c.ColumnName);
                    // A column with no known display name is shown under its raw name; DBNull
                    // values become empty strings here, which the NULL check in SaveForm depends
                    // on.
                    fields.Rows.Add(c.ColumnName, title == EMP.Ext.TableDefine.NoNameDefault ? c.ColumnName : title, Convert.ToString(formRow[c]));
                }
                fieldGrid.DataSource = fields;

                layout = null;
                // Only the first table of the stored XML is used, and Copy gives a table not owned
                // by the temporary DataSet; without usable XML the right-hand pane is collapsed.
                if (t.Columns.Contains("xml") && !string.IsNullOrEmpty(Convert.ToString(formRow["xml"])))
                {
                    var x = new DataSet();
                    using (var reader = new StringReader(Convert.ToString(formRow["xml"]))) x.ReadXml(reader);
                    if (x.Tables.Count > 0) layout = x.Tables[0].Copy();
                }
                split.Panel2Collapsed = layout == null;
                if (layout != null) layoutGrid.DataSource = layout;
            }
            catch (Exception ex)
            {
                MessageBox.Show("양식을 읽지 못했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 고친 값을 저장한다. 새 양식이면 넣고, 아니면 그 번호를 고친다.
        /// </summary>
        public bool SaveForm()
        {
            // Commits a cell still being edited, otherwise the last typed value would be missing
            // from the tables read below.
            fieldGrid.EndEdit();
            layoutGrid.EndEdit();
            var dic = new Dictionary<string, string>();
            foreach (DataRow r in ((DataTable)fieldGrid.DataSource).Rows)
            {
                string name = Convert.ToString(r["name"]);
                string value = Convert.ToString(r["value"]);
                // A nullable column that was NULL and is still blank is left out, so NULL does not
                // turn into an empty string; a column that had a value and was cleared is still
                // sent as empty.
                if (formRow.Table.Columns[name].AllowDBNull && string.IsNullOrEmpty(value) && formRow[name] is DBNull) continue;
                dic[name] = value;
            }
            if (layout != null)
            {
                var sw = new StringWriter();
                // WriteXml gives a DocumentElement root with one element per layout row named
                // after the table, falling back to the form table's name when the layout has none.
                layout.TableName = string.IsNullOrEmpty(layout.TableName) ? tableName : layout.TableName;
                var ds = new DataSet("DocumentElement");
                ds.Tables.Add(layout.Copy());
                ds.WriteXml(sw);
                dic["xml"] = sw.ToString();
            }
            if (pk > 0)
            {
                return DBQuery.Update(m, tableName, dic, "number=@pk", "@pk", pk.ToString());
            }
            dic["wdate"] = "__FUNC__NOW()";
            // A new row is stored as non-default wherever the table has is_default.
            if (formRow.Table.Columns.Contains("is_default")) dic["is_default"] = "N";
            return m.Insert(tableName, dic, false);
        }

        private void saveBT_Click(object sender, EventArgs e)
        {
            try
            {
                if (SaveForm())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("저장하지 못했습니다. 입력한 값을 확인해 주십시오.", "저장 오류");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("저장 중 오류가 발생했습니다.\n" + ex.Message, "저장 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The field grid has fixed rows while the layout grid lets rows be added and deleted; the
        /// buttons are placed from the right edge and anchored right, and cancelBT also answers the
        /// Escape key.
        /// </summary>
        private void InitializeComponent()
        {
            this.split = new SplitContainer() { Width = 760, Dock = DockStyle.Fill, Orientation = Orientation.Vertical, SplitterDistance = 380 };
            this.fieldGrid = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.layoutGrid = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            // 열은 묶일 때마다 (창이 뜰 때도) 새로 만들어지므로 그때마다 꾸민다
            this.fieldGrid.DataBindingComplete += (s, e) =>
            {
                fieldGrid.Columns["name"].Visible = false;
                fieldGrid.Columns["title"].HeaderText = "항목";
                fieldGrid.Columns["title"].ReadOnly = true;
                fieldGrid.Columns["value"].HeaderText = "값";
            };
            split.Panel1.Controls.Add(fieldGrid);
            split.Panel2.Controls.Add(layoutGrid);
            var bottom = new Panel() { Dock = DockStyle.Bottom, Height = 40, Width = 760 };
            this.saveBT = new Button() { Text = "저장", Width = 80, Top = 7, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            this.cancelBT = new Button() { Text = "취소", Width = 80, Top = 7, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            this.saveBT.Click += saveBT_Click;
            bottom.Controls.AddRange(new Control[] { saveBT, cancelBT });
            this.ClientSize = new Size(760, 520);
            this.saveBT.Left = 760 - 175; this.cancelBT.Left = 760 - 90;
            this.Controls.Add(split);
            this.Controls.Add(bottom);
            this.CancelButton = cancelBT;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
        }
    }

    /// <summary>
    /// 로젠택배 송장 양식 (print_deliv_form, delivey_type='로젠택배')
    /// </summary>
    public class LogenOrderForm : OrderFormRowEditor
    {
        public LogenOrderForm(int pk)
            : base(AppData.TB_PrintDelivForm, pk, "delivey_type='로젠택배'", new Dictionary<string, string>() { { "delivey_type", "로젠택배" } }, "로젠택배 송장 양식")
        {
        }
    }

    /// <summary>
    /// 롯데(현대)택배 송장 양식 (print_deliv_form, delivey_type='롯데택배')
    /// </summary>
    public class HLCOrderForm : OrderFormRowEditor
    {
        /// <summary>
        /// The template filter accepts either of two delivey_type values, while new forms are
        /// stored with the first of them.
        /// </summary>
        public HLCOrderForm(int pk)
            : base(AppData.TB_PrintDelivForm, pk, "delivey_type in ('롯데택배','현대택배')", new Dictionary<string, string>() { { "delivey_type", "롯데택배" } }, "롯데택배 송장 양식")
        {
        }
    }

    /// <summary>
    /// 주문 엑셀 다운로드 양식 (excel_form: 양식 정보와 xml 의 열 구성). 새 양식은 'base' 양식을 본뜬다.
    /// </summary>
    public class TabOrderExcelOrderForm : OrderFormRowEditor
    {
        /// <summary>
        /// With no defaults, a new form is the row whose subject is base, with only its subject
        /// changed.
        /// </summary>
        public TabOrderExcelOrderForm(int pk)
            : base(AppData.TB_ExcelForm, pk, "subject='base'", null, "주문 엑셀 양식")
        {
        }
    }
}
