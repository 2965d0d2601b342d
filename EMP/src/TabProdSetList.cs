/*
 * Lists product sets in a grid and lets the user add, edit, delete, copy and flag them, with all
 * data going through AppData.AmpWeb calls that take SQL text built here. LoadSetList runs on a
 * background thread: it builds a query with GetSetSQLQuery, sends it to GetProdSetList, decodes
 * the JSON reply into a DataTable, binds the grid and then selects a row through InvokeAsync.
 * GetSetSQLQuery filters by program code, by the (ocode, id) pairs allowed by CurSiteIdData, by
 * search text and by category lists taken from AppData.User when SetManagerOpen is true, or from
 * Program.mf.tabProd1 otherwise. Delete, copy and flag changes call the web service and then call
 * LoadSetList again to refresh. GetSetSQLQuery also overwrites CurSiteIdData, which the add button
 * later reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using CommonData;
using C1.Win.C1FlexGrid;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;

namespace EMP
{
    public partial class TabProdSetList : UserControl
    {
        /// <summary>
        /// Raised whenever the grid raises its own OnAfterRefresh; it starts as an empty delegate
        /// so raising it needs no null check.
        /// </summary>
        public event EventHandler OnAfterRefresh = delegate { };

        /// <summary>
        /// Replaced as a whole by RefreshCounter with the decoded per-tid and per-cate_code count
        /// tables; readers see the previous set until that background thread finishes.
        /// </summary>
        public DataSet    CountDataSet = new DataSet();

        /// <summary>
        /// Current site scope, set by LoadSetList inside its thread and by every GetSetSQLQuery
        /// call; if it is still null, the add handler throws and stops silently in its catch.
        /// </summary>
        private SiteIdData CurSiteIdData;
        /// <summary>
        /// Created on the first LoadSetList over the "name" and "mall_cate_name" columns and
        /// refreshed with UpdateFilter after each rebind.
        /// </summary>
        private BeatFilterRow filter;

        private BeatMysql _m;
        /// <summary>
        /// Connection created on first use; LoadMyCateList and the log write in ToggleButtonClick
        /// go through it.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if(_m == null) {
                    _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m;
            }
        }

        /// <summary>
        /// Row taken from grid.GetCurrentRow in ToggleButtonClick; its flag column is written back
        /// after the server accepts the change.
        /// </summary>
        private Row CurrentRow;

        /// <summary>
        /// Maps a tid (category number as text) to its display name; rebuilt by LoadMyCateList and
        /// read by grid_OwnerDrawCell.
        /// </summary>
        private Dictionary<string, string> myCate = new Dictionary<string, string>();

        /// <summary>
        /// Key is a cate_code; a true value filters with equality, false with a LIKE prefix match.
        /// GetSetSQLQuery reassigns it on every non-count call.
        /// </summary>
        public Dictionary<string, bool> CommonCateList;
        /// <summary>
        /// tid values for the tid filter; an entry "전체" or an empty list disables that filter.
        /// </summary>
        public List<string> MyCateList;

        /// <summary>
        /// Picks where category lists come from and whether set forms open modeless or modal; when
        /// true, the query also drops the always-passing empty cate_code and tid terms and the
        /// extra order-by columns.
        /// </summary>
        public bool SetManagerOpen { get; set; }

        /// <summary>
        /// Set only by the search button; applied as a LIKE on name.
        /// </summary>
        private string SearchText { get; set; }

        
        //스크롤바 위치에 대한 변수
        private Point scrollBarPoint;
        /// <summary>
        /// When true, LoadSetList keeps the current binding and restores scrollBarPoint in its
        /// finally block.
        /// </summary>
        private bool isClickedRow = false;

        /// <summary>
        /// Host control; its form's AcceptButton is cleared when grid row 1 becomes current.
        /// </summary>
        public Control parent { get; set; }

        public TabProdSetList()
        {
            InitializeComponent();

            this.CommonCateList = new Dictionary<string, bool>();
            this.MyCateList = new List<string>();

            // Hands DoDragData, OpenSetDetailWindow and ToggleButtonClick to the grid as
            // callbacks, so grid actions reach this control's handlers.
            grid.InitGrid("TabProdSetList", "number",
                false,
                true,
                true,
                DoDragData,
                OpenSetDetailWindow,
                "", "", "", "",
                null, true, false, ToggleButtonClick, false);
            // Image maps for the base_set and mini columns; grid_OwnerDrawCell blanks their text
            // so only these images show.
            BeatGridUtils.SetImageMapStar(this.grid, "base_set");
            BeatGridUtils.SetImageMapOutskirts(this.grid, "mini");


            // These settings override the designer values, for example DropMode goes from Manual
            // to None.
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.None;
            this.grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;

            // 그리드 스크롤바 표시 
            this.grid.ScrollBars = ScrollBars.Both;

            this.grid.FocusRect = FocusRectEnum.Light;

            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            grid.ShowUserChangedBox = false;

            // Forwards the grid's refresh notice with this control as sender.
            grid.OnAfterRefresh += (obj, eve) => {
                OnAfterRefresh(this, EventArgs.Empty);
            };

            SetManagerOpen = false;
            SearchText = "";

            // Users at level "공급처" get no edit, delete, copy or add buttons; OpenSetDetailWindow
            // also returns early for them.
            if (AppData.User.AMPUserLevel == "공급처")
            {
                c1Button1.Visible = c1Button2.Visible = c1Button3.Visible = c1Button4.Visible = false;
            }
        }

        /// <summary>
        /// Drag payload built from the grid selection by BeatGridUtils.
        /// </summary>
        object DoDragData()
        {
            return BeatGridUtils.GetDSetData(grid);
        }

        /// <summary>
        /// Re-entry guard for LoadSetList; a call made while a load runs returns at once, so that
        /// request is dropped rather than queued.
        /// </summary>
        public bool Loading = false;

        /// <summary>
        /// selectedPK is the "number" of the row to select after loading; 0 or less selects row 2.
        /// </summary>
        public void LoadSetList(SiteIdData sitedata, int selectedPK)
        {
            if (Loading) return;

            Thread thBT = new Thread(new ThreadStart(delegate
            {
                try
                {
                    // The flag is raised inside the thread and lowered in its finally, so any
                    // exception still releases it.
                    Loading = true;

                    this.CurSiteIdData = sitedata;

                    // 손쉬운 검색 초기화
                    if (filter == null)
                    {
                        filter = new BeatFilterRow(grid, this, new string[] { "name", "mall_cate_name" }, "ProdSet", true);
                    }

                    // Only the counting type skips category filters, so this listing query applies
                    // them.
                    string mysql_query = GetSetSQLQuery(SQLSelectType.None페이징, this.CurSiteIdData, false);

                    string web_result = AppData.AmpWeb.GetProdSetList(AppData.User.AMPKey, AppData.User.ProgramCode, mysql_query);

                    // Skipping the rebind here lets a reload keep the rows and scroll position it
                    // already shows.
                    if (!isClickedRow)
                    {
                        // The table name "temp" is only the name given to the decoded DataTable.
                        DataTable res_datatable = AppUtils.JsonDecodePHP2DataTable(web_result, "temp");

                        grid.SetDataBinding(res_datatable, null, true);
                        grid.Refresh();

                        filter.UpdateFilter();
                    }

                    try
                    {
                        int selRowIndex = 0;
                        if (selectedPK > 0)
                        {
                            // Row 0 is excluded from the search; First throws when no row matches,
                            // which the catch below turns into selecting row 2. Example:
                            // selectedPK 57 found at row 9 selects row 9.
                            selRowIndex = grid.Rows.Cast<Row>().Where(o => o.Index > 0 && Convert.ToInt32(o["number"]) == selectedPK).First().Index;
                        }
                        else
                        {
                            // Default row when no key is given; the Count check below skips
                            // selection when the list is too short to have it.
                            selRowIndex = 2;
                        }

                        // Selection is marshalled to the grid's UI thread because this code runs
                        // on the worker thread.
                        grid.InvokeAsync<BeatGrid>(c =>
                        {
                            if (grid.Rows.Count > selRowIndex)
                                grid.Select(selRowIndex, 0, true);
                        });
                    }
                    catch(Exception)
                    {
                        grid.InvokeAsync<BeatGrid>(c =>
                        {
                            if (grid.Rows.Count > 2)
                                grid.Select(2, 0, true);
                        });
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (isClickedRow == true)
                    {
                        grid.ScrollPosition = scrollBarPoint;
                    }
                    Loading = false;
                }
            }));
            // Apartment state must be set before Start; Program.DefState supplies it.
            thBT.SetApartmentState(Program.DefState);
            thBT.Start();          
            // Checked right after Start, so isClickedRow is cleared here only if the thread has
            // already ended.
            if (!thBT.IsAlive)
            {
                isClickedRow = false;
            }
            
        }

        /// <summary>
        /// Both callbacks run on the background thread after CountDataSet is replaced,
        /// MyCateCountShow first.
        /// </summary>
        public void RefreshCounter(Action CommonCateCountShow, Action MyCateCountShow)
        {
            Thread thBT = new Thread(new ThreadStart(delegate
            {
                try
                {
                    // Groups counts by tid; an empty tid is reported as AppData.DF_NULLDATACODE so
                    // uncategorised sets get their own key.
                    string allTidQuery = GetSetSQLQuery(SQLSelectType.카운팅_셀렉트, this.CurSiteIdData, false
                        , "count(*) as cnt, if( tid='' , '" + AppData.DF_NULLDATACODE + "' , tid ) as tid", "group by tid");
                    // Same for cate_code, where both '' and '00000000' fold into
                    // AppData.DF_NULLDATACODE.
                    string allCateQuery = GetSetSQLQuery(SQLSelectType.카운팅_셀렉트, this.CurSiteIdData, false
                        , "count(*) as cnt, if( cate_code='' or cate_code='00000000' , '" + AppData.DF_NULLDATACODE + "' , cate_code ) as cate_code", "group by cate_code");

                    string CountResult = AppData.AmpWeb.GetProdSetListCount(AppData.User.AMPKey, AppData.User.ProgramCode
                        , allTidQuery, allCateQuery);

                    // Any failure in the query, call or decode leaves the old CountDataSet and
                    // skips both callbacks.
                    CountDataSet = AppUtils.JsonDecodePHPDataSet(CountResult);
                    
                    MyCateCountShow();
                    CommonCateCountShow();

                }
                catch (Exception)
                {
                }
            }));
            thBT.SetApartmentState(Program.DefState);
            thBT.Start();

        }

        /// <summary>
        /// SelectFlag replaces the column list and GroupBy is placed before the order by clause;
        /// any exception yields an empty string.
        /// </summary>
        public string GetSetSQLQuery(SQLSelectType type, SiteIdData sitedata, bool base_set, string SelectFlag = "", string GroupBy = "")
        {
            try
            {
                // Side effect: the scope given here becomes the control's current scope.
                this.CurSiteIdData = sitedata;

                string select_query = "";
                string where_query = "";
                string ocode_and_id_query = "";
                List<string> where_queries = new List<string>();

                // SET SELECT QUERY
                select_query = (SelectFlag != "") ? SelectFlag : "number,date_format( wdate, '%Y-%m-%d' ) as wdate,acode,ocode as site_code,name,rid,mini,id as site_id,base_set,cate_code,tid,mall_cate_name";

                // SET WHERE QUERY
                #region
                where_queries.Add(string.Format("acode='{0}'", AppData.User.ProgramCode));

                string[] where_elements;
                // A null scope is treated like All, allowing every mall pair the user has.
                if (this.CurSiteIdData == null || this.CurSiteIdData.mode == SiteIdMode.All)
                {
                    where_elements = AppData.User.Malls.Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray();
                    if (where_elements.Length > 0)
                        ocode_and_id_query = string.Format("(ocode, id) IN ({0})", String.Join(",", where_elements));
                }
                else if (this.CurSiteIdData.mode == SiteIdMode.Site)
                {
                    // Site mode allows every ID registered under the chosen site code.
                    where_elements = AppData.User.Malls
                                        .Where(o => o.Code == this.CurSiteIdData.site_code)
                                        .Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID))
                                        .ToArray();
                    if (where_elements.Length > 0)
                        ocode_and_id_query = string.Format("(ocode, id) IN ({0})", String.Join(",", where_elements));
                }
                else
                {
                    // Site-ID mode allows one pair; if no user mall matches, no (ocode, id) term
                    // is added and only acode limits the rows.
                    where_elements = AppData.User.Malls
                                        .Where(o => o.Code == this.CurSiteIdData.site_code && o.ID == this.CurSiteIdData.site_id)
                                        .Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID))
                                        .ToArray();
                    if (where_elements.Length > 0)
                        ocode_and_id_query = string.Format("(ocode, id) IN ({0})", String.Join(",", where_elements));
                }

                if (!string.IsNullOrEmpty(ocode_and_id_query))
                    where_queries.Add(ocode_and_id_query);

                if (!string.IsNullOrEmpty(this.SearchText))
                {
                    // Backslashes are doubled and quotes doubled; example: a'b\c becomes name LIKE
                    // ('%a''b\\c%').
                    where_queries.Add(string.Format("name LIKE ('%{0}%')", this.SearchText.Replace("\\", "\\\\").Replace("'", "''")));
                }

                if (base_set)
                    where_queries.Add("base_set ='1'");
                #endregion

                bool IsUseComapnyCateList = false;
                bool IsUseMyCateList = false;

                // Counting queries skip category filters, so counts cover every category.
                if (type != SQLSelectType.카운팅_셀렉트)
                {
                    // 기업 분류
                    if (SetManagerOpen)
                        this.CommonCateList = AppData.User.CommonCateList;
                    else
                        this.CommonCateList = Program.mf.tabProd1.CommonCateList;

                    // The company filter applies only when the list is non-empty and has no "전체"
                    // key.
                    if (!this.CommonCateList.Any(o => o.Key == "전체") && this.CommonCateList.Count > 0)
                    {
                        IsUseComapnyCateList = true;

                        List<string> queries = new List<string>();

                        // 본사상품(cate_code=='') 이 항상 항상 구분자로 온다
                        if(!SetManagerOpen)
                        {
                            // Outside the set manager, rows with an empty or '00000000' cate_code
                            // always pass.
                            queries.Add("cate_code = ''");
                            queries.Add("cate_code = '00000000'");
                        }

                        foreach (KeyValuePair<string, bool> o in this.CommonCateList)
                        {
                            // In the set manager those rows pass only when "미지정" is in the list.
                            if (o.Key == "미지정" && SetManagerOpen)
                            {
                                queries.Add("cate_code = ''");
                                queries.Add("cate_code = '00000000'");
                            }
                            else
                            {
                                // Example: {"0102": true, "03": false} adds cate_code = '0102' and
                                // cate_code like '03%'.
                                if (o.Value)
                                    queries.Add(string.Format("cate_code = '{0}'", o.Key));
                                else
                                    queries.Add(string.Format("cate_code like '{0}%'", o.Key));
                            }                                
                        }

                        // ORed terms are wrapped in parentheses so they combine correctly with the
                        // AND-joined conditions.
                        where_queries.Add(string.Format("({0})", string.Join(" or ", queries.ToArray())));
                    }

                    // 임의 분류
                    if (SetManagerOpen)
                        this.MyCateList = AppData.User.MyCateList;
                    else
                        this.MyCateList = Program.mf.tabProd1.MyCateList;

                    if (!this.MyCateList.Any(o => o == "전체") && this.MyCateList.Count > 0)
                    {
                        IsUseMyCateList = true;

                        // The leading "|" outside the set manager yields an empty element on
                        // Split, so tid = '' also passes. Example: ["12","15","12"] gives
                        // "|12|15|12", then Distinct leaves "", "12", "15".
                        string strTid = string.Format("{0}{1}", SetManagerOpen ? "" : "|", String.Join("|", this.MyCateList.ToArray()));

                        where_queries.Add(string.Format("({0})", string.Join(" or ", strTid.Split('|').Distinct().Select(o => string.Format("tid = '{0}'", o)).ToArray())));
                    }
                }

                // Conditions are ANDed; acode is always the first one.
                where_query = (where_queries.Count > 0) ? String.Join(" AND ", where_queries.ToArray()) : "1";

                // Base order is ocode, id, base_set desc, mini desc, number desc; outside the set
                // manager the active filters insert cate_code desc and/or tid desc before number.
                // Example: both active gives "mini desc,cate_code desc,tid desc,number desc".
                return string.Format("select {1} from {0} where {2} {3} {4}", AppData.TB_ShopSet, select_query, where_query, GroupBy
                        , string.Format("order by ocode,id,base_set desc,mini desc{0},number desc"
                           , SetManagerOpen ? "" : ((IsUseComapnyCateList == true) ? ((IsUseMyCateList == true) ? ",cate_code desc,tid desc" : ",cate_code desc") : ((IsUseMyCateList == true) ? ",tid desc" : ""))));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Static variant: no search text, column override or grouping, always uses tabProd1's
        /// lists as outside the set manager, and leaves CurSiteIdData untouched; a null sitedata
        /// throws and returns "".
        /// </summary>
        public static string GetSetSQLQuery2(SQLSelectType type, SiteIdData sitedata, bool base_set)
        {
            try
            {
                string select_query = "";
                string where_query = "";
                string ocode_and_id_query = "";
                List<string> where_queries = new List<string>();

                // SET SELECT QUERY
                select_query = "number,date_format( wdate, '%Y-%m-%d' ) as wdate,acode,ocode as site_code,name,rid,mini,id as site_id,base_set,cate_code,tid,mall_cate_name";

                // SET WHERE QUERY
                #region
                where_queries.Add(string.Format("acode='{0}'", AppData.User.ProgramCode));

                string[] where_elements;
                if (sitedata.mode == SiteIdMode.All)
                {
                    where_elements = AppData.User.Malls.Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray();
                    if (where_elements.Length > 0)
                        ocode_and_id_query = string.Format("(ocode, id) IN ({0})", String.Join(",", where_elements));
                }
                else if (sitedata.mode == SiteIdMode.Site)
                {
                    where_elements = AppData.User.Malls
                                        .Where(o => o.Code == sitedata.site_code)
                                        .Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID))
                                        .ToArray();
                    if (where_elements.Length > 0)
                        ocode_and_id_query = string.Format("(ocode, id) IN ({0})", String.Join(",", where_elements));
                }
                else
                {
                    where_elements = AppData.User.Malls
                                        .Where(o => o.Code == sitedata.site_code && o.ID == sitedata.site_id)
                                        .Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID))
                                        .ToArray();
                    if (where_elements.Length > 0)
                        ocode_and_id_query = string.Format("(ocode, id) IN ({0})", String.Join(",", where_elements));
                }

                if (!string.IsNullOrEmpty(ocode_and_id_query))
                    where_queries.Add(ocode_and_id_query);

                if (base_set)
                    where_queries.Add("base_set ='1'");

                #endregion

                bool IsUseComapnyCateList = false;
                bool IsUseMyCateList = false;

                // Category filters are skipped when tabProd1 does not exist.
                if (type != SQLSelectType.카운팅_셀렉트 && Program.mf.tabProd1 != null)
                {
                    if (!Program.mf.tabProd1.CommonCateList.Any(o => o.Key == "전체") && Program.mf.tabProd1.CommonCateList.Count > 0)
                    {
                        IsUseComapnyCateList = true;

                        List<string> queries = new List<string>();
                        queries.Add("cate_code = ''");
                        queries.Add("cate_code = '00000000'");

                        foreach (KeyValuePair<string, bool> o in Program.mf.tabProd1.CommonCateList)
                        {
                            // Here "미지정" adds nothing; the fixed empty-code terms above already
                            // cover those rows.
                            if (o.Key != "미지정")
                            {
                                if (o.Value)
                                    queries.Add(string.Format("cate_code = '{0}'", o.Key));
                                else
                                    queries.Add(string.Format("cate_code like '{0}%'", o.Key));
                            }                                
                        }

                        where_queries.Add(string.Format("({0})", string.Join(" or ", queries.ToArray())));
                    }

                    if (!Program.mf.tabProd1.MyCateList.Any(o => o == "전체") && Program.mf.tabProd1.MyCateList.Count > 0)
                    {
                        IsUseMyCateList = true;

                        // Leading "|" gives the same always-present tid = '' term as the instance
                        // method.
                        string strTid = string.Format("|{0}", String.Join("|", Program.mf.tabProd1.MyCateList.ToArray()));

                        where_queries.Add(string.Format("({0})", string.Join(" or ", strTid.Split('|').Distinct().Select(o => string.Format("tid = '{0}'", o)).ToArray())));
                    }
                }

                where_query = (where_queries.Count > 0) ? String.Join(" AND ", where_queries.ToArray()) : "1";

                // There is no grouping slot, so the order by follows the where clause directly.
                return string.Format("select {1} from {0} where {2} {3}", AppData.TB_ShopSet, select_query, where_query
                        , string.Format("order by ocode,id,base_set desc,mini desc{0},number desc",
                                (IsUseComapnyCateList == true) ? ((IsUseMyCateList == true) ? ",cate_code desc,tid desc"
                                                                : ",cate_code desc") : ((IsUseMyCateList == true) ? ",tid desc" : "")));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Key of the current row; 0 when there is no row or the value is not numeric.
        /// </summary>
        public int GetSelected() {
            try
            {
                return Convert.ToInt32(grid.Rows[grid.Row]["number"]);
            } catch(Exception) { return 0; }
        }

        /// <summary>
        /// 상품세트 추가 버튼 
        /// </summary>
        private void c1Button4_Click(object sender, EventArgs e)
        {
            try
            {
                // Adding needs a single site ID so the new set has one target mall.
                if (CurSiteIdData.mode != SiteIdMode.SiteId)
                {
                    MessageBox.Show("추가하실 사이트 아이디를 선택해 주세요!");
                    return;
                }

                // A new set is opened with 0 and an empty name, while OpenSetDetailWindow passes
                // the row's number and name.
                TabProdSetForm tps_form = new TabProdSetForm(AppData.GetMall(CurSiteIdData.site_code, CurSiteIdData.site_id), 0, "");
                tps_form.parent = this;
                tps_form.CurSiteIdData = this.CurSiteIdData;

                if (SetManagerOpen)
                    tps_form.CommonCateList = AppData.User.CommonCateList;
                else
                    tps_form.CommonCateList = Program.mf.tabProd1.CommonCateList;

                if (SetManagerOpen)
                    tps_form.MyCateList = AppData.User.MyCateList;
                else
                    tps_form.MyCateList = Program.mf.tabProd1.MyCateList;

                tps_form.StartPosition = FormStartPosition.CenterScreen;

                // In the set manager the form opens modeless; otherwise it blocks this control
                // until closed.
                if (SetManagerOpen)
                    tps_form.Show();
                else
                    tps_form.ShowDialog(this);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 상품세트 삭제 버튼
        /// </summary>
        private void c1Button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation is asked only when at least one row is selected; the message shows
                // the selected count.
                if (grid.GetSelectedRowCount() > 0
                    && AppData.DoConfirm(String.Format("선택하신 {0}건의 세트를 삭제하시겠습니까?\n\n- 삭제 후 복구 할 수 없습니다.", grid.GetSelectedRowCount())))
                {
                    // Selected keys are sent as one comma-separated list.
                    string selected_pks = string.Join(",", grid.GetSelected());

                    bool result = AppData.AmpWeb.DeleteProdSet(AppData.User.AMPKey, AppData.User.ProgramCode, selected_pks);

                    if (result == false)
                    {
                        MessageBox.Show("세트 삭제에 실패하였습니다.");
                        return;
                    }

                    // Reload with no key, so row 2 is selected afterwards.
                    LoadSetList(this.CurSiteIdData, 0);
                }   
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 상품세트 복사 버튼
        /// </summary>
        private void c1Button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows whose number is 0 or less are not sets, so nothing happens.
                int number = Convert.ToInt32(grid.Rows[grid.Row]["number"]);
                if (number > 0)
                {
                    string original_site_code = Convert.ToString(grid.Rows[grid.Row]["site_code"]);
                    string original_site_id = Convert.ToString(grid.Rows[grid.Row]["site_id"]);

                    // The menu is rebuilt on each click: the source mall first, then a separator,
                    // then the other IDs sharing its site code.
                    CopyPopupMenu.Items.Clear();
                    DMall CurOriginalMall = AppData.GetMall(original_site_code, original_site_id);

                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = string.Format("{0} - {1}({2})로 복사", CurOriginalMall.Name, CurOriginalMall.ID, CurOriginalMall.NickName);
                    item.Tag = CurOriginalMall;

                    CopyPopupMenu.Items.Add(item);
                    item.Select();

                    // 구분자
                    CopyPopupMenu.Items.Add(new ToolStripSeparator());

                    //동일한 사이트 코드를 가지고 있는 메뉴 아이템을 만든다.
                    foreach (DMall o in AppData.User.Malls.Where(o => o.Code == original_site_code))
                    {
                        // The source ID is already the first item, so it is not repeated.
                        if (!o.ID.Equals(original_site_id))
                        {
                            item = new ToolStripMenuItem();
                            item.Text = string.Format("{0} - {1}({2})로 복사", o.Name, o.ID, o.NickName);
                            item.Tag = o;

                            CopyPopupMenu.Items.Add(item);
                        }
                    }

                    // Item clicks go to CopyPopupMenu_ItemClicked, which reads the target mall
                    // from the item's Tag.
                    CopyPopupMenu.Show(c1Button3, new System.Drawing.Point(5, 5));
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 상품세트 수정 버튼
        /// </summary>
        private void c1Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The pk argument is ignored; OpenSetDetailWindow always works on grid.Row.
                OpenSetDetailWindow("");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns true on every path, including the early return and any caught exception.
        /// </summary>
        public bool OpenSetDetailWindow(string pk)
        {
            try
            {
                // Users at level "공급처" cannot open the form, matching the hidden buttons.
                if (AppData.User.AMPUserLevel == "공급처") return true;

                int number = Convert.ToInt32(grid.Rows[grid.Row]["number"]);
                if (number > 0)
                {
                    string site_code = Convert.ToString(grid.Rows[grid.Row]["site_code"]);
                    string site_id = Convert.ToString(grid.Rows[grid.Row]["site_id"]);

                    TabProdSetForm tps_form = new TabProdSetForm(AppData.GetMall(site_code, site_id), number, Convert.ToString(grid.Rows[grid.Row]["name"]));
                    tps_form.parent = this;
                    tps_form.CurSiteIdData = this.CurSiteIdData;
                    tps_form.StartPosition = FormStartPosition.CenterScreen;

                    if (SetManagerOpen)
                        tps_form.Show();
                    else
                        tps_form.ShowDialog(this);
                }
            }
            catch (Exception)
            {
            }

            return true;
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // Fixed header rows keep their own text.
                if (grid.Rows.Fixed > e.Row) return;
                switch(grid.Cols[e.Col].Name)
                {
                    case "site_code":
                        // Site codes are drawn as site names.
                        e.Text = AppData.GetSiteName(e.Text);
                        break;
                    case "mall_cate_name":
                        // An all-empty category path ">  >  >" is shown blank.
                        e.Text = (e.Text.Trim().Equals(">  >  >")) ? "" : e.Text;
                        break;
                    case "tid":
                        // Writes the mapped name into the cell's data, not just the drawn text, so
                        // the stored tid in that cell is replaced.
                        if (myCate.ContainsKey(e.Text)) grid.SetData(e.Row, e.Col, myCate[e.Text]);
                        break;
                    case "base_set":
                    case "mini":
                        // Text is blanked so only the images registered in the constructor appear.
                        e.Text = "";
                        break;
                }
            }
            catch
            {
            }
        }

        private void CopyPopupMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                int number = Convert.ToInt32(grid.Rows[grid.Row]["number"]);
                if (number > 0)
                {
                    DMall target_mall = (DMall)e.ClickedItem.Tag;

                    // The menu is hidden before the confirmation dialog opens over it.
                    CopyPopupMenu.Hide();
                    if (AppData.DoConfirm(string.Format("선택하신 세트를 {0} - {1}({2})용으로 복사하시겠습니까?\r\n\r\n- 원본은 유지되고, 해당 아이디의 새로운 세트로 복사됩니다.\r\n- 복사된 세트는 원본 세트명 앞에 (사본) 표시가 붙습니다."
                                            , target_mall.Name, target_mall.ID, target_mall.NickName)))
                    {
                        // A negative result means failure; otherwise it is the new set's key,
                        // which the reload then selects.
                        int result_pk = AppData.AmpWeb.CopyProdSet(AppData.User.AMPKey, AppData.User.ProgramCode, number, target_mall.Code, target_mall.ID);

                        if (result_pk < 0)
                        {
                            MessageBox.Show("세트 복사에 실패하였습니다.");
                            return;
                        }

                        LoadSetList(this.CurSiteIdData, result_pk);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetSearchBT_Click(object sender, EventArgs e)
        {
            // Search text persists and affects every later query until it is changed.
            this.SearchText = SetSearchInput.Text.ToString();
            LoadSetList(CurSiteIdData, 0);
        }

        private void SetSearchInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same path as the search button.
                this.SetSearchBT_Click(null, null);
            }
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            try
            {
                // Button state is left alone while grid.selLoading is set.
                if (!grid.selLoading)
                {
                    // Edit and copy act on grid.Row alone, so they are disabled when several rows
                    // are selected.
                    if (grid.GetSelectedRowCount() > 1)
                        c1Button1.Enabled = c1Button3.Enabled = false;
                    else
                        c1Button1.Enabled = c1Button3.Enabled = true;
                }

                // Row 1 current means the form's Enter key no longer triggers its accept button.
                if (grid.Row == 1 && parent != null)
                    parent.FindForm().AcceptButton = null;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 기본세트,미니 버튼
        /// </summary>
        /// <param name="field">기본세트, 미니 컬럼명</param>
        /// <param name="key">기본세트, 미니 키값</param>
        /// <param name="toggled">버튼 On/Off</param>
        public void ToggleButtonClick(string field, string key, bool toggled)
        {
            try
            {
                string fieldname = "";
                // Label for messages and logs; any other field leaves it empty.
                switch (field)
                {
                    case "base_set":
                        fieldname = "기본세트";
                        break;
                    case "mini":
                        fieldname = "중요세트";
                        break;
                }

                // Uses the grid's current row, not a row found by the key argument.
                CurrentRow = grid.GetCurrentRow();
                DMall CurSetMall = AppData.GetMall(Convert.ToString(CurrentRow["site_code"]), Convert.ToString(CurrentRow["site_id"]));
                
                // 기본세트 지정시 대상몰을 확인후 실행
                if (field == "base_set" & toggled)
                {
                    // Only turning base_set on asks for confirmation; turning it off or changing
                    // mini does not.
                    if (!AppData.DoConfirm(string.Format("선택하신 세트를 {0} - {1}({2})의 기본 세트로 지정 하시겠습니까?",
                                        CurSetMall.Name, CurSetMall.ID, CurSetMall.NickName)))
                        return;
                }

                bool result = AppData.AmpWeb.BaseProdSet(AppData.User.AMPKey, AppData.User.ProgramCode
                                    , Convert.ToInt32(CurrentRow["number"]), CurSetMall.Code, CurSetMall.ID
                                    , field, toggled);

                if (result == false)
                {
                    MessageBox.Show(string.Format("{0} 설정에 실패하였습니다.", fieldname));
                    return;
                }

                try
                {
                    // When base_set is turned on for a row that has a tid, the log text also notes
                    // that tid; logging failures are ignored so the update still completes.
                    AppData.AddDeleteLog(m, "SET",
                                        Convert.ToString(CurrentRow["number"]),
                                        string.Format("{0} {1}됨{2}",
                                                    fieldname,
                                                    (toggled) ? "설정" : "해지",
                                                    (field == "base_set" & toggled && !string.IsNullOrEmpty(Convert.ToString(CurrentRow["tid"]))) ? string.Format("(임의분류 {0} 해지)", CurrentRow["tid"]) : ""));
                }
                catch { }

                // The local row is updated before the reload rebinds the grid.
                CurrentRow[field] = toggled ? "1" : "0";

                LoadSetList(CurSiteIdData, 0);
            }
            catch
            {
                return;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page built from Program.a.buHelpWeb.
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=18");
        }

        /// <summary>
        /// 상품 상단 임의 분류 클릭시 넘어오는 로직
        /// </summary>
        public void LoadMyCateList()
        {
            try
            {
                // A new dictionary replaces the old one, so readers never see a half-cleared map.
                myCate = new Dictionary<string, string>();

                // Rows come ordered by parent, then rid.
                using (var ds = m.GetDataSet(string.Format("select * from {0} order by parent,rid asc", AppData.TB_ShopCate), AppData.TB_ShopCate))
                {
                    DataRowCollection myCateRows = null;
                    try
                    {
                        // The primary key on number is set before the rows are passed to
                        // GetMyCateName; an empty table leaves myCateRows null.
                        ds.Tables[0].PrimaryKey = new DataColumn[] { ds.Tables[0].Columns["number"] };
                        myCateRows = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows : null;
                    }
                    catch { }

                    String myName = "";
                    Int32 parent = 0;

                    ds.Tables[0].AsEnumerable().ToList().ForEach(o => {

                        parent = Convert.ToInt32(o["parent"]);

                        // Top-level rows (parent 0 or less) use cname directly; child rows get
                        // their name from ProdProcess.GetMyCateName.
                        myName = (parent > 0) ? ProdProcess.GetMyCateName(Convert.ToString(o["number"]), myCateRows, o) : Convert.ToString(o["cname"]);

                        // Add throws on a duplicate number; the outer catch then ends the loop,
                        // leaving a partial map.
                        myCate.Add(Convert.ToString(o["number"]), myName);
                    });
                } // using - close
            }
            catch { }
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            string programcode = AppData.User.ProgramCode;
            if (programcode == "amp_rallezo")
            {
                // kp 스크롤 문제 픽스
                scrollBarPoint = grid.ScrollPosition;
                grid.ScrollPosition = scrollBarPoint;
            }
        }
    }
}
