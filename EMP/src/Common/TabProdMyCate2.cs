/*
 * Shows a tree of user-defined categories, up to four levels deep, built from the flat shop
 * category table, and lets the user add, rename and delete categories and move products or sets
 * into them by drag and drop. LoadData reads every row on a background thread, nests them by level
 * (rid) and parent number into XML and hands that to the tree. The tree's Before* events write
 * each edit to the database first and cancel the tree change when the write throws or fails.
 * Selection changes rebuild CurrentRowList and raise SelectionChanged, and data changes raise
 * AfterDataChange. The constructors only set up the tree; Init then loads data and subscribes to
 * the user's ProdCateChanged event, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using C1.Win.C1FlexGrid;
using C1.Win.C1Win7Pack;
using System.Threading;
using EMPLicense;
using System.Data;
using System.Xml.Linq;
using CommonData;
using System.IO;
using EMPServer;
using System.Text;
using EMP.Ext;
using MySql.Data.MySqlClient;
using INI = EMPLicense.INI; // the settings AppData.DoConfirm writes (CommonData.INI is another file)

namespace EMP.Common
{
    public partial class TabProdMyCate2 : UserControl
    {
        /// <summary>
        /// Set from the constructor argument; when true the tree accepts drops and shows the
        /// counter column.
        /// </summary>
        bool detailChk = false;

        /// <summary>
        /// Set to true after every successful add, rename or delete; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool MainTabUpdate = false;
        /// <summary>
        /// Keys of the selected rows: "전체" for the root, the unassigned code plus "|" for the
        /// unassigned node, otherwise the row's key chain joined with "|".
        /// </summary>
        public List<string> CurrentRowList;

        /// <summary>
        /// Backing field for m, created on first access with the user's product connection and
        /// disposed in Dispose.
        /// </summary>
        BeatMysql _m;
        BeatMysql m
        {
            get
            {
                if (_m == null)
                {
                    _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m;
            }
        }
        /// <summary>
        /// Each event starts with an empty delegate, so raising it needs no subscriber.
        /// </summary>
        public event EventHandler SelectionChanged = delegate { };
        public event EventHandler AfterDataChange = delegate { };
        public event EventHandler AfterLoadData = delegate { };
        /// <summary>
        /// LoadData declares its own local ds, so only BeforeDeleteProd assigns this property,
        /// inside a using block.
        /// </summary>
        public DataSet ds { get; set; }
        string table = AppData.TB_ShopCate;
        string table2 = AppData.TB_Shop;
        /// <summary>
        /// The category name being saved by the current rename, after byte trimming and any "(1)"
        /// suffixes.
        /// </summary>
        string editMyCateName = "";
        /// <summary>
        /// Stops a second LoadData from starting while one is running; the worker clears it in its
        /// finally block.
        /// </summary>
        bool loading = false;
        /// <summary>
        /// Read only by MakeInstance during construction, so setting it later does not change the
        /// tree unless MakeInstance runs again.
        /// </summary>
        public bool SetEditing = true;

        #region [생성자]

        /// <summary>
        /// The parameterless form sets up the control as if detailChk were true.
        /// </summary>
        public TabProdMyCate2()
        {
            MakeInstance(true);
        }

        public TabProdMyCate2(bool detailChk)
        {
            MakeInstance(detailChk);
        }

        /// <summary>
        /// InitializeComponent has to come first because it creates beatTreeView1. The later
        /// settings override the designer's, for example the column header is turned off here.
        /// Exceptions are swallowed, so a failure partway leaves CurrentRowList empty rather than
        /// holding "전체".
        /// </summary>
        public void MakeInstance(bool detailChk)
        {
            InitializeComponent();

            this.CurrentRowList = new List<string>();
            this.detailChk = detailChk;
            try
            {
                this.beatTreeView1.InitTreeview();
                this.beatTreeView1.SetToolbar(true);
                this.beatTreeView1.useDrop = detailChk;
                this.beatTreeView1.SetEditing(SetEditing);
                this.beatTreeView1.useDragMoveNode = false;
                this.beatTreeView1.SetColumTitle("name", "분류명");
                this.beatTreeView1.useColumnHeader = false;
                this.beatTreeView1.useCounterColumn = detailChk;
                this.SetDefaultVar();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Users at the "공급처" level get a read-only tree with no counters and no drops. Each call
        /// adds another ProdCateChanged subscription.
        /// </summary>
        public void Init()
        {
            try
            {
                if (AppData.User.AMPUserLevel.Equals("공급처"))
                {
                    this.beatTreeView1.SetEditing(false);
                    this.beatTreeView1.useCounterColumn = false;
                    this.beatTreeView1.useDrop = false;
                }
                this.LoadData();
                
                AppData.User.ProdCateChanged += new EventHandler(this.ProdCateChanged);
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Unsubscribing from the user object's event keeps it from calling back into a disposed
        /// control; that failure is ignored.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                AppData.User.ProdCateChanged -= this.ProdCateChanged;
            }
            catch
            {
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Escapes a value for use inside a quoted MySQL literal; null and empty strings come back
        /// unchanged.
        /// </summary>
        private static string SqlValue(string value)
        {
            return string.IsNullOrEmpty(value) ? value : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Reloads the whole tree whenever the user's category data is reported as changed; errors
        /// are ignored.
        /// </summary>
        private void ProdCateChanged(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch { }
        }


        /// <summary>
        /// true switches to ListBox selection for multiple rows and hooks mouse and key release so
        /// the selected keys are rebuilt; each true call hooks the handlers again. false only
        /// restores Row mode and leaves the handlers attached.
        /// </summary>
        public void SetSelectionMode(bool change)
        {
            try
            {
                if (change)
                {
                    this.beatTreeView1.SelectionMode = SelectionModeEnum.ListBox;
                    this.beatTreeView1.flex.MouseUp += flex_MouseUp;
                    this.beatTreeView1.flex.KeyUp += flex_KeyUp;
                }
                else
                {
                    this.beatTreeView1.SelectionMode = SelectionModeEnum.Row;
                }
            }
            catch { }
        }

        /// <summary>
        /// Passing true attaches BeforeDeleteProd so the tree's product delete command goes through
        /// this control.
        /// </summary>
        public void SetDeleteMode(bool change)
        {
            try
            {
                if (change)
                {
                    this.beatTreeView1.BeforeDeleteProd += BeatTreeView1_BeforeDeleteProd;
                }
                this.beatTreeView1.SetDeleteMode(change);
            }
            catch { }
        }

        /// <summary>
        /// The sender is a string array of category codes. Product codes whose tid is in those
        /// categories are collected, and they are passed to TabProdDeleteForm only if the user
        /// holds the AP05 permission. When no product matches, an error box is shown instead.
        /// </summary>
        private void BeatTreeView1_BeforeDeleteProd(object sender, EventArgs e)
        {
            try
            {
                string[] ps = new string[] { };
                try
                {
                    if (!AppData.CheckUserPower("AP05", true))
                    {
                        return;
                    }
                    // Each category code is escaped and quoted for the IN list, so { "12", "15" }
                    // becomes '12','15'.
                    using (ds = m.GetDataSet(string.Format(@"select code from {0} where tid in({1})", AppData.TB_Shop, string.Join(",", (sender as string[]).Select(o => string.Format("'{0}'", SqlValue(o))).ToArray())), AppData.TB_Shop))
                    {
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            ps = ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["code"])).ToArray();
                        }
                    }
                    if (ps.Length > 0)
                    {
                        // The extra confirmation appears only when the user's master malls include
                        // code B579; declining ends the delete without opening the form.
                        if (AppData.User.MasterMalls.Any(o => o.Code == "B579") && !AppData.DoConfirm("NH마켓을 이용하시는 경우, 쇼핑몰에서 판매중인 상품을 삭제하면 더이상 이미지가 노출되지 않습니다.\r\n그래도 상품을 삭제 하시겠습니까?", "진행 확인", "B579_20170531-1", true))
                        {
                            return;
                        }
                        try
                        {
                            using (TabProdDeleteForm frmTabProdDeleteForm = new TabProdDeleteForm(this))
                            {
                                #region [폼설정]
                                frmTabProdDeleteForm.StartPosition = FormStartPosition.CenterParent;
                                frmTabProdDeleteForm.FormBorderStyle = FormBorderStyle.None;
                                #endregion                                
                                frmTabProdDeleteForm.codes = ps;
                                frmTabProdDeleteForm.ShowDialog(this);
                                // The main product grid is refreshed after the dialog closes,
                                // whatever the user chose in it.
                                if (Program.mf != null && Program.mf.tabProd1 != null)
                                {
                                    Program.mf.tabProd1.RefreshGrid();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("삭제할 상품이 없습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch { };

            }
            catch { }
        }

        /// <summary>
        /// Only Up and Down arrow releases rebuild the selected keys, since they move the ListBox
        /// selection.
        /// </summary>
        private void flex_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    SetSiteIDMode2();
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new EventArgs());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Any mouse release rebuilds the selected keys and notifies listeners, even when the
        /// selection did not change.
        /// </summary>
        private void flex_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                SetSiteIDMode2();
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds CurrentRowList from scratch from every selected row. A row with no code is the
        /// root, and a code starting with DF_NULLDATACODE is the unassigned node. Any other row
        /// contributes the codes from GetGridPksFromNode, joined with "|". On any exception the
        /// list is reset to just "전체".
        /// </summary>
        private void SetSiteIDMode2()
        {
            string temp;
            try
            {
                CurrentRowList = new List<string>();
                beatTreeView1.flex.Rows.Selected.Cast<Row>().ToList().ForEach(o =>
                {
                    temp = Convert.ToString(o["code"]);
                    if (string.IsNullOrEmpty(temp))
                    {
                        CurrentRowList.Add("전체");
                    }
                    else if (temp.StartsWith(AppData.DF_NULLDATACODE))
                    {
                        CurrentRowList.Add(temp + "|");
                    }
                    else
                    {
                        CurrentRowList.Add(string.Join("|", BeatGridUtils.GetGridPksFromNode(o.Node, "code", true)));
                    }
                });
            }
            catch
            {
                this.SetDefaultVar();
            }
        }

        /// <summary>
        /// Returns as soon as the worker thread starts, and a call made while a load is running is
        /// dropped rather than queued.
        /// </summary>
        public void LoadData()
        {
            if (loading)
            {
                return;
            }
            loading = true;
            Thread bgThread = new Thread(() =>
               {
                   try
                   {
                       // The query orders by cname first, so siblings appear in name order within
                       // each parent.
                       using (DataSet ds = m.GetDataSet(string.Format("select * from {0} order by cname,parent,rid asc", this.table), this.table))
                       {
                           // The root node has an empty code, which SetSiteIDMode2 reports as
                           // "전체".
                           XElement xml = new XElement("fenralix_my_category", new XAttribute("name", "전체 분류"), new XAttribute("code", ""));

                           // The unassigned node is always the first child of the root, whether or
                           // not the table has rows.
                           XElement tempElement_1 = new XElement("row", new XAttribute("name", "분류미지정"), new XAttribute("code", AppData.DF_NULLDATACODE));
                           xml.Add(tempElement_1);

                           // Reading Tables[0] can throw when no table was returned; the flag then
                           // stays false and the tree holds only the root and the unassigned node.
                           bool hasAnyDataRow = false;
                           try
                           {
                               if (ds.Tables[0].Rows.Count > 0)
                               {
                                   hasAnyDataRow = true;
                               }
                           }
                           catch (Exception) { }

                           if (hasAnyDataRow)
                           {
                               XElement lc = null, mc = null, sc = null, dc = null;
                               // Four nested passes rebuild the hierarchy: rid 1 rows are top
                               // level, and each lower rid's rows are attached where parent equals
                               // the upper row's number. For example, row 9 (rid 2, parent 5)
                               // nests under row 5 (rid 1). Equals compares a UInt32 with the
                               // boxed number, so a match needs number to be read as UInt32. Rows
                               // with another rid, or with no matching parent, do not appear.
                               ds.Tables[0].AsEnumerable().Where(lrow => Convert.ToString(lrow["rid"]).Equals("1")).ToList().ForEach(lrow =>
                               {
                                   lc = new XElement("row", new XAttribute("name", lrow["cname"]), new XAttribute("code", lrow["number"]));

                                   ds.Tables[0].AsEnumerable().Where(mrow => Convert.ToString(mrow["rid"]).Equals("2") && Convert.ToUInt32(mrow["parent"]).Equals(lrow["number"])).ToList().ForEach(mrow =>
                                   {
                                       mc = new XElement("row", new XAttribute("name", mrow["cname"]), new XAttribute("code", mrow["number"]));

                                       ds.Tables[0].AsEnumerable().Where(srow => Convert.ToString(srow["rid"]).Equals("3") && Convert.ToUInt32(srow["parent"]).Equals(mrow["number"])).ToList().ForEach(srow =>
                                       {
                                           sc = new XElement("row", new XAttribute("name", srow["cname"]), new XAttribute("code", srow["number"]));

                                           ds.Tables[0].AsEnumerable().Where(drow => Convert.ToString(drow["rid"]).Equals("4") && Convert.ToUInt32(drow["parent"]).Equals(srow["number"])).ToList().ForEach(drow =>
                                           {
                                               dc = new XElement("row", new XAttribute("name", drow["cname"]), new XAttribute("code", drow["number"]));
                                               sc.Add(dc);
                                           });
                                           mc.Add(sc);
                                       });
                                       lc.Add(mc);
                                   });
                                   xml.Add(lc);
                               });
                           }

                           // The document is written through a StringWriter, and that text, not
                           // the result string below it, is what the tree loads.
                           XDocument doc = new XDocument(new object[] { xml });
                           doc.Declaration = new System.Xml.Linq.XDeclaration("1.0", "EUC-KR", "true");



                           StringBuilder sbuilder = new StringBuilder();

                           using (StringWriter sw = new StringWriter(sbuilder))
                           {
                               doc.Save(sw);
                           }

                           string result = doc.Document.ToString();
                           this.beatTreeView1.LoadDataXmlFromString(sbuilder.ToString(), 1);
                           
                           xml = null;
                           tempElement_1 = null;
                           // Raised on the worker thread with null sender and arguments, so
                           // handlers that touch controls must switch to the UI thread themselves.
                           if (AfterLoadData != null)
                           {
                               AfterLoadData(null, null);
                           }
                       }
                   }
                   catch
                   {
                   }
                   finally
                   {
                       // Cleared in finally so that later loads can run even after this one
                       // throws.
                       loading = false;
                   };
               });
            // The worker uses the apartment state chosen in Program.DefState.
            bgThread.SetApartmentState(Program.DefState);
            bgThread.Start();
        }

        /// <summary>
        /// Default selection key list: only the root, "전체".
        /// </summary>
        private void SetDefaultVar()
        {
            this.CurrentRowList = new List<string>();
            this.CurrentRowList.Add("전체");
        }

        /// <summary>
        /// LoadData only starts the reload, so the tree reset and the key rebuild that follow work
        /// on the tree as it is at that moment.
        /// </summary>
        public void SetInit()
        {
            this.LoadData();
            this.beatTreeView1.SetInit();
            this.SetSiteIDMode2();
        }

        /// <summary>
        /// Returns the grid row at the cursor, or null when that lookup throws.
        /// </summary>
        public Row GetCurrentRow()
        {
            try
            {
                return beatTreeView1.flex.Rows[beatTreeView1.flex.Row];
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Passes straight to the tree, which fills its counter column from the given table and
        /// fields.
        /// </summary>
        public void SetCount(DataTable tb, string field, string field2)
        {
            this.beatTreeView1.SetCount(tb, field, field2);
        }

        #region [이벤트]


        /// <summary>
        /// A finished XML load is reported to listeners as a data change.
        /// </summary>
        private void beatTreeView1_AfterLoadXml(object sender, EventArgs e)
        {
            this.AfterDataChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// The keys are rebuilt before SelectionChanged is raised, so handlers read an up-to-date
        /// CurrentRowList.
        /// </summary>
        private void beatTreeView1_SelectionChanged(object sender, EventArgs e)
        {
            this.SetSiteIDMode2();
            this.SelectionChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// A node at level 5 is refused, which keeps categories to rid 1 through 4. A blank name
        /// inserts nothing and does not cancel the add. When the insert fails the add is cancelled,
        /// with a separate message for the default name "새 하위 분류". On success the row's code
        /// becomes the new auto-increment id. For example, a new level-3 row under a parent with
        /// code 9 is stored as parent=9, rid=3.
        /// </summary>
        private void beatTreeView1_BeforeAddNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs args = e as BeatTreeViewNodeEventArgs;
            if (args.row.Node.Level == 5)
            {
                MessageBox.Show("사용자 임의분류는 4단계까지만 추가 가능합니다.");
                args.Cancel = true;
            }
            else
            {
                try
                {
                    string text = Convert.ToString(args.row["name"]).Trim();
                    if (!string.IsNullOrEmpty(text))
                    {
                        Dictionary<string, string> dictionary = new Dictionary<string, string>();
                        string s = "";
                        if (args.row.Node.Level > 1)
                        {
                            // Nodes below level 1 store their parent's code; top-level rows get no
                            // parent column.
                            s = Convert.ToString(args.row.Node.GetNode(NodeTypeEnum.Parent).Row["code"]);
                            dictionary.Add("parent", s);
                        }

                        dictionary.Add("rid", args.row.Node.Level.ToString());
                        dictionary.Add("cname", text);
                        if (!m.Insert(this.table, dictionary, false))
                        {
                            if (text.Equals("새 하위 분류"))
                                MessageBox.Show("이미 등록된 '새 하위 분류' 명칭을 변경해주세요.");
                            else
                                MessageBox.Show("이미 동일명으로 추가된 분류가 있습니다.");
                            args.Cancel = true;
                        }
                        else
                        {
                            int i = m.MysqlInsertID();
                            args.row["code"] = i;
                            this.MainTabUpdate = true;
                        }
                    }
                }
                catch (Exception)
                {
                    args.Cancel = true;
                }
            }
        }

        /// <summary>
        /// A row with no name is handled by deleting every category row whose cname is empty.
        /// Otherwise product links are cleared before the category row is removed. Only the row
        /// whose number equals the code is deleted; rows under it are left as they are. An
        /// exception cancels the tree delete.
        /// </summary>
        private void beatTreeView1_BeforeDeleteNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs args = e as BeatTreeViewNodeEventArgs;
            string text = "";
            try
            {
                string code = Convert.ToString(args.row["code"]);
                string name = Convert.ToString(args.row["name"]);
                string sqlCode = SqlValue(code);
                if (string.IsNullOrEmpty(name))
                {
                    m.Delete(this.table, string.Format("cname=''"));
                }
                else
                {

                    #region [상품삭제]
                    //상품 -> 내사용분류 연결 삭제해야됨.
                    text = string.Format("update {0} set tid = '' where tid = '{1}'", this.table2, sqlCode);
                    // The update is retried once when the count shows products still linked to the
                    // code.
                    m.Execute(text, false, 1, 500, false);
                    //남아있는게 있으면 두번쨰 시도..
                    if (m.SelectCountQuery(string.Format("select count(number) from {0} where tid = '{1}'", this.table2, sqlCode)) > 0)
                    {
                        text = string.Format("update {0} set tid = '' where tid = '{1}'", this.table2, sqlCode);
                        m.Execute(text, false, 1, 500, false);
                    }
                    #endregion

                    #region [세트삭제]
                    //세트 -> 내사용분류 연결 삭제해야됨.
                    try
                    {
                        // The set update is sent as SQL text through AmpWeb.GetProdSetList,
                        // limited to the user's program code. The remaining rows are then counted
                        // on m, and one retry is made if any are left. The set log is written even
                        // when no set was linked.
                        text = string.Format("update {0} set tid = '' where tid = '{1}' and acode = '{2}'", AppData.TB_ShopSet, sqlCode, AppData.User.ProgramCode);
                        AppData.AmpWeb.GetProdSetList(AppData.User.AMPKey, AppData.User.ProgramCode, text);
                        //남아있는게 있으면 두번쨰 시도..
                        if (m.SelectCountQuery(string.Format("select count(number) from {0} where tid = '{1}' and acode = '{2}'", AppData.TB_ShopSet, sqlCode, AppData.User.ProgramCode)) > 0)
                        {
                            text = string.Format("update {0} set tid = '' where tid = '{1}' and acode = '{2}'", AppData.TB_ShopSet, sqlCode, AppData.User.ProgramCode);
                            AppData.AmpWeb.GetProdSetList(AppData.User.AMPKey, AppData.User.ProgramCode, text);
                        }
                        AppData.AddDeleteLog(m, "SET", code, string.Format("임의분류가 삭제되어 {0}에 지정된 세트 일괄 미지정처리", code));
                    }
                    catch { }
                    #endregion

                    // The category row is removed only after its product and set links have been
                    // cleared.
                    m.Delete(this.table, string.Format("number='{0}'", sqlCode));
                }
                this.MainTabUpdate = true;
                try
                {
                    AppData.SendMessage(MQType.PlayManager, string.Format("{0}님 께서 상품관리 > 사용자 임의 분류({1})를 삭제 하였습니다.", AppData.User.UserName, name), null, null, null);
                }
                catch { }
            }
            catch (Exception)
            {
                args.Cancel = true;
            }
        }

        /// <summary>
        /// Rows with an empty code, such as the root, are not saved and the edit is not cancelled.
        /// An exception cancels the edit, leaving the old name in the tree.
        /// </summary>
        private void beatTreeView1_BeforeEditNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs args = e as BeatTreeViewNodeEventArgs;
            try
            {
                string str = Convert.ToString(args.row["code"]);
                this.editMyCateName = Convert.ToString(args.row["name"]).Trim();
                bool chkOk = true;
                if (!string.IsNullOrEmpty(str))
                {
                    // Length is measured in Encoding.Default bytes; a name of 30 bytes or more is
                    // cut with StringBtyeCheck before saving.
                    if (System.Text.Encoding.Default.GetBytes(this.editMyCateName).Length >= 30)
                    {
                        MessageBox.Show("분류명은 30byte를 초과 할수 없습니다. 초과된 문자열은 자동으로 제거 됩니다.");
                        this.editMyCateName = AppUtils.StringBtyeCheck(this.editMyCateName, 30);
                    }
                    // On each failed update "(1)" is appended again, so "A" becomes "A(1)", then
                    // "A(1)(1)", until the update succeeds. The warning is shown only for the
                    // first failure. If the update fails while no category uses the name, the
                    // edit is cancelled.
                    while (!this.updataMyCate(args.row.Node.Level, str, this.editMyCateName, chkOk))
                    {
                        // The name check counts matches across the whole table, whatever the
                        // parent, and passes the name as a parameter.
                        if (Convert.ToInt32(DBQuery.Scalar(m, string.Format("select count(number) from {0} where cname = @cname", this.table), "@cname", this.editMyCateName)) <= 0)
                        {
                            args.Cancel = true;
                            return;
                        }
                        if (chkOk)
                        {
                            MessageBox.Show(string.Format("입력하신 [{0}] 분류명은 이미 사용중입니다.", this.editMyCateName));
                        }

                        this.editMyCateName = string.Format("{0}(1)", this.editMyCateName);
                        chkOk = false;
                    }

                    // The tree shows the name that was finally saved, which may carry "(1)"
                    // suffixes.
                    args.row["name"] = this.editMyCateName;
                    this.MainTabUpdate = true;
                    try
                    {
                        AppData.SendMessage(MQType.PlayManager, string.Format("{0}님 께서 상품관리 > 사용자 임의 분류({1})를 수정하였습니다.", AppData.User.UserName, this.editMyCateName), null, null, null);
                    }
                    catch { }
                }
            }
            catch (Exception)
            {
                args.Cancel = true;
            }
        }

        /// <summary>
        /// A blank or whitespace-only name cancels the edit before BeforeEditNode runs.
        /// </summary>
        private void beatTreeView1_VaildateEdit(object sender, EventArgs e)
        {
            ValidateEditEventArgs args = e as ValidateEditEventArgs;
            try
            {
                if (string.IsNullOrEmpty((sender as BeatTreeView).flex.Editor.Text.Trim()))
                {
                    MessageBox.Show("분류명을 입력해주시기 바랍니다.");
                    args.Cancel = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Renames the row whose number equals the escaped code and returns m.Update's result,
        /// which decides whether BeforeEditNode tries again.
        /// </summary>
        private bool updataMyCate(int depth, string code, string text, bool popupChk)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("cname", text);

            return m.Update(this.table, dictionary, string.Format("number='{0}'", SqlValue(code)), false, 1, 500);
        }

        /// <summary>
        /// Any tree change is passed on to listeners as AfterDataChange.
        /// </summary>
        private void beatTreeView1_AfterChange(object sender, EventArgs e)
        {
            AfterDataChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// The target category comes from the row under the drop point, and dropping on the
        /// unassigned node stores an empty tid. The first drag item gives the source kind and the
        /// second gives the codes. A "set" drop goes through the web service; any other kind
        /// updates products directly. Listeners are then notified and the count changed is shown.
        /// </summary>
        private void beatTreeView1_DragDropGrid(object sender, EventArgs e2)
        {
            DragEventArgs e = (e2 as DragEventArgs);
            C1FlexGrid flex = (sender as C1FlexGrid);
            Row hitrow = BeatGridUtils.GetGridDragOverRow(flex, e);
            string tid = Convert.ToString(hitrow["code"]);
            if (tid.StartsWith(AppData.DF_NULLDATACODE))
            {
                tid = "";
            }
            List<string[]> items = BeatGridUtils.GetDragData(e);
            if (items.Count > 0)
            {
                string where = "";
                string gubun = "상품";
                // psw is taken before items is read again for sets, so set codes come from the
                // first read and old tids from the second.
                string tableSet = items[0][0];
                string[] psw = items[1];
                int cpc = 0;
                if (tableSet == "set")
                {
                    items = BeatGridUtils.GetDragData2(e);
                    if (!AppData.DoConfirm("선택하신 세트를 임의분류에 매칭하게 되면 해당 세트는 동일한 임의분류에 매칭된 상품 등록 시에만 노출됩니다.\r\n\r\n계속 진행 하시겠습니까?"))
                    {
                        return;
                    }
                    gubun = "세트";
                    try
                    {
                        // Only a successful web sync counts the sets as changed and writes one log
                        // per set with its old and new tid; otherwise cpc stays 0.
                        if (AppData.AmpWeb.SyncCateProdSet(AppData.User.AMPKey, AppData.User.ProgramCode, string.Join(",", psw), "tid", tid))
                        {
                            cpc = psw.Length;
                            try
                            {
                                var oldTids = items[2];
                                for (int i = 0; i < psw.Length; i++)
                                {
                                    AppData.AddDeleteLog(m, "SET", psw[i], string.Format("임의분류 직접지정으로 {0}->{1} 로 변경됨", oldTids[i], tid));
                                }
                            }
                            catch { }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // The product confirmation is skipped once the MyCateConfirmView setting reads
                    // true.
                    if (!Convert.ToBoolean(INI.ReadIni("MyCateConfirmView", "False")))
                    {
                        string cname = Convert.ToString(hitrow.Node.Data);
                        if (hitrow.Node.Level > 1) {
                            Node n = hitrow.Node;
                            // The loop runs Level - 1 times and prefixes each parent's name, so a
                            // level-3 node "C" under "B" under "A" shows "A > B > C", without the
                            // root.
                            for (int i=1;i< hitrow.Node.Level; i++)
                            {
                                n=n.GetNode(NodeTypeEnum.Parent);
                                cname = string.Format("{0} > {1}", n.Data, cname);
                            }
                        }
                        if (!AppData.DoConfirm(string.Format("선택하신 {0} 개의 상품을", psw.Length), string.Format("[{0}]\n로 이동하시겠습니까?", cname), 30, TaskDialogCommonButtons.Yes, "MyCateConfirmView"))
                        {
                            return;
                        }
                    }

                    where = string.Format("update {0} set tid = '{1}' where code in ({2})", table2, SqlValue(tid), string.Join(",", psw.Select(o => string.Format("'{0}'", SqlValue(o))).ToArray()));
                    // cpc is the affected row count from Execute, so codes already in the target
                    // category may not be counted.
                    cpc = m.Execute(where, false, 1, 500, false);

                    // A product log is written for every dragged code, whether or not its row
                    // changed.
                    psw.ToList().ForEach(o =>
                    {
                        ProdProcess.AddProdLog(m, o, string.Format("사용자 임의분류를 ({0})으로 변경했습니다.", hitrow["name"]), false);
                    });



                }
                this.AfterDataChange(this, EventArgs.Empty);
                MessageBox.Show(string.Format("총 {0}건의 {1}의 내 분류가 변경되었습니다.", cpc, gubun), "내 분류 변경 완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// CheckDragging decides whether the dragged data is accepted when it enters the tree.
        /// </summary>
        private void beatTreeView1_DragEnterGrid(object sender, EventArgs e2)
        {
            DragEventArgs e = (e2 as DragEventArgs);
            BeatGridUtils.CheckDragging(e);
        }
        
        /// <summary>
        /// The same check runs on every move so the drop effect follows the pointer.
        /// </summary>
        private void beatTreeView1_DragOverGrid(object sender, EventArgs e2)
        {
            DragEventArgs e = (e2 as DragEventArgs);
            BeatGridUtils.CheckDragging(e);
        }
        #endregion [이벤트]
    }
}
