/*
 * Hosts a product's option editors in a docking tab control and routes most calls to the editor
 * matching the given TabOPTMode. The default editor sits on the fixed default page. A Qoo10 global
 * editor is added as a second page only when the user's global list holds C003 or C010. Both
 * editors are created lazily inside InvokeExt.InvokeAsync callbacks, so the database handle and
 * insert flag set on this control reach the default editor only once it exists. Several Qoo10
 * queries fall back to cached values or neutral results while that editor is absent.
 * singleOptSaveData separately copies changed master option rows onto matching single-item rows by
 * SKU and logs each sync.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using CommonData;
using EMP.Common.Detail;
using EMP.VelnoVel.Qoo10;
using CommonLib;
using System.Data;
using MySql.Data.MySqlClient;

namespace EMP.VelnoVel.Detail.Panels
{
    public partial class TabProdOpt : UserControl, IOptCopyData
    {
        /// <summary>
        /// Database handle shared with the child editors; _m is the public entry that also forwards
        /// it.
        /// </summary>
        private BeatMysql m { get; set; }

        private TabProdOptGlobalMain tabProdOptGlobalMainQoo10;

        /// <summary>
        /// Setting this forwards the handle to the default editor only if that editor already
        /// exists; an editor created afterwards by ShowTab receives it only when the value is set
        /// again.
        /// </summary>
        public BeatMysql _m
        {
            get { return m; }
            set
            {
                m = value;

                if (tabProdDefaultOpt1 != null)
                {
                    tabProdDefaultOpt1.m = m;
                }
            }
        }

        /// <summary>
        /// Default option editor, created in ShowTab("default") and hosted on tab_opt_default; most
        /// members here assume it exists.
        /// </summary>
        public TabProdDefaultOpt tabProdDefaultOpt1 { get; set; }

        /// <summary>
        /// Like _m, the flag reaches the default editor only when that editor already exists; the
        /// constructor sets it before ShowTab is asked to build the editor.
        /// </summary>
        public bool isInsertMode
        {
            get { return this._isInsertMode; }
            set
            {
                this._isInsertMode = value;
                if (tabProdDefaultOpt1 != null)
                {
                    tabProdDefaultOpt1.isInsertMode = value;
                }
            }
        }

        /// <summary>
        /// Product code handed to both editors by LoadDataAsync; SaveData takes its own code
        /// instead.
        /// </summary>
        public string CurrentCode = "";
        /// <summary>
        /// Option type from the last non-Qoo10 LoadDataAsync, returned by getOptType.
        /// </summary>
        private string default_type = "";
	    /// <summary>
	    /// Qoo10 values from the last Qoo10 LoadDataAsync; qoo10_opt_type feeds getOptType and
	    /// qoo10_opt_type_select is the fallback of opt_type_select.
	    /// </summary>
	    private string qoo10_opt_type = "";
	    private string qoo10_opt_type_select = "";
        private string qoo10_opt_data = "";
        private bool _isInsertMode = true;


        /// <summary>
        /// Builds the designer layout, then queues creation of the default editor and, for
        /// permitted users, the Qoo10 page; tab strips are shown through a further InvokeAsync
        /// call.
        /// </summary>
        public TabProdOpt()
        {
            InitializeComponent();
            isInsertMode = true;
            ShowTab("default");
            setGlovalTab();
            InvokeExt.InvokeAsync(this, c => { this.tabOpt.ShowTabs = true; });
        }

        /// <summary>
        /// Loads option data into the editor chosen by opt_mode through InvokeAsync. Qoo10 creates
        /// its editor if missing, even when setGlovalTab added no page for it, and caches the three
        /// strings. optSlave passes siteIdData to the default editor, while every other mode passes
        /// null.
        /// </summary>
        public void LoadDataAsync(string opt_type, string opt_data, string opt_type_select, TabOPTMode opt_mode, CommonData.SiteIdData siteIdData = null)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                switch (opt_mode)
                {
                    case TabOPTMode.Qoo10:
                        if (tabProdOptGlobalMainQoo10 == null)
                        {
                            tabProdOptGlobalMainQoo10 = new TabProdOptGlobalMain();
                        }
                        qoo10_opt_type = opt_type;
                        qoo10_opt_data = opt_data;
                        qoo10_opt_type_select = opt_type_select;
                        tabProdOptGlobalMainQoo10.LoadData(TabOPTMode.Qoo10, CurrentCode, opt_type, opt_data, opt_type_select);
                        break;
                    case TabOPTMode.optSlave:
                        default_type = opt_type;

                        tabProdDefaultOpt1.LoadData(CurrentCode, opt_type, opt_data, opt_type_select, siteIdData);
                        break;
                    default:
                        default_type = opt_type;

                        tabProdDefaultOpt1.LoadData(CurrentCode, opt_type, opt_data, opt_type_select, null);
                        break;
                }
            });
        }

        /// <summary>
        /// Reads the opt_type, opt_data and opt_type_select columns by name, so the row must carry
        /// all three; a DBNull value becomes an empty string through Convert.ToString.
        /// </summary>
        public void LoadData(string code, DataRow row)
        {
            tabProdDefaultOpt1.LoadOptData2(Convert.ToString(row["opt_type"]), code, Convert.ToString(row["opt_data"]), Convert.ToString(row["opt_type_select"]));
        }

        /// <summary>
        /// With no Qoo10 editor there is nothing to have changed, so false is returned.
        /// </summary>
        public bool HasChanges(string opt_type, string select_sm, TabOPTMode opt_mode)
        {
            if (opt_mode == TabOPTMode.Qoo10)
            {
                if (tabProdOptGlobalMainQoo10 == null)
                {
                    return false;
                }
                return tabProdOptGlobalMainQoo10.HasChanges(opt_type, select_sm);
            }
            return tabProdDefaultOpt1.HasChanges(opt_type, select_sm);
        }

        public string selectOptType(TabOPTMode opt_mode)
        {
            if (opt_mode == TabOPTMode.Qoo10)
            {
                return tabProdOptGlobalMainQoo10.selectOptType();
            }
            return tabProdDefaultOpt1.selectOptType();
        }

        public string selectOptData(TabOPTMode opt_mode)
        {
            if (opt_mode == TabOPTMode.Qoo10)
            {
                if (tabProdOptGlobalMainQoo10 == null)
                {
                    return "";
                }
                return tabProdOptGlobalMainQoo10.selectOptData();
            }
            return tabProdDefaultOpt1.selectOptData();
        }

        /// <summary>
        /// Without a Qoo10 editor the cached value from LoadDataAsync is returned; once the editor
        /// exists the answer is always SM regardless of its contents.
        /// </summary>
        public string opt_type_select(TabOPTMode opt_mode)
        {
            if (opt_mode == TabOPTMode.Qoo10)
            {
                if (tabProdOptGlobalMainQoo10 == null)
                {
                    return qoo10_opt_type_select;
                }
                return "SM";
            }
            return tabProdDefaultOpt1.opt_type_select();
        }

        public bool isChecked(string opt_type, TabOPTMode opt_mode)
        {
            if (opt_mode == TabOPTMode.Qoo10)
            {
                if (tabProdOptGlobalMainQoo10 == null)
                {
                    return false;
                }
                return tabProdOptGlobalMainQoo10.isChecked(opt_type);
            }
            return tabProdDefaultOpt1.isChecked(opt_type);
        }

        /// <summary>
        /// Returns cached types rather than asking the editors, so it reflects the last
        /// LoadDataAsync, not later edits.
        /// </summary>
        public string getOptType(TabOPTMode opt_mode)
        {
            if (opt_mode == TabOPTMode.Qoo10)
            {
                return qoo10_opt_type;
            }
            return default_type;
        }

        /// <summary>
        /// The default editor is always saved; the Qoo10 editor is saved only if it was ever
        /// created, using its single-argument save in both overloads.
        /// </summary>
        public void SaveData(string CurrentCode)
        {
            tabProdDefaultOpt1.SaveData(CurrentCode);
            if (tabProdOptGlobalMainQoo10 != null)
            {
                tabProdOptGlobalMainQoo10.SaveData(CurrentCode);
            }
        }
        public void SaveData(string CurrentCode, CommonData.SiteIdData siteIdData)
        {
            tabProdDefaultOpt1.SaveData(CurrentCode, siteIdData);
            if (tabProdOptGlobalMainQoo10 != null)
            {
                tabProdOptGlobalMainQoo10.SaveData(CurrentCode);
            }
        }

        /// <summary>
        /// When the user switches to the Qoo10 page, the current default option titles are pushed
        /// into the Qoo10 editor through setKorOpt; that page exists only when setGlovalTab created
        /// the editor.
        /// </summary>
        private void tabOpt_SelectedTabChanged(object sender, EventArgs e)
        {
            InvokeExt.InvokeAsync(this, c => {
                if ((sender as C1.Win.C1Command.C1DockingTab).SelectedTab?.Name == "tab_opt_qoo10")
                {
                    tabProdOptGlobalMainQoo10.setKorOpt(tabProdDefaultOpt1.getOptDataTitle());
                }
            });
        }

        /// <summary>
        /// Adds the Qoo10 page only when the user's global list contains C003 or C010; the page is
        /// inserted hidden and made visible after it joins tabOpt.TabPages.
        /// </summary>
        private void setGlovalTab()
        {
            InvokeExt.InvokeAsync(this, c => {
                if (AppData.User.globalList.Contains("C003") || AppData.User.globalList.Contains("C010"))
                {
                    if (tabProdOptGlobalMainQoo10 == null)
                    {
                        tabProdOptGlobalMainQoo10 = new TabProdOptGlobalMain();
                    }
                    //
                    // tabProdOptGlobalMainQoo10
                    //
                    this.tabProdOptGlobalMainQoo10.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.tabProdOptGlobalMainQoo10.Location = new System.Drawing.Point(0, 0);
                    this.tabProdOptGlobalMainQoo10.Name = "tabProdOptGlobalMainQoo10";
                    this.tabProdOptGlobalMainQoo10.TabIndex = 0;

                    C1.Win.C1Command.C1DockingTabPage tab_opt_qoo10 = new C1.Win.C1Command.C1DockingTabPage();
                    tab_opt_qoo10.Controls.Add(this.tabProdOptGlobalMainQoo10);
                    tab_opt_qoo10.Location = new System.Drawing.Point(1, 24);
                    tab_opt_qoo10.Name = "tab_opt_qoo10";
                    tab_opt_qoo10.Dock = System.Windows.Forms.DockStyle.Fill;
                    tab_opt_qoo10.TabIndex = 1;
                    tab_opt_qoo10.Text = "Qoo10(Global)";
                    tab_opt_qoo10.TabVisible = false;
                    this.tabOpt.TabPages.Add(tab_opt_qoo10);

                    tab_opt_qoo10.TabVisible = true;
                }
            });
        }

        /// <summary>
        /// Only the default case exists, so any other country value does nothing, and exceptions
        /// from building the editor are swallowed. The null check makes repeated calls create the
        /// editor once.
        /// </summary>
        public void ShowTab(string country)
        {
            InvokeExt.InvokeAsync(this, c => {
                try
                {
                    switch (country)
                    {
                        case "default":
                            if (tabProdDefaultOpt1 == null)
                            {
                                tabProdDefaultOpt1 = new TabProdDefaultOpt();
                                this.tabProdDefaultOpt1.Dock = System.Windows.Forms.DockStyle.Fill;
                                this.tabProdDefaultOpt1.Parent = tab_opt_default;
                                tabProdDefaultOpt1.ParentControl = this;
                                tabProdDefaultOpt1.tabOPTGridMode = TabOPTGridMode.일반용;
                            }
                            break;
                    }
                }
                catch
                {

                }
           });
        }

        /// <summary>
        /// 기본 옵션 데이터 가져오기.
        /// </summary>
        /// <returns></returns>
        public List<Dictionary<string, string>> getKorOpt()
        {
            return tabProdDefaultOpt1.getOptData();
        }

        /// <summary>
        /// 단건 옵션 변경시 현재 싱글연동 데이터가 있을 방 동기화처리.
        /// </summary>
        public void singleOptSaveData(string[] changed, string code)
        {
            // Nothing to sync unless at least one changed entry mentions options; e.g. {"가격"}
            // returns here while {"옵션1"} continues.
            if(changed.Count(o => o.Contains("옵션")) < 1)
            {
                return;
            }
            
            TabProdOpt1 pinst = new TabProdOpt1();

            Dictionary<string, string> kwhere, params1;
            
            string etc="";

            // msgCheck lets the Yes/No prompt appear at most once per call; mresult keeps that
            // answer for every later SKU row.
            bool msgCheck = false;
            DialogResult mresult = DialogResult.No;
            
            // SKU keys of AppData.changedSingleDic, escaped and joined for an IN list: keys A and
            // B give A','B, which the query wraps as ('A','B'). An empty dictionary gives (''),
            // which can match only empty SKUs that the loop skips.
            string sku_codes = string.Join("','", AppData.changedSingleDic.Select(x=>MySqlHelper.EscapeString(x.Key)).ToArray());
            
            // CONCAT_WS skips the NULLs made from empty option parts, so opt1 Red, opt2 empty and
            // opt3 L yield Red_L with no doubled separator.
            string qry_chk = $@"select number, code, CONCAT_WS('_',if(opt1='',null,opt1),if(opt2='',null,opt2),if(opt3='',null,opt3)) as optNm, sku_code, price, soldout, stock from {AppData.TB_ShopOpt} where sku_code in ('{sku_codes}')";
            DataSet chk_ds = this._m.GetDataSet(qry_chk, "tt");

            //SKU코드가 비어있을 경우 및 분리단품 정보가 없을경우 작업처리x
            try
            {
                //변경된 SKU 데이터.
                foreach(DataRow dr in chk_ds.Tables[0].Rows)
                {
                    // Rows without a SKU cannot be matched to single items.
                    if (dr["sku_code"].ToString( )== "") { continue; }
                    
                    bool isSucc = false;
                    
                    etc = $"select count(*) from {AppData.TB_ShopDetailMallSingle} where sku_code='{ MySqlHelper.EscapeString(dr["sku_code"].ToString()) }'";
                    
                    // The prompt is raised only by the first SKU that has single-item rows; rows
                    // before it see mresult No and are left alone.
                    if( (this._m.SelectCountQuery(etc) > 0) && (msgCheck == false))
                    {//처음에만 체크
                        msgCheck = true;
                    
                        mresult = MessageBox.Show(
                            "SKU코드와 매칭된 분리단품 정보가 존재합니다. \r\n분리단품에도 해당 옵션 정보를 동기화시키겠습니까?\r\n\r\n[예] : 해당 상품을 SKU 기준으로 분리단품에도 모두수정\r\n[아니오] : 마스터 상품만 수정"
                            ,"변경사항 발견",MessageBoxButtons.YesNo,MessageBoxIcon.Question );
                    }
                        
                    if(mresult == DialogResult.Yes)
                    {//옵션명, 금액, 판매여부, 재고 상태 업데이트처리.
                        string mqry = $"SELECT * FROM { AppData.TB_ShopDetailMallSingle } WHERE sku_code = '{ MySqlHelper.EscapeString(dr["sku_code"].ToString()) }'"; //같은 sku중에 사이트가 다른곳이 있을수 있다.
                        DataSet mds = _m.GetDataSet(mqry, AppData.TB_ShopDetailMallSingle);

                        string[] okstates = new string[] { "판매중", "취소대기", "종료대기" };
                        string[] nostate1 = new string[] { "판매중", "수정대기", "취소대기", "종료대기", "승인대기" }; //재고품절대기 업데이트 여부 판정.

                        string mstate = "";

                        foreach(DataRow sr in mds.Tables[0].Rows)
                        {
                            kwhere = new Dictionary<string, string>();
                            
                            mstate = "";
                            
                            // State rule: 판매중, 취소대기 or 종료대기 become 수정대기; if the master row is sold
                            // out, any state in nostate1 becomes 재고품절대기 instead. E.g. 판매중 with
                            // soldout 1 gives 재고품절대기, while 수정대기 with soldout 0 keeps its state
                            // because no state column is written.
                            if (okstates.Contains(sr["single_slave_state"])) { mstate = "수정대기"; }
                            
                            if (dr["soldout"].ToString() == "1")
                            {
                                if (nostate1.Contains(sr["single_slave_state"]))
                                {
                                    mstate = "재고품절대기";
                                }
                            }
                            
                            if(mstate != "")
                            {//수정대기 플래그는 변경.
                                kwhere.Add("single_slave_state", mstate);
                            }
                            
                            // Name, price, stock and edit time are copied from the master row
                            // whatever the state outcome; soldout itself only steers the state.
                            kwhere.Add("sku_code", dr["sku_code"].ToString());
                            kwhere.Add("single_name3", dr["optNm"].ToString());
                            kwhere.Add("single_site_sprice", dr["price"].ToString());
                            kwhere.Add("single_slave_reg_edate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            kwhere.Add("single_site_stock", dr["stock"].ToString());
                            // The where clause pins the row by code, site_id, site_code and
                            // sku_code, so each update touches only the row just read; isSucc
                            // keeps only the last update's result, which decides the log entry or
                            // error below.
                            isSucc = _m.Update(AppData.TB_ShopDetailMallSingle, kwhere, $"code='{ MySqlHelper.EscapeString(sr["code"].ToString()) }' and site_id='{ MySqlHelper.EscapeString(sr["site_id"].ToString()) }' and site_code='{ MySqlHelper.EscapeString(sr["site_code"].ToString()) }' and sku_code='{MySqlHelper.EscapeString(dr["sku_code"].ToString())}'", false, 1, 500);
                        }

                        // A successful sync is logged as a SYSTEM entry in TB_ShopCS against the
                        // master product code; otherwise the user is told the sync failed.
                        if (isSucc)
                        {
                            params1 = new Dictionary<string, string>();
                            params1.Add("wdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            params1.Add("wdate_ymd", DateTime.Now.ToString("yyyyMMdd"));
                            params1.Add("type", "SYSTEM");
                            params1.Add("pcode", dr["code"].ToString());
                            params1.Add("wid", AppData.User.UserID);
                            params1.Add("msg", $"옵션수정으로 [마스터옵션 → 분리단품]이 동기화되었습니다. SKU_CODE :: {dr["sku_code"].ToString() }");
                            
                            isSucc = _m.Insert(AppData.TB_ShopCS, params1, false);
                        }
                        else
                        {
                            MessageBox.Show("마스터옵션과 분리단품이 정상적으로 동기화가 되지 않았습니다.\n관련 증상은 문의로 이관 부탁드립니다.");
                        }
                    }
                }

                // Cleared only when the loop finishes; an exception skips this line and is
                // swallowed, leaving the dictionary for the next call.
                AppData.changedSingleDic.Clear();
            }catch
            {
            }
        }
    }
}
