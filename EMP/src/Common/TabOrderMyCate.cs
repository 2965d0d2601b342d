using C1.Win.C1FlexGrid;
using CommonLib;
using EMP.Ext;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP.Common
{
    /// <summary>
    /// 주문 탭 좌측의 "내 분류" 트리 (order_cate). 분류는 2단계(대분류/소분류)이고,
    /// 주문 리스트에서 주문을 끌어다 놓으면 그 주문들의 tid 가 바뀐다.
    /// </summary>
    public class TabOrderMyCate : OrderTreeControl
    {
        private BeatMysql _m = null;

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

        private string table = AppData.TB_OrderCate;

        /// <summary>
        /// 마지막으로 읽은 분류 표
        /// </summary>
        public DataSet ds { get; set; }

        /// <summary>
        /// 선택된 분류들. 최상위는 "전체", 미지정은 "-null-|", 나머지는 하위 분류까지의 코드를 '|' 로 이은 글.
        /// </summary>
        public List<string> CurrentRowList = new List<string>() { "전체" };

        public event EventHandler SelectionChanged = delegate { };
        public event EventHandler AfterDataChange = delegate { };

        public TabOrderMyCate()
        {
            InitializeComponent();
            try
            {
                beatTreeView1.InitTreeview();
                beatTreeView1.SetToolbar(true);
                beatTreeView1.SetEditing(true);
                beatTreeView1.useDragMoveNode = false;
                beatTreeView1.useDrop = true;
                beatTreeView1.SetColumTitle("name", "내 분류");
                beatTreeView1.useColumnHeader = false;
                beatTreeView1.useCounterColumn = true;
            }
            catch { }
        }

        public void Init()
        {
            try
            {
                // 공급처 사용자는 읽기 전용
                if (AppData.User.AMPUserLevel.Equals("공급처"))
                {
                    beatTreeView1.SetEditing(false);
                    beatTreeView1.useCounterColumn = false;
                    beatTreeView1.useDrop = false;
                }
                LoadData();
                OrderProcess.OnMyCateChanged += OrderProcess_OnMyCateChanged;
            }
            catch { }
        }

        private void OrderProcess_OnMyCateChanged(object sender, EventArgs e)
        {
            try { InvokeExt.InvokeAsync(this, c => LoadData()); } catch { }
        }

        public void SetInit()
        {
            LoadData();
            beatTreeView1.SetInit();
            CurrentRowList = new List<string>() { "전체" };
        }

        public void SetSelectionMode(bool change)
        {
            try
            {
                if (change)
                {
                    beatTreeView1.SelectionMode = SelectionModeEnum.ListBox;
                    beatTreeView1.flex.MouseUp += flex_MouseUp;
                    beatTreeView1.flex.KeyUp += flex_KeyUp;
                }
                else
                {
                    beatTreeView1.SelectionMode = SelectionModeEnum.Row;
                }
            }
            catch { }
        }

        private void flex_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                SetCurrentRowList();
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void flex_MouseUp(object sender, MouseEventArgs e)
        {
            SetCurrentRowList();
            SelectionChanged(this, EventArgs.Empty);
        }

        private void SetCurrentRowList()
        {
            try
            {
                var list = new List<string>();
                beatTreeView1.flex.Rows.Selected.Cast<Row>().ToList().ForEach(o =>
                {
                    var code = Convert.ToString(o["code"]);
                    if (string.IsNullOrEmpty(code))
                        list.Add("전체");
                    else if (code.StartsWith(AppData.DF_NULLDATACODE))
                        list.Add(code + "|");
                    else
                        list.Add(string.Join("|", BeatGridUtils.GetGridPksFromNode(o.Node, "code", true)));
                });
                CurrentRowList = list.Count > 0 ? list : new List<string>() { "전체" };
            }
            catch
            {
                CurrentRowList = new List<string>() { "전체" };
            }
        }

        public void LoadData()
        {
            try
            {
                ds = m.GetDataSet(string.Format("select * from {0} order by parent asc, cname asc", table), table);

                XElement xml = new XElement("fenralix_my_category",
                    new XAttribute("name", "전체 분류"),
                    new XAttribute("code", ""));
                xml.Add(new XElement("row",
                    new XAttribute("name", "미지정"),
                    new XAttribute("code", AppData.DF_NULLDATACODE)));

                if (ds != null && ds.Tables.Count > 0)
                {
                    var rows = ds.Tables[0].AsEnumerable().ToList();
                    // parent 가 0 이거나 자기 자신이면 대분류
                    foreach (var top in rows.Where(o => Convert.ToString(o["parent"]) == "0" || Convert.ToString(o["parent"]) == Convert.ToString(o["number"])))
                    {
                        var lc = new XElement("row",
                            new XAttribute("name", top["cname"]),
                            new XAttribute("code", top["number"]));
                        foreach (var sub in rows.Where(o => Convert.ToString(o["parent"]) == Convert.ToString(top["number"]) && Convert.ToString(o["number"]) != Convert.ToString(top["number"])))
                        {
                            lc.Add(new XElement("row",
                                new XAttribute("name", sub["cname"]),
                                new XAttribute("code", sub["number"])));
                        }
                        xml.Add(lc);
                    }
                }

                LoadXml(xml);
            }
            catch { }
        }

        private void beatTreeView1_SelectionChanged(object sender, EventArgs e)
        {
            SetCurrentRowList();
            SelectionChanged(sender, EventArgs.Empty);
        }

        private void beatTreeView1_AfterLoadXml(object sender, EventArgs e)
        {
            AfterDataChange(this, EventArgs.Empty);
        }

        private void beatTreeView1_AfterChange(object sender, EventArgs e)
        {
            AfterDataChange(this, EventArgs.Empty);
        }

        private void beatTreeView1_BeforeAddNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs arg = e as BeatTreeViewNodeEventArgs;
            // 사용자 임의분류는 2단계까지만
            if (arg.row.Node.Level > 2)
            {
                MessageBox.Show("사용자 임의분류는 2단계까지만 추가 가능합니다.");
                arg.Cancel = true;
                return;
            }
            try
            {
                string name = Convert.ToString(arg.row["name"]).Trim();
                if (string.IsNullOrEmpty(name)) return;

                var vals = new Dictionary<string, string>();
                vals.Add("cname", name);
                vals.Add("parent", arg.row.Node.Level > 1 ? Convert.ToString(arg.row.Node.GetNode(NodeTypeEnum.Parent).Row["code"]) : "0");
                vals.Add("rid", arg.row.Node.Level.ToString());

                if (!m.Insert(table, vals, false))
                {
                    MessageBox.Show("이미 동일명으로 추가된 분류가 있습니다.");
                    arg.Cancel = true;
                    return;
                }
                arg.row["code"] = m.MysqlInsertID();
            }
            catch
            {
                arg.Cancel = true;
            }
        }

        private void beatTreeView1_BeforeEditNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs arg = e as BeatTreeViewNodeEventArgs;
            try
            {
                string code = Convert.ToString(arg.row["code"]);
                if (string.IsNullOrEmpty(code) || code.StartsWith(AppData.DF_NULLDATACODE)) { arg.Cancel = true; return; }
                DBQuery.Run(m, string.Format("update {0} set cname=@cname where number=@pk", table), "@cname", Convert.ToString(arg.row["name"]), "@pk", code);
            }
            catch
            {
                arg.Cancel = true;
            }
        }

        /// <summary>
        /// 분류를 지우면 그 분류(와 하위 분류)에 있던 주문은 미지정이 된다
        /// </summary>
        private void beatTreeView1_BeforeDeleteNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs arg = e as BeatTreeViewNodeEventArgs;
            try
            {
                string code = Convert.ToString(arg.row["code"]);
                if (string.IsNullOrEmpty(code) || code.StartsWith(AppData.DF_NULLDATACODE)) { arg.Cancel = true; return; }
                string safe = MySqlHelper.EscapeString(code);
                DBQuery.Run(m, string.Format("update {0} set tid='' where tid=@pk or tid in (select number from (select number from {1} where parent=@pk) as t)", AppData.TB_Order, table), "@pk", code);
                DBQuery.Run(m, string.Format("DELETE FROM {0} WHERE number=@pk or parent=@pk", table), "@pk", code);
            }
            catch
            {
                arg.Cancel = true;
            }
        }

        private void beatTreeView1_DragEnterGrid(object sender, EventArgs e2)
        {
            BeatGridUtils.CheckDragging(e2 as DragEventArgs, "order");
        }

        private void beatTreeView1_DragOverGrid(object sender, EventArgs e2)
        {
            BeatGridUtils.CheckDragging(e2 as DragEventArgs, "order");
        }

        /// <summary>
        /// 주문 리스트에서 끌어온 주문들을 놓인 분류로 옮긴다 (미지정이면 분류를 비운다)
        /// </summary>
        private void beatTreeView1_DragDropGrid(object sender, EventArgs e2)
        {
            DragEventArgs e = e2 as DragEventArgs;
            try
            {
                Row r = BeatGridUtils.GetGridDragOverRow(sender as C1FlexGrid, e);
                string tid = Convert.ToString(r["code"]);
                if (tid.StartsWith(AppData.DF_NULLDATACODE)) tid = "";
                string[] ss = BeatGridUtils.GetDragData(e, "order");
                if (ss.Length == 0) return;

                string title = Convert.ToString(r.Node.Data);
                if (!AppData.DoConfirm(string.Format("선택하신 {0} 개의 주문을 [{1}]\n분류로 이동하시겠습니까?", ss.Length, title))) return;

                var param = new List<object> { "@tid", tid };
                int n = DBQuery.Run(m, string.Format("update {0} set tid=@tid where number in ({1})", AppData.TB_Order,
                    DBQuery.In("pk", ss.Select(o => o ?? ""), param)), param.ToArray());
                AfterDataChange(this, EventArgs.Empty);
                MessageBox.Show(string.Format("총 {0}건의 주문의 분류가 변경되었습니다.", n), "분류 변경 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SelectionChanged(null, null);
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            try { OrderProcess.OnMyCateChanged -= OrderProcess_OnMyCateChanged; } catch { }
            if (_m != null) _m.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            NewTree(404, 1);
            this.beatTreeView1.SelectionChanged += new System.EventHandler(this.beatTreeView1_SelectionChanged);
            this.beatTreeView1.BeforeAddNode += new System.EventHandler(this.beatTreeView1_BeforeAddNode);
            this.beatTreeView1.BeforeDeleteNode += new System.EventHandler(this.beatTreeView1_BeforeDeleteNode);
            this.beatTreeView1.BeforeEditNode += new System.EventHandler(this.beatTreeView1_BeforeEditNode);
            this.beatTreeView1.AfterChange += new System.EventHandler(this.beatTreeView1_AfterChange);
            this.beatTreeView1.DragEnterGrid += new System.EventHandler(this.beatTreeView1_DragEnterGrid);
            this.beatTreeView1.DragOverGrid += new System.EventHandler(this.beatTreeView1_DragOverGrid);
            this.beatTreeView1.DragDropGrid += new System.EventHandler(this.beatTreeView1_DragDropGrid);
            this.beatTreeView1.AfterLoadXml += new System.EventHandler(this.beatTreeView1_AfterLoadXml);
            AddTree("TabOrderMyCate", 404, true);
        }
    }
}
