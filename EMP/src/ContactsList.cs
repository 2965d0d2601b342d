/*
 * Shows the signed-in user's contacts in a grid beside a category tree, and lets the user search,
 * edit, delete, upload and download them; closing with the apply button hands back a list of
 * values taken from the selected rows. A tree selection or a search sets MyCate or the search
 * text; RefreshGrid then asks GetContactsSQLQuery for a query, which also stores counts in
 * TotalData_cate and, when no category is chosen, in TotalData. After each grid refresh,
 * SetDataCounter counts matches per category on a background thread and pushes them into the tree.
 * The "no group" count comes from TotalData minus the matched total. Every query goes through the
 * lazily built helper m, which Dispose releases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using CommonLib;

using C1.Win.C1SplitContainer;

using MySql.Data.MySqlClient;

namespace EMP
{
    public class ContactsList : System.Windows.Forms.Form, IPrintable
    {
        // 사용할 mysqlconnect
        private BeatMysql _m = null;
        /// <summary>
        /// Built on first read from the user's production connection. If construction throws, null
        /// is returned and _m stays null, so the next read tries again.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql( AppData.User.UserConnProd, AppData.ShowServerError );
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Shared by the tree handler and ToggleButtonClick; it holds either a tree row or a grid
        /// row, depending on which one wrote it last.
        /// </summary>
        private C1.Win.C1FlexGrid.Row CurrentRow;       // 현재 선택 Row

        /// <summary>
        /// Count of the last query run with no category filter; the search text still applies to
        /// it. SetDataCounter subtracts matched contacts from it to get the ungrouped count.
        /// </summary>
        private int TotalData;                          // 조회건수(화면)
        /// <summary>
        /// Count of the most recent query with all of its filters; the Excel download uses it for
        /// its empty check and its label.
        /// </summary>
        private int TotalData_cate;

        /// <summary>
        /// Empty means no category filter. A value starting with AppData.DF_NULLDATACODE means the
        /// ungrouped node, and GetContactsSQLQuery rewrites it to "0". Any other value holds
        /// '|'-joined category codes taken from the selected tree node.
        /// </summary>
        String MyCate = "";

        //그룹 미지정 건수 row
        private System.Data.DataRow totRow
        {
            get;
            set;
        }

        //건수조회 함수보류 확인하는 변수
        bool _RunningSetDataCounter = false;

        /// <summary>
        /// Reused on every count run: the "tree_my_cate" table is cleared and refilled, never
        /// recreated.
        /// </summary>
        DataSet CountDataSet = new DataSet();

        /// <summary>
        /// Start_Click lowercases this value's name and uses it as the grid column to read.
        /// </summary>
        private ContactsMode Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Result for the caller. Only Start_Click sets it, so it stays null if that step failed or
        /// never ran.
        /// </summary>
        public string[] contactsList
        {
            get;
            set;
        }

        #region 폼초기화
        /// <summary>
        /// InitializeComponent must run first so that grid and the tree exist when Init wires them.
        /// No data loads here; the first query runs in ContactsList_Shown.
        /// </summary>
        public ContactsList(ContactsMode mode)
        {
            InitializeComponent();

            Mode = mode;

            Init();
        }

        #region Init()
        private void Init()
        {
            // Registers DoDragData as the drag source and ToggleButtonClick as the handler for
            // toggle cells.
            grid.InitGrid("ContactsGrid", "number", true, true, true, DoDragData, null, null, null, null, "", null, true, false, ToggleButtonClick);
            // The secret2 column shows an image toggle; grid_OwnerDrawCell blanks its text so only
            // the image appears.
            BeatGridUtils.SetImageMapToggle(grid, "secret2");
            grid.OnNeedRefresh += (object sender, EventArgs e) =>
            {
                RefreshGrid();
            };
            // After a load with any rows, the grid selects row 1 so a row is already current.
            grid.OnRefreshGridComplete += (sender, e) =>
            {
                if ( grid.TotalData > 0 )
                {
                    grid.SetSelect( 1 );
                }
            };
            // Resetting Tag to 0 before calling the click handler makes it take its "select all"
            // branch. The button then shows its deselect text to match the grid's new state.
            grid.OnAfterSelectAll += (sender, e) =>
            {
                ( SelectAllBT.Tag ) = 0;
                SelectAllBT_Click( SelectAllBT, null );
            };
            // Any cell edit enables the save button; a successful save disables it again.
            grid.OnAfterCellChanged += (sender, e ) =>
            {
                toolStripButton7.Enabled = true;
            };
            // Recounts the tree badges after every grid reload.
            grid.OnAfterRefresh += ( sender, e ) =>
            {
                gridAfterRefresh( null, null );
            };
            grid.ExtendLastCol = true;

            tabContactsMyCate1.SetInit();
            grid.Focus();
        }

        /// <summary>
        /// Builds the plain list query, with no extra select list and no extra condition, and lets
        /// the grid load it. Any exception is caught and ignored, so the grid keeps its previous
        /// contents.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                string query = GetContactsSQLQuery(SQLSelectType.None페이징, "", "");
                grid.RefreshGrid(m, query, AppData.TB_Contacts);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a joined query that adds, as tid, the name of the category this user matched each
        /// contact to. With Selected, only the highlighted grid rows are kept; for example, numbers
        /// 3 and 7 give the condition a.number in (3,7). The FROM clause travels inside SelectFlag,
        /// because the joined template has no table slot.
        /// </summary>
        public string GetSQLByGrid( bool Selected )
        {
            string SelectFlag = string.Format( "a.*, (select cname from {1} where number=b.cnum) as tid from {0} as a left join {2} as b on(a.number=b.pnum and b.wid='{3}')", AppData.TB_Contacts, AppData.TB_ContactsCate, AppData.TB_ContactsMatch, AppData.User.UserID );

            string query = "";
            if ( Selected )
            {
                query = GetContactsSQLQuery( SQLSelectType.None페이징, SelectFlag, string.Format( "a.number in ({0})", string.Join( ",", grid.GetSelected().Select( o => Convert.ToString( o ) ).ToArray() ) ) );
            }
            else
            {
                query = GetContactsSQLQuery( SQLSelectType.None페이징, SelectFlag, "" );
            }
            return query;
        }

        /// <summary>
        /// 주소록 조회 쿼리
        /// </summary>
        /// <returns></returns>
        private string GetContactsSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere )
        {
            // The template slots are {0} table, {1} fields, {2} where and {3} order. The joined
            // form (non-empty SelectFlag) has no {3}, so it carries no ORDER BY.
            string sql = "";

            string totquery = "";   // 토탈 자료 질의
            string query = "";      // 리스트 페이지별 질의
            string fields = "";     // 질의필드

            string where = "";      // 질의조건
            string orderby = "";    // 정렬
            List<string> whereconds = new List<string>();
            
            if (SelectFlag != "")
            {
                sql = "select {1} where {2}";
            }
            else
            {
                sql = "select {1} from {0} where {2} {3}";
            }

            // The default field list adds secret2: '1' when secret is empty and '0' otherwise. The
            // toggle column reads this value.
            fields = (SelectFlag != "") ? SelectFlag : string.Format("*,if(secret='','1','0') as secret2");
            // Rows are visible when they are public (secret empty) or when the current user's ID
            // is stored in secret.
            whereconds.Add(string.Format("(secret='' or secret='{0}')", AppData.User.UserID));

            // One escaped term is matched against six columns with OR. For example, "kim" becomes
            // (wid LIKE ('%kim%') or name LIKE ('%kim%') or ...).
            if (!string.IsNullOrEmpty(search_text.Text.Trim()))
            {
                string[] searchFields = new string[] { "wid", "name", "tel", "fax", "email", "memo" };
                whereconds.Add(string.Format("({0})", string.Join(" or ", searchFields.Select(o => string.Format("{0} LIKE ('%{1}%')", o, MySqlHelper.EscapeString(search_text.Text.Trim()))).ToArray())));
            }

            if (!string.IsNullOrEmpty(MyCate))
            {
                // The rewrite to "0" persists in MyCate until the next tree selection sets it
                // again.
                if (MyCate.StartsWith(AppData.DF_NULLDATACODE))
                {
                    MyCate = "0";
                }
                // group_concat uses the separator "','" so the result fits straight inside
                // ('...'). For example, MyCate "5|9" becomes cnum in('5','9'), and matches 12 and
                // 40 give "12','40". For "0", there is no cnum filter: every contact this user has
                // matched is listed.
                string subpnums = m.SelectFieldQuery(string.Format("SELECT group_concat(pnum ORDER BY pnum SEPARATOR '\\',\\'') as pnum FROM {0} WHERE wid='{1}' {2}", AppData.TB_ContactsMatch, AppData.User.UserID, (MyCate.Equals("0")) ? "" : string.Format("and cnum in('{0}')", MyCate.Replace("|", "','"))));
                // A real category keeps the contacts in the list, giving number in('12','40'). The
                // "0" case turns this into "not in", which leaves the contacts the user has
                // matched to no category. Joined queries prefix the column with "a.".
                whereconds.Add(string.Format("({2}number {1} in('{0}'))", subpnums, (MyCate.Equals("0")) ? "not" : "", (!string.IsNullOrEmpty(SelectFlag)) ? "a." : ""));
            }

            if (!string.IsNullOrEmpty(AddOnWhere))
            {
                whereconds.Add(AddOnWhere);
            }

            where = (whereconds.Count > 0) ? string.Join(" AND ", whereconds.ToArray()) : "1";
            whereconds = null;

            // The count query runs before orderby is filled, so it is unordered. The joined form
            // is wrapped in a subquery because its select list is not count(*); the plain form
            // swaps the fields for count(*).
            totquery = (SelectFlag != "") ? string.Format("select count(*) from ({0}) as cnt_t", string.Format(sql, AppData.TB_Contacts, fields, where, orderby)) : string.Format(sql, AppData.TB_Contacts, "count(*)", where, orderby);
            TotalData_cate = m.SelectCountQuery(totquery);
            // TotalData changes only on unfiltered runs, so it keeps the last unfiltered count
            // while a category is selected.
            if (string.IsNullOrEmpty(MyCate))
            {
                TotalData = TotalData_cate;
            }

            if (string.IsNullOrEmpty(grid.SortOrderField))
            {
                grid.SortOrderField = "number";
            }
            // SortFlags.Descending gives "desc"; anything else leaves the direction empty, which
            // SQL treats as ascending.
            orderby = string.Format("ORDER BY {0} {1}", grid.SortOrderField, (grid.SortOrderDesc == SortFlags.Descending) ? "desc" : "");

            query = string.Format(sql, AppData.TB_Contacts, fields, where, orderby);
            return query;
        }
        #endregion

        #region DoDragData
        /// <summary>
        /// 드래그 시 전달할 데이터를 반환한다.
        /// </summary>
        /// <returns></returns>
        private object DoDragData()
        {
            // Supplies the payload the grid carries when a drag starts, built from the grid with
            // state NONE.
            return BeatGridUtils.GetDProdWoringData(grid, CommonData.ProdState.NONE, null);
        }
        #endregion
        #endregion

        #region 트리 컨트롤 관련
        /// <summary>
        /// Three cases: an empty code clears the filter, a code starting with the null-data code
        /// selects ungrouped contacts, and anything else selects the codes gathered from the node.
        /// The grid then reloads with the new filter.
        /// </summary>
        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                CurrentRow = tabContactsMyCate1.GetCurrentRow();
                string Code = Convert.ToString(CurrentRow["code"]);
                if (string.IsNullOrEmpty(Code))
                {
                    MyCate = "";
                }
                else if (Code.StartsWith(AppData.DF_NULLDATACODE))
                {
                    MyCate = Code;
                }
                else
                {
                    MyCate = string.Join("|", BeatGridUtils.GetGridPksFromNode(CurrentRow.Node, "code", true));
                }

                RefreshGrid();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Recounts when the tree's own data changes, so its badges match the new node set.
        /// </summary>
        private void tabProdSiteId1_AfterDataChange(object sender, EventArgs e)
        {
            SetDataCounter();
        }
        #endregion

        #region SetDataCounter 카운터 설정
        private void gridAfterRefresh( object sender, EventArgs e )
        {
            SetDataCounter();
        }

        /// <summary>
        /// Runs on a new thread using Program.DefState as its apartment state. A run that starts
        /// while the flag is set returns at once, and the flag is cleared even when the query
        /// fails. The query returns one row per category, each with cnt and the same "sum" of all
        /// match rows. The typed cnt and tid columns are added before the fill so the values arrive
        /// as Int64 and int.
        /// </summary>
        private void SetDataCounter()
        {
            try
            {
                Thread FTPIIThread = new Thread(() =>
                {
                    if (_RunningSetDataCounter) { return; }
                    _RunningSetDataCounter = true;
                    try
                    {
                        #region kt 조회
                        string query = string.Format("select (select count(*) from {0} where wid='{1}') as sum,count(*) as cnt, cnum as tid from {0} where wid='{1}' group by cnum", AppData.TB_ContactsMatch, AppData.User.UserID);
                        if (CountDataSet.Tables.Contains("tree_my_cate")) { CountDataSet.Tables["tree_my_cate"].Rows.Clear(); } else { CountDataSet.Tables.Add("tree_my_cate"); }
                        if (!CountDataSet.Tables["tree_my_cate"].Columns.Contains("cnt"))
                        {
                            CountDataSet.Tables["tree_my_cate"].Columns.Add("cnt", typeof(Int64));
                            CountDataSet.Tables["tree_my_cate"].Columns.Add("tid", typeof(int));
                        }
                        m.FillDataSet(query, "tree_my_cate", CountDataSet, false, true);
                        totRow = CountDataSet.Tables["tree_my_cate"].NewRow();
                        // The ungrouped count is TotalData minus the matched total; for example,
                        // 120 contacts with sum 45 gives 75. With no match rows, every contact
                        // counts as ungrouped.
                        totRow["cnt"] = (CountDataSet.Tables["tree_my_cate"].Rows.Count > 0) ? TotalData - Convert.ToUInt32(CountDataSet.Tables["tree_my_cate"].Rows[0]["sum"]) : TotalData;
                        totRow["tid"] = 0;
                        CountDataSet.Tables["tree_my_cate"].Rows.Add(totRow);
                        // The tree maps each row's tid to the node whose code equals it. The added
                        // row uses tid 0, the same value the query builder uses for the ungrouped
                        // case.
                        tabContactsMyCate1.SetCount(CountDataSet.Tables["tree_my_cate"], "tid", "code");
                        #endregion
                    }
                    catch (Exception ex) { }

                    _RunningSetDataCounter = false;
                });
                FTPIIThread.SetApartmentState(Program.DefState);
                FTPIIThread.Start();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region ToggleButtonClick()
        /// <summary>
        /// Only the row's registrant (wid) may change it. The change is written to the database
        /// first, and the grid cell is then set locally, with no reload.
        /// </summary>
        public void ToggleButtonClick(string field, string key, Boolean toggled)
        {
            CurrentRow = grid.GetCurrentRow();
            if (!CurrentRow["wid"].Equals(AppData.User.UserID))
            {
                MessageBox.Show("등록자 본인만 수정가능합니다.");
                return;
            }
            if (field.Equals("secret2"))
            {
                // secret2 is stored inverted in secret: toggled on writes an empty string
                // (public), and toggled off writes the user's ID (private).
                m.Execute(string.Format("update {0} set {1} = '{2}' where number = '{3}'", AppData.TB_Contacts, "secret", toggled ? "" : AppData.User.UserID, key));
            }
            else
            {
                m.Execute(string.Format("update {0} set {1} = '{2}' where number = '{3}'", AppData.TB_Contacts, field, toggled ? "1" : "0", key));
            }
            CurrentRow[field] = toggled ? "1" : "0";
        }
        #endregion

        #region 기본컨트롤 이벤트
        private void search_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 툴바버튼 이벤트
        #region SelectAllBT_Click
        /// <summary>
        /// Tag holds the state as 0 or 1. The designer sets it as the string "0", and
        /// Convert.ToInt16 accepts both the string and the int.
        /// </summary>
        private void SelectAllBT_Click(object sender, EventArgs e)
        {

            ToolStripItem tsi = sender as ToolStripItem;
            if (Convert.ToInt16(tsi.Tag) == 0)
            {
                tsi.Tag = 1;
                grid.SelectAll();
                tsi.Text = "선택해제";
            }
            else
            {
                tsi.Tag = 0;
                grid.UnSelectAll();
                tsi.Text = "전체선택";
            }
        }
        #endregion

        #region toolStripButton9_Click
        /// <summary>
        /// 새로고침
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }
        #endregion

        #region toolStripButton7_Click
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending cell and binding edits are committed first; without this,
                // GetChangedDataTableDic would not see the value still being edited.
                grid.FinishEditing();
                if (grid.DataSource != null)
                {
                    this.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                }

                string[] excepts = null;
                var changed = AppData.GetChangedDataTableDic(grid._DataSet.Tables[0], new Func<string, string>(Ext.TableDefine.GetContactsName), excepts);
                if (changed.Count <= 0)
                {
                    MessageBox.Show("변경하신 내용이 없습니다.", "변경사항없음", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The checks run in order and stop at the first failure: name, then tel or email,
                // then the characters of tel and fax.
                if (changed.Any(o => string.IsNullOrEmpty(Convert.ToString(o.Key["name"]))))
                {
                    MessageBox.Show("이름을 설정 후 저장하여 주시기 바랍니다.");
                    return;
                }
                if (changed.Any(o => string.IsNullOrEmpty(Convert.ToString(o.Key["tel"])) && string.IsNullOrEmpty(Convert.ToString(o.Key["email"]))))
                {
                    MessageBox.Show("연락처를 입력해주세요. (핸드폰번호나 email 중 하나는 입력해주셔야 합니다.");
                    return;
                }
                // [^0-9-] matches any character that is not a digit or a hyphen, so
                // "010-1234-5678" passes and "010 1234" fails on the space.
                if (changed.Any(o => Regex.IsMatch(o.Key["tel"].ToString(), @"[^0-9-]")))
                {
                    MessageBox.Show("핸드폰번호는 숫자만 입력 가능합니다.");
                    return;
                }
                if (changed.Any(o => Regex.IsMatch(o.Key["fax"].ToString(), @"[^0-9-]")))
                {
                    MessageBox.Show("팩스번호는 숫자만 입력 가능합니다.");
                    return;
                }

                foreach (KeyValuePair<DataRow, Dictionary<string, string>> kvp in changed)
                {
                    DataRow dr = kvp.Key;
                    Dictionary<string, string> changedfield = kvp.Value;

                    // Each changed row writes only its changed fields, keyed by its number.
                    m.Update(AppData.TB_Contacts, changedfield, string.Format("number='{0}'", Convert.ToString(dr["number"])));
                }
                RefreshGrid();
                MessageBox.Show("성공적으로 저장 되었습니다", "저장완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                toolStripButton7.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("저장 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "저장오류", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region toolStripButton10_Click
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            int CNT = grid.GetSelectedRowCount();
            if (CNT <= 0)
            {
                MessageBox.Show("삭제하실 주소록을 선택하십시오.", "주소록 선택");
                return;
            }

            if (!AppData.DoConfirm(string.Format("선택하신 {0}건의 주소록을 정말로 삭제하시겠습니까?", CNT))) { return; }

            try
            {
                // Deletion is limited to selected rows the user registered. With 5 rows selected
                // and 3 of them owned, the prompt says 5, but 3 are deleted and 3 are reported.
                var pnums = grid.Rows.Cast<C1.Win.C1FlexGrid.Row>().Where(o => o.Selected && o["wid"].Equals(AppData.User.UserID)).Select(o => Convert.ToString(o["number"])).ToArray();
                string q = string.Format("delete from {0} where number in ({1})", AppData.TB_Contacts, string.Join(",", pnums));
                if (pnums.Length > 0 && m.Execute(q) > 0)
                {
                    // Match rows are removed only when the contact delete affected at least one
                    // row.
                    q = string.Format("delete from {0} where pnum in ({1})", AppData.TB_ContactsMatch, string.Join(",", pnums));
                    m.Execute(q);
                    MessageBox.Show(string.Format(" {0}건의 자료가 성공적으로 삭제되었습니다. 본인이 등록하지 않은 연락처는 삭제되지 않습니다.", pnums.Length));
                    RefreshGrid();
                }
                else
                {
                    MessageBox.Show(" 삭제실패. 본인이 등록하지 않은 연락처는 삭제되지 않습니다");
                }
            }
            catch (Exception ex) { }
        }
        #endregion

        #region toolStripButton8_Click
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            //사용하는테이블자료 저장 & 저장할테이블명 보내기
            if (TotalData_cate == 0)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }

            using (MakeServerExcelForm f = new MakeServerExcelForm(this))
            {
                f.StartPosition = FormStartPosition.CenterParent;

                int seledCnt = grid.GetSelectedRowCount();
                f.sheetNm = "주소록";
                f.tablaNm = AppData.TB_Contacts;
                f.RDSel1.Text = string.Format("선택한자료 ({0})건", seledCnt);
                f.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData_cate.ToString());
                // With nothing selected, the dialog defaults to exporting all rows.
                if (seledCnt == 0) { f.RDSel2.Checked = true; }

                f.ShowDialog(this);

                RefreshGrid();
            }
        }
        #endregion

        #region toolStripButton13_Click

        /// <summary>
        /// The grid reloads after the upload dialog closes, whatever its result.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            using (ContactsExcelUpload f = new ContactsExcelUpload())
            {
                f.StartPosition = FormStartPosition.CenterParent;

                f.ShowDialog(this);

                RefreshGrid();
            }
        }


        /// <summary>
        /// Opens the add dialog, passing this form; no reload happens here.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            using (var f = new ContactsForm(this))
            {
                f.ShowDialog(this);
            }
        }
        #endregion
        #endregion

        #region Start_Click
        /// <summary>
        /// Refuses to apply while unsaved edits exist. It then collects the distinct non-empty
        /// values of the mode's column from the selected rows. A mode named X reads column x.
        /// </summary>
        private void Start_Click(object sender, System.EventArgs e)
        {
            string field = Mode.ToString().ToLower();
            try
            {
                string[] excepts = null;
                var changed = AppData.GetChangedDataTableDic(grid._DataSet.Tables[0], new Func<string, string>(Ext.TableDefine.GetContactsName), excepts);
                if (changed.Count > 0)
                {
                    MessageBox.Show("변경사항이 존재합니다.\r\n저장 후 [적용하기] 기능을 사용하여 주시기 바랍니다.", "변경사항확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                var list = grid.Rows.Cast<Row>().Where(o => o.Selected && !o[field].Equals(""));
                contactsList = list.Select(o => Convert.ToString(o[field])).Distinct().ToArray();
            }
            catch (Exception err) { }

            // The form closes with OK even if collecting failed, in which case contactsList may
            // still be null.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Blanks the text of secret2 data cells so only the mapped toggle image is drawn; header
        /// rows keep their captions.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            try
            {
                if (e.Row >= grid.Rows.Fixed)
                {
                    String field = grid.Cols[e.Col].Name;
                    if (field == "secret2")
                    {
                        e.Text = "";
                    }
                }
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Handles only a left double-click on a data cell outside tool_ columns and fixed rows and
        /// columns. Because the grid uses EditOnRequest, editing starts only here, and only for
        /// editable columns in rows the user registered. Otherwise, if the configuration selects
        /// CopyClipboard, the cell value is copied instead.
        /// </summary>
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
                    C1.Win.C1FlexGrid.HitTestInfo ht = grid.HitTest(e.X, e.Y);
                    if (ht.Row < 0 || ht.Column < 0) { return; }

                    int RowIdx = ht.Row;
                    int ColIdx = ht.Column;

                    if (ht.Type != C1.Win.C1FlexGrid.HitTestTypeEnum.Cell) { return; }

                    if (grid.Cols[ColIdx].Name.StartsWith("tool_")) { return; }
                    if (RowIdx < grid.Rows.Fixed || ColIdx < grid.Cols.Fixed) { return; }

                    Row rw = grid.Rows[RowIdx];

                    if (rw != null)
                    {
                        if ( ( grid.Cols[ColIdx] ).AllowEditing && rw["wid"].Equals( AppData.User.UserID ) )
                        {
                            grid.StartEditing( RowIdx, ColIdx );
                        }
                        else if ( AppData.ConfigRow.useDBCLOpenDetail && this.grid.UseConfigDBClick && AppData.ConfigRow.DBCLMode.Equals( "CopyClipboard" ) )
                        {
                            Clipboard.SetText( Convert.ToString( this.grid.GetData( RowIdx, ColIdx ) ) );
                        }
                    }
                }
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Enter in the search box runs the same reload as the search button.
        /// </summary>
        private void search_text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                search_Click(null, null);
            }
        }

        /// <summary>
        /// The first load runs once the form is visible, not in the constructor.
        /// </summary>
        private void ContactsList_Shown(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        #region Dispose 가비지 처리
        /// <summary>
        /// Releases the shared helper before the designer components. Reading m here builds a
        /// helper if none existed yet.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null)
                m.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form 디자이너에서 생성한 코드
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout and event wiring. The save button starts disabled until a cell changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Cancel = new System.Windows.Forms.Button();
            this.Start = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.search = new System.Windows.Forms.Button();
            this.search_text = new System.Windows.Forms.TextBox();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitContainer3 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel8 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.sp2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabContactsMyCate1 = new ContactsMyCate();
            this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid = new BeatGrid();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.SelectAllBT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer3)).BeginInit();
            this.c1SplitContainer3.SuspendLayout();
            this.c1SplitterPanel8.SuspendLayout();
            this.sp2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.c1SplitterPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Start);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 464);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(876, 47);
            this.panel1.TabIndex = 1;
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("돋움", 8F);
            this.Cancel.Location = new System.Drawing.Point(802, 9);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(66, 27);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Start
            // 
            this.Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Start.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Bold);
            this.Start.Location = new System.Drawing.Point(699, 9);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(97, 27);
            this.Start.TabIndex = 0;
            this.Start.Text = "적용하기 (&A)";
            this.Start.UseVisualStyleBackColor = true;
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(950, 75);
            this.label2.TabIndex = 4;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // search
            // 
            this.search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.search.Font = new System.Drawing.Font("돋움", 8F);
            this.search.Location = new System.Drawing.Point(645, 0);
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(41, 25);
            this.search.TabIndex = 2;
            this.search.Text = "검색";
            this.search.UseVisualStyleBackColor = true;
            this.search.Click += new System.EventHandler(this.search_Click);
            // 
            // search_text
            // 
            this.search_text.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.search_text.Location = new System.Drawing.Point(382, 2);
            this.search_text.Name = "search_text";
            this.search_text.Size = new System.Drawing.Size(257, 25);
            this.search_text.TabIndex = 1;
            this.search_text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.search_text_KeyDown);
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.LineBelowHeader = false;
            this.c1SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel3);
            this.c1SplitContainer1.Size = new System.Drawing.Size(876, 464);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.SplitterWidth = 1;
            this.c1SplitContainer1.TabIndex = 17;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.Controls.Add(this.label2);
            this.c1SplitterPanel1.Height = 76;
            this.c1SplitterPanel1.KeepRelativeSize = false;
            this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.c1SplitterPanel1.Size = new System.Drawing.Size(876, 76);
            this.c1SplitterPanel1.SizeRatio = 14.476D;
            this.c1SplitterPanel1.TabIndex = 0;
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.Collapsible = true;
            this.c1SplitterPanel2.Controls.Add(this.c1SplitContainer3);
            this.c1SplitterPanel2.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel2.KeepRelativeSize = false;
            this.c1SplitterPanel2.Location = new System.Drawing.Point(0, 77);
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Padding = new System.Windows.Forms.Padding(7, 10, 0, 0);
            this.c1SplitterPanel2.Size = new System.Drawing.Size(168, 387);
            this.c1SplitterPanel2.SizeRatio = 21.714D;
            this.c1SplitterPanel2.TabIndex = 1;
            this.c1SplitterPanel2.Width = 168;
            // 
            // c1SplitContainer3
            // 
            this.c1SplitContainer3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1SplitContainer3.BorderWidth = 1;
            this.c1SplitContainer3.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer3.EnlargeCollapsingHandle = true;
            this.c1SplitContainer3.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.FixedLineWidth = 0;
            this.c1SplitContainer3.HeaderHeight = 0;
            this.c1SplitContainer3.HeaderLineWidth = 1;
            this.c1SplitContainer3.LineBelowHeader = false;
            this.c1SplitContainer3.Location = new System.Drawing.Point(7, 10);
            this.c1SplitContainer3.Name = "c1SplitContainer3";
            this.c1SplitContainer3.Panels.Add(this.c1SplitterPanel8);
            this.c1SplitContainer3.Panels.Add(this.sp2);
            this.c1SplitContainer3.Size = new System.Drawing.Size(161, 377);
            this.c1SplitContainer3.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.SplitterWidth = 1;
            this.c1SplitContainer3.TabIndex = 7;
            this.c1SplitContainer3.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel8
            // 
            this.c1SplitterPanel8.Controls.Add(this.c1Button2);
            this.c1SplitterPanel8.Height = 22;
            this.c1SplitterPanel8.KeepRelativeSize = false;
            this.c1SplitterPanel8.Location = new System.Drawing.Point(1, 1);
            this.c1SplitterPanel8.MinHeight = 22;
            this.c1SplitterPanel8.Name = "c1SplitterPanel8";
            this.c1SplitterPanel8.Resizable = false;
            this.c1SplitterPanel8.Size = new System.Drawing.Size(159, 22);
            this.c1SplitterPanel8.SizeRatio = 5.093D;
            this.c1SplitterPanel8.TabIndex = 2;
            this.c1SplitterPanel8.Text = "패널 3";
            // 
            // c1Button2
            // 
            this.c1Button2.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button2.FlatAppearance.BorderSize = 0;
            this.c1Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button2.Location = new System.Drawing.Point(0, 0);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(159, 22);
            this.c1Button2.TabIndex = 1;
            this.c1Button2.Tag = "2";
            this.c1Button2.Text = "그룹";
            this.c1Button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            // 
            // sp2
            // 
            this.sp2.Controls.Add(this.panel4);
            this.sp2.Height = 353;
            this.sp2.Location = new System.Drawing.Point(1, 23);
            this.sp2.MinHeight = 200;
            this.sp2.Name = "sp2";
            this.sp2.Size = new System.Drawing.Size(159, 353);
            this.sp2.SizeRatio = 100D;
            this.sp2.TabIndex = 3;
            this.sp2.Text = "패널 4";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tabContactsMyCate1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(159, 353);
            this.panel4.TabIndex = 6;
            // 
            // tabContactsMyCate1
            // 
            this.tabContactsMyCate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContactsMyCate1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabContactsMyCate1.Location = new System.Drawing.Point(0, 0);
            this.tabContactsMyCate1.Name = "tabContactsMyCate1";
            this.tabContactsMyCate1.Size = new System.Drawing.Size(159, 353);
            this.tabContactsMyCate1.TabIndex = 0;
            this.tabContactsMyCate1.AfterDataChange += new System.EventHandler(this.tabProdSiteId1_AfterDataChange);
            this.tabContactsMyCate1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            // 
            // c1SplitterPanel3
            // 
            this.c1SplitterPanel3.Controls.Add(this.panel2);
            this.c1SplitterPanel3.Controls.Add(this.panel6);
            this.c1SplitterPanel3.Height = 387;
            this.c1SplitterPanel3.Location = new System.Drawing.Point(180, 77);
            this.c1SplitterPanel3.Name = "c1SplitterPanel3";
            this.c1SplitterPanel3.Padding = new System.Windows.Forms.Padding(0, 10, 7, 0);
            this.c1SplitterPanel3.Size = new System.Drawing.Size(696, 387);
            this.c1SplitterPanel3.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.toolStrip2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(689, 352);
            this.panel2.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.grid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(687, 322);
            this.panel3.TabIndex = 14;
            // 
            // grid
            // 
            this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid.BackColor = System.Drawing.Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick) 
            | C1.Win.C1FlexGrid.EditFlags.MultiCheck) 
            | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) 
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) 
            | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.grid.ExtendLastCol = true;
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.ForeColor = System.Drawing.Color.Black;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 20;
            this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grid.Size = new System.Drawing.Size(687, 322);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 13;
            this.grid.Tag = "";
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 27);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(687, 1);
            this.panel5.TabIndex = 12;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectAllBT,
            this.toolStripButton9,
            this.toolStripSeparator8,
            this.toolStripButton7,
            this.toolStripButton10,
            this.toolStripButton1,
            this.toolStripSeparator9,
            this.toolStripButton13,
            this.toolStripButton8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(687, 27);
            this.toolStrip2.TabIndex = 11;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // SelectAllBT
            // 
            this.SelectAllBT.Image = global::EMP.Properties.Resources.전체선택;
            this.SelectAllBT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SelectAllBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectAllBT.Name = "SelectAllBT";
            this.SelectAllBT.Size = new System.Drawing.Size(87, 24);
            this.SelectAllBT.Tag = "0";
            this.SelectAllBT.Text = "전체선택";
            this.SelectAllBT.Click += new System.EventHandler(this.SelectAllBT_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = global::EMP.Properties.Resources.새로고침;
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(87, 24);
            this.toolStripButton9.Text = "새로고침";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Enabled = false;
            this.toolStripButton7.Image = global::EMP.Properties.Resources.저장;
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(57, 24);
            this.toolStripButton7.Text = "저장";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(57, 24);
            this.toolStripButton10.Text = "삭제";
            this.toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(61, 24);
            this.toolStripButton1.Text = "추가";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton13.Image = global::EMP.Properties.Resources.엑셀;
            this.toolStripButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(72, 24);
            this.toolStripButton13.Text = "업로드";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton8.Image = global::EMP.Properties.Resources.엑셀;
            this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(87, 24);
            this.toolStripButton8.Text = "다운로드";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.search_text);
            this.panel6.Controls.Add(this.search);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 10);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(689, 25);
            this.panel6.TabIndex = 14;
            // 
            // ContactsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(876, 511);
            this.Controls.Add(this.c1SplitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactsList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주소록";
            this.Shown += new System.EventHandler(this.ContactsList_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel1.ResumeLayout(false);
            this.c1SplitterPanel1.PerformLayout();
            this.c1SplitterPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer3)).EndInit();
            this.c1SplitContainer3.ResumeLayout(false);
            this.c1SplitterPanel8.ResumeLayout(false);
            this.sp2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.c1SplitterPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button search;
        private System.Windows.Forms.TextBox search_text;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer3;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel8;
        private C1.Win.C1Input.C1Button c1Button2;
        private C1.Win.C1SplitContainer.C1SplitterPanel sp2;
        private System.Windows.Forms.Panel panel4;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// The grid's data and selection feed every toolbar action and Start_Click.
        /// </summary>
        private BeatGrid grid;
        private System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton SelectAllBT;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// The save button; it is enabled by cell edits and disabled after a successful save.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// The category tree; its SelectionChanged handler sets MyCate, and SetDataCounter fills
        /// its counts.
        /// </summary>
        private ContactsMyCate tabContactsMyCate1;
        #endregion
    }
}
