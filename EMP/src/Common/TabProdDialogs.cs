/*
 * Small modal dialogs for the product screens, all built on a common base that opens its BeatMysql
 * connection on the product connection string only when first used and lines its buttons up right
 * to left in a bottom strip. Option templates are stored as one shop_tpl header row plus detail
 * rows whose code column holds "templete_code:" followed by the header number; these dialogs fill
 * templates by copying a product's options, by editing them in one of three option editors or by
 * reading an Excel sheet. The other dialogs pick a category, delete products, change sale prices
 * in bulk, count orders per seller and pick malls. Each passes its result back through a callback,
 * an interface or a DialogResult of OK.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EMP.Common.Detail;
using MySql.Data.MySqlClient;

namespace EMP.Common
{
    /// <summary>
    /// 옵션 템플릿을 받을 수 있는 옵션 편집기 (TabProdTemplate 의 "적용")
    /// </summary>
    public interface IOptTempleteData
    {
        TabOPTMode GetOptMode();
        /// <summary>
        /// Implementers receive the template's code and type, its stored opt_data and
        /// opt_type_select values, and the dataset of its rows.
        /// </summary>
        void LoadData(string code, string type, string opt_data, string opt_type_select, DataSet tplDataSet);
    }

    /// <summary>
    /// 작은 상품 대화상자의 공통 틀 (아래 단추줄)
    /// </summary>
    public class TabProdDialogBase : Form
    {
        /// <summary>
        /// Backing field for m; it stays null until m is first read, so a dialog that never touches
        /// the database never opens a connection.
        /// </summary>
        protected BeatMysql _m;
        protected BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }
        protected FlowLayoutPanel buttons;

        public TabProdDialogBase()
        {
            Font = new Font("돋움", 9F);
            StartPosition = FormStartPosition.CenterParent;
            // With RightToLeft flow, the first button added sits at the far right, so the "닫기"
            // button each dialog adds first ends up rightmost and later buttons line up to its
            // left.
            buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            Controls.Add(buttons);
        }

        protected Button AddButton(string text, EventHandler click, DialogResult result = DialogResult.None)
        {
            // A result other than None makes the button close the modal dialog with that result,
            // in addition to running any click handler.
            var bt = new Button { Text = text, AutoSize = true, DialogResult = result };
            if (click != null) bt.Click += click;
            buttons.Controls.Add(bt);
            return bt;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the lazily created connection is disposed; if m was never read there is nothing
            // to release.
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 옵션 템플릿: 저장된 템플릿 불러오기(적용) 또는 지금 옵션을 새 템플릿으로 저장
    /// </summary>
    public class TabProdTemplateMode : TabProdDialogBase
    {
        /// <summary>
        /// Passed on unchanged to the TabProdTemplate window that OpenTemplate shows.
        /// </summary>
        readonly Control parentControl;
        public string CurrentCode;
        public string CurrentType;

        public TabProdTemplateMode(Control parent)
        {
            parentControl = parent;
            Text = "옵션 템플릿";
            ClientSize = new Size(360, 130);
            Controls.Add(new Label { Text = "템플릿을 불러와 적용하거나, 지금 옵션을 템플릿으로 저장합니다.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            AddButton("닫기", null, DialogResult.Cancel);
            AddButton("현재 옵션을 템플릿으로 저장", (s, e) => SaveAsTemplate());
            AddButton("템플릿 불러오기", (s, e) => OpenTemplate());
        }

        void OpenTemplate()
        {
            using (var frm = new TabProdTemplate(parentControl))
            {
                frm.CurrentCode = CurrentCode;
                frm.CurrentType = CurrentType;
                frm.ShowDialog(this);
            }
            // This dialog closes with OK once the template window returns, whatever was done
            // there.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 상품의 옵션(CurrentType)을 템플릿 한 개로 복사
        /// </summary>
        void SaveAsTemplate()
        {
            // A product that has not been saved has no code, and so no option rows that could be
            // copied.
            if (string.IsNullOrEmpty(CurrentCode))
            {
                MessageBox.Show("상품 저장 후 템플릿으로 저장할 수 있습니다.");
                return;
            }
            // The template name is the product code followed by the current date and time in
            // yyyy-MM-dd HH:mm form.
            string subject = string.Format("{0} {1:yyyy-MM-dd HH:mm}", CurrentCode, DateTime.Now);
            int number = SaveTemplate(m, CurrentCode, CurrentType, subject);
            // SaveTemplate returns 0 when the product has no option rows of this type, which picks
            // the second message.
            MessageBox.Show(number > 0 ? "템플릿으로 저장되었습니다." : "저장할 옵션이 없습니다.");
        }

        /// <summary>
        /// 상품 옵션 → 템플릿 (shop_tpl 한 줄 + shop_tpl_detail). 템플릿 번호 (옵션이 없으면 0)
        /// </summary>
        public static int SaveTemplate(BeatMysql m, string code, string type, string subject)
        {
            string table = AppData.TB_ShopOpt;
            // Rows are read in rid, then number order, so the detail rows are inserted in the same
            // order the product shows them.
            using (DataSet ds = DBQuery.GetDataSet(m, string.Format("select * from {0} where code=@code and type=@type order by rid, number", table), "opt", "@code", code, "@type", type))
            {
                // Returning before any insert means a product without options never leaves an
                // empty shop_tpl header behind.
                if (ds.Tables[0].Rows.Count == 0) return 0;
                // opt_type_select and opt_data come from the master product row when it exists and
                // has those columns; otherwise they are stored as empty strings.
                DataRow prod = ProdProcess.GetProdDataMaster(m, code);
                var tpl = new Dictionary<string, string>
                {
                    { "type", type }, { "wid", AppData.User.UserID }, { "subject", subject },
                    { "opt_type_select", prod != null && prod.Table.Columns.Contains("opt_type_select") ? Convert.ToString(prod["opt_type_select"]) : "" },
                    { "opt_data", prod != null && prod.Table.Columns.Contains("opt_data") ? Convert.ToString(prod["opt_data"]) : "" }
                };
                m.Insert(AppData.TB_ShopTpl, tpl, false);
                // MysqlInsertID must be read right after the header insert on the same connection
                // to get the new template number that ties the detail rows to it.
                int number = m.MysqlInsertID();
                // The "limit 0" query returns no rows, only the detail table's columns, so the
                // copy below can keep just the columns both tables share.
                using (DataSet cols = m.GetDataSet(string.Format("select * from {0} limit 0", AppData.TB_ShopTplDetail), "c"))
                {
                    var tplCols = cols.Tables[0].Columns.Cast<DataColumn>().Select(o => o.ColumnName).ToList();
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // "number" is left out so the detail table assigns its own key, and option
                        // columns the detail table lacks are dropped; Convert.ToString turns
                        // DBNull values into empty strings.
                        var d = ds.Tables[0].Columns.Cast<DataColumn>().Where(c => c.ColumnName != "number" && tplCols.Contains(c.ColumnName))
                            .ToDictionary(c => c.ColumnName, c => Convert.ToString(r[c]));
                        // The detail row's code column holds the template number instead of the
                        // product code, linking it to the new header.
                        d["code"] = number.ToString();
                        m.Insert(AppData.TB_ShopTplDetail, d, false);
                    }
                }
                return number;
            }
        }
    }

    /// <summary>
    /// 옵션 템플릿 한 개 편집 (이름과 옵션 표). CurrentCode 가 "templete_code:번호" 이면 수정, 비었으면 새로 만든다.
    /// </summary>
    public class TabProdTemplateDetail : TabProdDialogBase
    {
        public string CurrentCode;
        public string CurrentType;
        public string CurrentSubject;
        public TabOPTGridMode tabOPTGridMode = TabOPTGridMode.템플릿용;
        public string opt_data;
        public string opt_type_select;
        public TabOPTMode optMode = TabOPTMode.기본;

        TextBox subject;
        TabProdOpt1 selectEditor;
        TabProdOpt2 inputEditor;
        TabProdOptPlus addEditor;

        public TabProdTemplateDetail()
        {
            Text = "템플릿 상세";
            ClientSize = new Size(900, 520);
            subject = new TextBox { Dock = DockStyle.Top };
            Controls.Add(subject);
            Controls.Add(new Label { Text = "템플릿 이름", Dock = DockStyle.Top, Height = 18 });
            AddButton("닫기", null, DialogResult.Cancel);
            AddButton("저장", (s, e) => SaveData());
        }

        int TemplateNumber
        {
            get
            {
                int n;
                // Yields the number only when CurrentCode starts with the prefix and the remainder
                // parses: "templete_code:12" gives 12, while "123" gives 0 because the prefix is
                // required even though it parses, and null gives 0.
                return int.TryParse((CurrentCode ?? "").Replace("templete_code:", ""), out n) && (CurrentCode ?? "").StartsWith("templete_code:") ? n : 0;
            }
        }

        /// <summary>
        /// 유형(CurrentType)에 맞는 편집기를 띄우고 템플릿(또는 복사할 상품)의 옵션을 읽는다
        /// </summary>
        public void LoadData()
        {
            subject.Text = CurrentSubject ?? "";
            Control editor;
            // ADDOPT uses TabProdOptPlus and INPUT uses TabProdOpt2; any other type, null
            // included, falls to the select editor TabProdOpt1.
            if (CurrentType == "ADDOPT")
            {
                addEditor = new TabProdOptPlus();
                addEditor.SetGridMode(TabOPTGridMode.템플릿용);
                // Editors only load rows when an existing template is being edited; a new template
                // starts empty.
                if (TemplateNumber > 0) addEditor.LoadData(CurrentCode);
                editor = addEditor;
            }
            else if (CurrentType == "INPUT")
            {
                inputEditor = new TabProdOpt2();
                inputEditor.SetGridMode(TabOPTGridMode.템플릿용);
                if (TemplateNumber > 0) inputEditor.LoadData(CurrentCode);
                editor = inputEditor;
            }
            else
            {
                selectEditor = new TabProdOpt1();
                selectEditor.optMode = optMode;
                selectEditor.SetGridMode(TabOPTGridMode.템플릿용);
                // For the select type in 템플릿복사용 mode, a CurrentCode that is not a template code is
                // read with LoadData2 as the starting options to copy from.
                if (TemplateNumber > 0) selectEditor.LoadData(CurrentCode);
                else if (tabOPTGridMode == TabOPTGridMode.템플릿복사용 && !string.IsNullOrEmpty(CurrentCode))
                    selectEditor.LoadData2(CurrentCode);
                editor = selectEditor;
            }
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            // Docking is laid out from the back of the z-order to the front, so bringing the Fill
            // editor to the front lets it take only the space left by the top name box and the
            // bottom button strip.
            editor.BringToFront();
        }

        void SaveData()
        {
            // A name that is blank or only spaces stops the save before anything is written.
            if (string.IsNullOrEmpty(subject.Text.Trim()))
            {
                MessageBox.Show("템플릿 이름을 입력하십시오.");
                return;
            }
            int number = TemplateNumber;
            // Missing values are stored as defaults: type SELECT, and empty opt_data and
            // opt_type_select.
            var tpl = new Dictionary<string, string> { { "subject", subject.Text.Trim() }, { "type", CurrentType ?? "SELECT" }, { "opt_data", opt_data ?? "" }, { "opt_type_select", opt_type_select ?? "" } };
            // An existing template keeps its number and has its header updated; a new one gets wid
            // and takes its number from the insert.
            if (number > 0)
                DBQuery.Update(m, AppData.TB_ShopTpl, tpl, "number=@pk", "@pk", number.ToString());
            else
            {
                tpl["wid"] = AppData.User.UserID;
                m.Insert(AppData.TB_ShopTpl, tpl, false);
                number = m.MysqlInsertID();
            }
            string code = "templete_code:" + number;
            // Only the editor that LoadData created is non-null, so exactly one editor writes its
            // rows under the template code; if LoadData never ran, only the header is saved.
            if (selectEditor != null) selectEditor.SaveData(code);
            if (inputEditor != null) inputEditor.SaveData(code, true);
            if (addEditor != null) addEditor.SaveData(code);
            // The caller reads CurrentCode after OK to learn the code of the template just saved.
            CurrentCode = code;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 템플릿 엑셀 올리기: 첫 줄 제목(옵션구분1, 옵션명1, ... 추가금액, 재고)의 엑셀을 템플릿 한 개로 저장
    /// </summary>
    public class TabProdExcelTplForm : TabProdDialogBase
    {
        readonly TabProdTemplate parent;

        public TabProdExcelTplForm(TabProdTemplate parent)
        {
            this.parent = parent;
            Text = "템플릿 엑셀 업로드";
            ClientSize = new Size(420, 120);
            Controls.Add(new Label { Text = "첫 줄에 옵션구분1, 옵션1, 옵션구분2, 옵션2, 추가금액, 재고 제목이 있는 엑셀 파일을 고르십시오.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            AddButton("닫기", null, DialogResult.Cancel);
            AddButton("파일 선택", (s, e) => Upload());
        }

        void Upload()
        {
            using (var dlg = new OpenFileDialog { Filter = "EXCEL|*.xls;*.xlsx" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                // The template is named after the file name without extension, and takes the type
                // of the parent template window, or SELECT when there is none.
                int n = UploadFile(m, dlg.FileName, System.IO.Path.GetFileNameWithoutExtension(dlg.FileName), parent == null ? "SELECT" : parent.CurrentType);
                MessageBox.Show(string.Format("{0:N0}건의 옵션으로 템플릿을 만들었습니다.", n));
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 엑셀의 옵션 줄을 새 템플릿으로 (만든 옵션 줄 수)
        /// </summary>
        public static int UploadFile(BeatMysql m, string file, string subject, string type)
        {
            // Maps each header title to its detail column; titles are compared after spaces are
            // removed, so "추가 금액" also matches "추가금액".
            var map = new Dictionary<string, string> { { "옵션구분1", "misc1" }, { "옵션1", "opt1" }, { "옵션구분2", "misc2" }, { "옵션2", "opt2" }, { "옵션구분3", "misc3" }, { "옵션3", "opt3" }, { "추가금액", "price" }, { "재고", "stock" } };
            using (var grid = new C1FlexGrid())
            {
                // With no fixed rows or columns, LoadExcel puts the header line into row 0 as
                // ordinary cells, which the loop below reads as titles.
                grid.Rows.Fixed = 0; grid.Cols.Fixed = 0;
                grid.LoadExcel(file, FileFlags.None);
                // A sheet with only a header line, or nothing at all, returns 0 before a template
                // header is created.
                if (grid.Rows.Count < 2) return 0;
                var cols = new Dictionary<int, string>();
                for (int c = 0; c < grid.Cols.Count; c++)
                {
                    // Unknown titles are ignored; if a title appears twice, the later column
                    // replaces the earlier one in cols.
                    string t = Convert.ToString(grid[0, c]).Replace(" ", "").Trim();
                    if (map.ContainsKey(t)) cols[c] = map[t];
                }
                // Templates made from Excel always get opt_type_select "SM" and an empty opt_data.
                m.Insert(AppData.TB_ShopTpl, new Dictionary<string, string> { { "type", type }, { "wid", AppData.User.UserID }, { "subject", subject }, { "opt_type_select", "SM" }, { "opt_data", "" } }, false);
                int number = m.MysqlInsertID();
                int count = 0;
                for (int r = 1; r < grid.Rows.Count; r++)
                {
                    // Each row yields one entry per mapped column; rows whose mapped cells are all
                    // empty are skipped, and when no title matched at all, every row is skipped,
                    // leaving a template with no rows and a count of 0.
                    var d = cols.ToDictionary(o => o.Value, o => Convert.ToString(grid[r, o.Key]).Trim());
                    if (d.Values.All(string.IsNullOrEmpty)) continue;
                    d["code"] = number.ToString();
                    d["type"] = type;
                    // rid is the sheet row index, so skipped blank rows leave gaps in rid while
                    // keeping the sheet's order.
                    d["rid"] = r.ToString();
                    m.Insert(AppData.TB_ShopTplDetail, d, false);
                    count++;
                }
                return count;
            }
        }
    }

    /// <summary>
    /// 상품 옵션 엑셀 올리기 (상세창): 옵션 엑셀을 지금 상품의 옵션으로 바꾼다 (상품 옵션 업로드와 같은 처리)
    /// </summary>
    public class TabProdExcelOptForm : TabProdDialogBase
    {
        readonly TabProdDetailWindow parent;

        public TabProdExcelOptForm(TabProdDetailWindow parent)
        {
            this.parent = parent;
            Text = "옵션 엑셀 업로드";
            ClientSize = new Size(420, 120);
            Controls.Add(new Label { Text = "상품옵션 엑셀 양식(자체상품코드, 옵션구분, 옵션명 ...)의 파일을 고르십시오.\r\n올린 옵션이 이 상품의 옵션을 바꿉니다.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            AddButton("닫기", null, DialogResult.Cancel);
            AddButton("파일 선택", (s, e) => Upload());
        }

        void Upload()
        {
            using (var dlg = new OpenFileDialog { Filter = "EXCEL|*.xls;*.xlsx" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                // The upload runs in EXCEL mode with the OPT upload type; after
                // ProdUpoadByEXCELorXML returns, TotalCount, FailedCount and ResultFileName are
                // read for the report.
                using (var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(dlg.FileName, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.OPT, true, false, false, false, false, null, null))
                {
                    pig.ProdUpoadByEXCELorXML(1);
                    MessageBox.Show(string.Format("{0:N0}건 중 {1:N0}건 실패", pig.TotalCount, pig.FailedCount));
                    // The result file dialog is offered only when the upload produced a result
                    // file.
                    if (!string.IsNullOrEmpty(pig.ResultFileName))
                        EMP.VelnoVel.Excel.ProdUploadProcess.OpenResultExcelDialog(this, pig.TotalCount, pig.FailedCount, pig.ResultFileName, DateTime.Now);
                }
                // The dialog closes with OK after any completed upload, including one where rows
                // failed.
                DialogResult = DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// 내 분류 고르기: 트리에서 분류를 골라 부른 쪽(SelCode)에 번호와 이름을 넘긴다
    /// </summary>
    public class TabProdMyCatePreview : TabProdDialogBase
    {
        /// <summary>
        /// Receives the chosen category's number and its full path of names.
        /// </summary>
        readonly Action<string, string> select;
        TreeView tree;

        public TabProdMyCatePreview(Action<string, string> select)
        {
            this.select = select;
            Text = "내 분류 선택";
            ClientSize = new Size(360, 460);
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            tree.NodeMouseDoubleClick += (s, e) => Choose();
            Controls.Add(tree);
            AddButton("닫기", null, DialogResult.Cancel);
            AddButton("선택", (s, e) => Choose());
            // The tree is filled on Load, so the database is read only when the dialog is actually
            // shown.
            Load += (s, e) => LoadTree();
        }

        void LoadTree()
        {
            // Ordering by parent, rid, cname makes each node's children appear in rid order, then
            // by name.
            using (DataSet ds = m.GetDataSet(string.Format("select number, cname, parent from {0} order by parent, rid, cname", AppData.TB_ShopCate), AppData.TB_ShopCate))
            {
                var rows = ds.Tables[0].AsEnumerable().ToList();
                Action<TreeNodeCollection, int> add = null;
                // Recursive fill: starting from parent 0 for the top level, each row whose parent
                // matches becomes a node keyed and tagged by its number, and its own children are
                // added beneath it; a row whose parent is neither 0 nor an existing number never
                // appears.
                add = (nodes, parent) =>
                {
                    foreach (var r in rows.Where(o => Convert.ToInt32(o["parent"]) == parent))
                    {
                        var node = nodes.Add(Convert.ToString(r["number"]), Convert.ToString(r["cname"]));
                        node.Tag = Convert.ToString(r["number"]);
                        add(node.Nodes, Convert.ToInt32(r["number"]));
                    }
                };
                add(tree.Nodes, 0);
                tree.ExpandAll();
            }
        }

        void Choose()
        {
            if (tree.SelectedNode == null) return;
            var names = new List<string>();
            // Walks up from the chosen node to the root, so a child "상의" under "의류" gives the path
            // "의류>상의".
            for (var n = tree.SelectedNode; n != null; n = n.Parent) names.Insert(0, n.Text);
            select(Convert.ToString(tree.SelectedNode.Tag), string.Join(">", names.ToArray()));
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 분류 안의 상품 삭제: 분류를 지우기 전, 그 분류의 상품(codes)을 함께 지울지 묻고 지운다
    /// </summary>
    public class TabProdDeleteForm : TabProdDialogBase
    {
        /// <summary>
        /// The caller assigns codes before ShowDialog; the empty default makes the message show 0
        /// products.
        /// </summary>
        public string[] codes = new string[] { };
        readonly Control parent;
        Label msg;

        public TabProdDeleteForm(Control parent)
        {
            this.parent = parent;
            Text = "상품 삭제";
            ClientSize = new Size(380, 140);
            msg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(msg);
            AddButton("취소", null, DialogResult.Cancel);
            AddButton("상품 삭제", (s, e) => DeleteAll());
            // The message is built on Shown rather than in the constructor, so it counts the codes
            // assigned after construction.
            Shown += (s, e) => msg.Text = string.Format("이 분류의 상품 {0:N0}건을 삭제합니다.\r\n판매처에 등록된 상품은 삭제되지 않습니다.", codes.Length);
        }

        void DeleteAll()
        {
            // A non-empty string returned by DeleteProd is treated as that product's error; all
            // products are attempted before any message appears.
            var errors = codes.Select(c => ProdProcess.DeleteProd(m, c, true)).Where(o => !string.IsNullOrEmpty(o)).ToList();
            if (errors.Count > 0)
                MessageBox.Show(string.Format("{0:N0}건은 삭제하지 못했습니다.\r\n{1}", errors.Count, string.Join("\r\n", errors.Take(20).ToArray())));
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 판매가 일괄 변경: 고른 상품(또는 검색된 전체)의 판매가를 금액 또는 비율로 바꾸고 판매처 판매가도 맞춘다
    /// </summary>
    public class TabProdChangePrice : TabProdDialogBase
    {
        readonly TabProdMasterGrid parent;
        /// <summary>
        /// Both choices are created without text, so the caller labels them; RDSel1 means the
        /// grid's selected rows and anything else means every product in the current search.
        /// </summary>
        public RadioButton RDSel1, RDSel2;
        RadioButton byRate, byAmount;
        NumericUpDown value, unit;
        BeatGrid sourceGrid;

        public TabProdChangePrice(TabProdMasterGrid parent)
        {
            this.parent = parent;
            Text = "판매가 일괄 변경";
            ClientSize = new Size(380, 200);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            RDSel1 = new RadioButton { AutoSize = true };
            RDSel2 = new RadioButton { AutoSize = true };
            byRate = new RadioButton { Text = "비율(%)", AutoSize = true, Checked = true };
            byAmount = new RadioButton { Text = "금액(원)", AutoSize = true };
            var target = new FlowLayoutPanel { AutoSize = true }; target.Controls.AddRange(new Control[] { RDSel1, RDSel2 });
            var how = new FlowLayoutPanel { AutoSize = true }; how.Controls.AddRange(new Control[] { byRate, byAmount });
            // The change may run from -1,000,000 to 1,000,000; rounding units go from 1 to 10,000,
            // with 10 as the default.
            value = new NumericUpDown { Minimum = -1000000, Maximum = 1000000, Width = 100 };
            unit = new NumericUpDown { Minimum = 1, Maximum = 10000, Value = 10, Width = 100 };
            table.Controls.Add(new Label { Text = "대상", AutoSize = true }, 0, 0); table.Controls.Add(target, 1, 0);
            table.Controls.Add(new Label { Text = "방법", AutoSize = true }, 0, 1); table.Controls.Add(how, 1, 1);
            table.Controls.Add(new Label { Text = "올리기(+)/내리기(-)", AutoSize = true }, 0, 2); table.Controls.Add(value, 1, 2);
            table.Controls.Add(new Label { Text = "원단위 절사", AutoSize = true }, 0, 3); table.Controls.Add(unit, 1, 3);
            Controls.Add(table);
            AddButton("닫기", null, DialogResult.Cancel);
            AddButton("변경", (s, e) => Apply());
        }

        public void LoadData(BeatGrid grid)
        {
            sourceGrid = grid;
        }

        /// <summary>
        /// 새 판매가: 비율이면 price*(100+v)/100, 금액이면 price+v, 그리고 단위로 내림 (0 밑으로 내려가지 않음)
        /// </summary>
        public static int NewPrice(int price, bool rate, int v, int unit)
        {
            // Rate 10 on 12,345 with unit 10 gives 13,579.5, floored to 1,357 units, so 13,570;
            // amount -500 on 12,345 with unit 100 gives 11,845, so 11,800; amount -2,000 on 1,000
            // gives -1,000, which is clamped to 0.
            double p = rate ? price * (100.0 + v) / 100.0 : price + v;
            if (unit < 1) unit = 1;
            int result = (int)(Math.Floor(p / unit) * unit);
            return result < 0 ? 0 : result;
        }

        void Apply()
        {
            string[] codes;
            // Codes are de-duplicated because a product's master row and seller rows share one
            // code; without a grid selection the parent's 카운팅_셀렉트 query returns a.code for the
            // whole search.
            if (RDSel1.Checked && sourceGrid != null)
                codes = sourceGrid.GetSelectedRow().Select(o => Convert.ToString(o["code"])).Where(o => o != "").Distinct().ToArray();
            else
                using (DataSet ds = m.GetDataSet(parent.GetMasterSQLQuery(SQLSelectType.카운팅_셀렉트, "a.code"), "codes"))
                    codes = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).ToArray();
            if (codes.Length == 0) { MessageBox.Show("변경할 상품이 없습니다."); return; }
            if (!AppData.DoConfirm(string.Format("{0:N0}건의 판매가를 변경하시겠습니까?", codes.Length))) return;

            foreach (var code in codes)
            {
                DataRow row = ProdProcess.GetProdDataMaster(m, code);
                // Codes with no master row are skipped quietly.
                if (row == null) continue;
                int old = AppUtils.getInt(row["sprice"]);
                int price = NewPrice(old, byRate.Checked, (int)value.Value, (int)unit.Value);
                // An unchanged price writes nothing and adds no log entry.
                if (price == old) continue;
                // The master sale price and edit date change first, then every seller row of that
                // code gets the same site_sprice, and the log records the old and new prices.
                DBQuery.Run(m, string.Format("update {0} set sprice=@price, edate=now() where code=@code", AppData.TB_Shop), "@price", price.ToString(), "@code", code);
                DBQuery.Run(m, string.Format("update {0} set site_sprice=@price where code=@code", AppData.TB_ShopDetailMall), "@price", price.ToString(), "@code", code);
                ProdProcess.AddProdLog(m, code, AppData.GetChangedMsg("판매가", old, price), false);
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 카운팅 매니저: 고른 상품(또는 검색된 전체)의 기간 내 주문 건수를 판매처별로 센다
    /// </summary>
    public class TabProdSyncOrder : TabProdDialogBase
    {
        public TabProdMasterGrid parent;
        public BeatGrid parentGrid;
        public CheckBox allSiteChk;
        public RadioButton RDSel1, RDSel2;
        /// <summary>
        /// Fixed at construction; the count uses site_code unless "모든 판매처" is checked.
        /// </summary>
        readonly string site_code, site_id;
        NumericUpDown days;
        DataGridView result;

        public TabProdSyncOrder(string site_code, string site_id)
        {
            this.site_code = site_code;
            this.site_id = site_id;
            Text = "카운팅 매니저 (주문 건수)";
            ClientSize = new Size(520, 420);
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 60 };
            RDSel1 = new RadioButton { AutoSize = true };
            RDSel2 = new RadioButton { AutoSize = true };
            allSiteChk = new CheckBox { Text = "모든 판매처", AutoSize = true };
            // Look-back period from 1 to 365 days, 30 by default.
            days = new NumericUpDown { Minimum = 1, Maximum = 365, Value = 30, Width = 60 };
            top.Controls.AddRange(new Control[] { RDSel1, RDSel2, allSiteChk, new Label { Text = "최근(일)", AutoSize = true }, days });
            result = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(result);
            Controls.Add(top);
            AddButton("닫기", null, DialogResult.Cancel);
            AddButton("세기", (s, e) => Count());
        }

        /// <summary>
        /// 주문 건수 SQL: 상품코드, 판매처별 건수와 수량
        /// </summary>
        public static string GetCountSQL(string[] codes, string site_code, int days, List<object> param)
        {
            // param holds name, value pairs in order; DBQuery.In is given the same list before the
            // @days and @sc pairs are appended to it.
            string where = string.Format("master_code in ({0}) and wdate >= date_sub(now(), interval @days day)", DBQuery.In("code", codes, param));
            param.Add("@days"); param.Add(days);
            // An empty site_code adds no seller filter, so orders from every seller are counted.
            if (!string.IsNullOrEmpty(site_code)) { where += " and site_code=@sc"; param.Add("@sc"); param.Add(site_code); }
            // One result row per product and seller: cnt is the number of order rows, qty the sum
            // of their count column, busiest first.
            return string.Format("select master_code as code, site_code, count(*) as cnt, sum(count) as qty from {0} where {1} group by master_code, site_code order by cnt desc", AppData.TB_Order, where);
        }

        void Count()
        {
            string[] codes;
            if (RDSel1.Checked && parentGrid != null)
                codes = parentGrid.GetSelectedRow().Select(o => Convert.ToString(o["code"])).Where(o => o != "").Distinct().ToArray();
            else
                using (DataSet ds = m.GetDataSet(parent.GetMasterSQLQuery(SQLSelectType.카운팅_셀렉트, "a.code"), "codes"))
                    codes = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).ToArray();
            if (codes.Length == 0) return;
            var param = new List<object>();
            // Orders are read over the UserConn connection, not the product connection behind m.
            using (var mo = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            using (DataSet ds = DBQuery.GetDataSet(mo, GetCountSQL(codes, allSiteChk.Checked ? "" : site_code, (int)days.Value, param), "cnt", param.ToArray()))
                result.DataSource = ds.Tables[0].Copy();
        }
    }

    /// <summary>
    /// 판매처 아이디 고르기 (엑셀 내보내기): 고른 판매처를 부른 쪽(ISelectMall)에 넘긴다
    /// </summary>
    public class TabTreeSiteId : TabProdDialogBase
    {
        readonly EMP.Common.Excel.ISelectMall parent;
        CheckedListBox list;

        public TabTreeSiteId(EMP.Common.Excel.ISelectMall parent)
        {
            this.parent = parent;
            Text = "판매처 선택";
            ClientSize = new Size(340, 420);
            list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            // Every mall of the user starts checked.
            foreach (var mall in AppData.User.Malls) list.Items.Add(new MallItem(mall), true);
            Controls.Add(list);
            AddButton("취소", null, DialogResult.Cancel);
            AddButton("선택", (s, e) =>
            {
                // Unchecking every mall hands the caller an empty list.
                parent.SetSelectMalls(list.CheckedItems.Cast<MallItem>().Select(o => o.Mall).ToList());
                DialogResult = DialogResult.OK;
            });
        }
    }
}
