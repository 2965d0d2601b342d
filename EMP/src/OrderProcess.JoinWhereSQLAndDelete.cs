/*
 * Builds MySQL WHERE text for order list queries from the order tab and ribbon search controls,
 * and deletes orders and CS records with their follow-up bookkeeping. GetOrderWhereSQL_Join
 * appends conditions to the caller's list, qualifying its own columns with the join alias. It
 * hands non-"part" keyword searches to GetOrderWhereSQL_Type, which adds to the same list, and
 * then joins everything with AND. DeleteOrder removes one order or a srcno group, then writes a
 * delete log, lowers shop sale counts, restores stock matches and removes child orders.
 * DeleteOrderCS deletes CS rows and writes a SYSTEM note per order, and DeleteOrderCSUpdate
 * rebuilds an order's msg3 from the CS rows still stored.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// Conditions are added to the wh list passed in, so the caller's list grows as well. Every
        /// column this method adds is written as joinNm + "." + column. The result is the
        /// AND-joined list, "1" when the list ends up empty, or "" when Program.mf is null or any
        /// exception escapes from the body.
        /// </summary>
        public static string GetOrderWhereSQL_Join(SQLSelectType type, bool isNewWindowMode, List<CommonData.SiteIdData> CurSiteIdDataList, string AddOnWhere, List<string> wh, TabOrder ParentTabOrder, string joinNm)
        {
            string returnString = "";
            // Returns before wh is touched, because nearly every filter below reads controls on
            // Program.mf.
            if (Program.mf == null) { return ""; }
            try
            {
                // With no ParentTabOrder, every tab and ribbon filter is skipped. Only the "거래처"
                // customer restriction and AddOnWhere can still be added.
                if (ParentTabOrder != null)
                {
                    // Rows whose ocode is an empty string are left out of every query built with a
                    // tab.
                    wh.Add(string.Format("{0}ocode!=''", joinNm + "."));

                    try
                    {
                        // Each mall of the user becomes a quoted pair ('Code','ID'). Two malls,
                        // for example, give two pairs separated by a comma.
                        var mallKeys = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", o.Code, o.ID)).ToArray();
                        // With malls, the text traced through the formats is
                        // ((j.site_code,j.site_id) IN (pairs) OR j.site_code='A999'). With no
                        // malls it is only (j.site_code='A999'). An exception here is swallowed,
                        // and then no mall condition is added at all.
                        wh.Add(string.Format(@"({0}site_code='A999')", mallKeys.Length > 0 ? string.Format(@"({0}site_code,{0}site_id) IN (", joinNm + ".") + string.Join(",", mallKeys) + ") OR " + joinNm + "." : joinNm + "."));
                    }
                    catch (Exception)
                    { }

                    // For SQLSelectType.카운팅_셀렉트 the site, state, category, stock and ERP filters
                    // of this block are all skipped. The flag, date and keyword filters further
                    // down still apply.
                    if (type != SQLSelectType.카운팅_셀렉트)
                    {
                        // SQLSelectType.카운팅 skips only the site filter. State, category and stock
                        // filters still run.
                        if (type != SQLSelectType.카운팅)
                        {
                            // A site filter is added only when the list is non-empty and no entry
                            // has mode all.
                            if (CurSiteIdDataList.Any(o => o.mode == CommonData.SiteIdMode.all) == false && CurSiteIdDataList.Count > 0)
                            {
                                // A site-mode entry matches on site_code alone, and any other mode
                                // also requires site_id. Entries are OR-ed together, e.g.
                                // ((j.site_code = 'a') or (j.site_code = 'b' and j.site_id =
                                // 'x')).
                                wh.Add(string.Format("({0})", string.Join(" or ", CurSiteIdDataList.Select(CurSiteIdData => string.Format("({0}site_code = '{1}'{2})", joinNm + ".", CurSiteIdData.site_code, CurSiteIdData.mode == CommonData.SiteIdMode.site ? "" : string.Format(" and {0}site_id = '{1}'", joinNm + ".", CurSiteIdData.site_id))).ToArray())));
                            }
                        }
                        if (ParentTabOrder.SearchNowStateAll == false)
                        {
                            // SearchNowState values are cast to CommonData.OrderState and their
                            // enum names joined into one IN list. Two states S1 and S2 give
                            // j.state in ('S1','S2').
                            wh.Add(string.Format("{0}state in ('{1}')", joinNm + ".", string.Join("','", ParentTabOrder.SearchNowState.Cast<CommonData.OrderState>().Select(o => o.ToString()).ToArray())));
                        }

                        // An empty category list, or one holding the "전체" entry, adds no category
                        // filter.
                        if (!ParentTabOrder.MyCateList.Any(o => o == "전체") && ParentTabOrder.MyCateList.Count > 0)
                        {
                            // The entries are joined with '|' and split again, so an entry that
                            // itself contains '|' becomes several tid values. Each value is then
                            // OR-ed as its own tid = '...' test.
                            string temptid = string.Join("|", ParentTabOrder.MyCateList.ToArray());
                            wh.Add(string.Format("({0})", string.Join(" or ", temptid.Split('|').Select(o => string.Format("{0}tid = '{1}'", joinNm + ".", o)).ToArray())));
                        }

                        // The stock filter reads the main tab tabOrder1 rather than
                        // ParentTabOrder. It needs the user's OrderStock option and is not applied
                        // in new window mode.
                        if (AppData.User.OrderStock && Program.mf.tabOrder1.SearchStockTypeAll == false && !isNewWindowMode)
                        {
                            // "매칭" requires inven_match='1', "자동" adds matchtype!='1', and "수동"
                            // adds matchtype='1'. Any other value selects rows with
                            // inven_match!='1'.
                            if (Program.mf.tabOrder1.SearchStockType.Equals("매칭"))
                            {
                                wh.Add(string.Format("{0}inven_match='1'", joinNm + "."));
                            }
                            else if (Program.mf.tabOrder1.SearchStockType.Equals("자동"))
                            {
                                wh.Add(string.Format("{0}inven_match='1'", joinNm + "."));
                                wh.Add(string.Format("{0}matchtype!='1'", joinNm + "."));
                            }
                            else if (Program.mf.tabOrder1.SearchStockType.Equals("수동"))
                            {
                                wh.Add(string.Format("{0}inven_match='1'", joinNm + "."));
                                wh.Add(string.Format("{0}matchtype='1'", joinNm + "."));
                            }
                            else
                            {
                                wh.Add(string.Format("{0}inven_match!='1'", joinNm + "."));
                            }
                        }

                        // ERP and WMS filters apply when the user has UseErp or SmartWMS, outside
                        // new window mode and except for SQLSelectType.카운팅.
                        if ((AppData.User.UseErp || AppData.User.SmartWMS) && isNewWindowMode == false && type != SQLSelectType.카운팅)
                        {
                            if (!Program.mf.tabOrder1.SearchErpType1All)
                            {
                                // A SearchErpType1 value not listed in this switch adds no
                                // condition.
                                switch (Program.mf.tabOrder1.SearchErpType1)
                                {
                                    case "erpOrder0":
                                        wh.Add(string.Format("{0}erpOrder='0'", joinNm + "."));
                                        break;
                                    case "erpOrder1":
                                        wh.Add(string.Format("{0}erpOrder='1'", joinNm + "."));
                                        break;
                                    case "none":
                                        wh.Add(string.Format("{0}sendWMS='none'", joinNm + "."));
                                        break;
                                    case "ready":
                                        wh.Add(string.Format("{0}sendWMS='ready'", joinNm + "."));
                                        break;
                                    case "send":
                                        wh.Add(string.Format("{0}sendWMS='send'", joinNm + "."));
                                        break;
                                    case "hold":
                                        wh.Add(string.Format("{0}sendWMS='hold'", joinNm + "."));
                                        break;
                                }
                            }
                            if (!Program.mf.tabOrder1.SearchErpType2All)
                            {
                                // As with the first switch, an unlisted SearchErpType2 value adds
                                // nothing.
                                switch (Program.mf.tabOrder1.SearchErpType2)
                                {
                                    case "erpSale0":
                                        wh.Add(string.Format("{0}erpSale='0'", joinNm + "."));
                                        break;
                                    case "erpSale1":
                                        wh.Add(string.Format("{0}erpSale='1'", joinNm + "."));
                                        break;
                                }
                            }

                        }
                    }


                    // Each checked flag box adds an equality test on its column, and all such
                    // tests must hold together. The boxes are ignored in new window mode.
                    if (Program.mf.OrderCKStar.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}star='1'", joinNm + "."));
                    }

                    if (Program.mf.OrderCKBlack.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}black='1'", joinNm + "."));
                    }

                    if (Program.mf.OrderCKAirPost.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}airpost='1'", joinNm + "."));
                    }

                    if (Program.mf.OrderCKOutSkirts.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}outskirts='1'", joinNm + "."));
                    }

                    if (Program.mf.OrderCKOutSkirts.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}outskirts='1'", joinNm + "."));
                    }

                    // Both CS boxes checked means any non-empty msg3. Only CsY adds msg3_ok='1',
                    // and only CsN adds msg3_ok!='1'. With neither box checked, no CS condition is
                    // added.
                    if (Program.mf.CsY.Checked && Program.mf.CsN.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}msg3 !=''", joinNm + "."));
                    }
                    else if (Program.mf.CsY.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}msg3 !='' and {0}msg3_ok ='1'", joinNm + "."));
                    }
                    else if (Program.mf.CsN.Checked && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}msg3 !='' and {0}msg3_ok !='1'", joinNm + "."));
                    }

                    // Each code is escaped and quoted, and a row matches when either its number or
                    // its ocode is in the list. Codes A and B give (j.number in ('A','B') or
                    // j.ocode in ('A','B')).
                    if (ParentTabOrder.MultiSearchCodes.Length > 0)
                    {
                        wh.Add(string.Format("({0} or {1})",
                                             string.Format("{0}number in ({1})", joinNm + ".", string.Join(",", ParentTabOrder.MultiSearchCodes.ToList().Select(o => string.Format("'{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(o))).ToArray())),
                                             string.Format("{0}ocode in ({1})", joinNm + ".", string.Join(",", ParentTabOrder.MultiSearchCodes.ToList().Select(o => string.Format("'{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(o))).ToArray()))
                                            ));
                    }

                    // The date column comes from the Tag of the selected OrderDateFlag item. The
                    // range covers whole days, from the start date at 00:00:00 through the end
                    // date at 23:59:59.
                    if (!isNewWindowMode)
                    {
                        wh.Add(string.Format("({0}{1} between '{2} 00:00:00' and '{3} 23:59:59')", joinNm + ".", Program.mf.OrderDateFlag.SelectedItem.Tag.ToString(), Program.mf.OrderSdate.Value.ToString("yyyy-MM-dd"), Program.mf.OrderEdate.Value.ToString("yyyy-MM-dd")));
                    }
                    else
                    {
                        // New window mode ignores the date controls and always searches wdate from
                        // one year before today through the end of today.
                        wh.Add(string.Format("({0}wdate between '{1} 00:00:00' and '{2} 23:59:59')", joinNm + ".", System.DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd"), System.DateTime.Now.ToString("yyyy-MM-dd")));
                    }
                    #region [검색필터]

                    // In each of these combo filters, index 0 means no filter.
                    if (Program.mf.OrderDelivFlag.SelectedIndex > 0 && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}deliv_method = '{1}'", joinNm + ".", Program.mf.OrderDelivFlag.SelectedItem.Tag));
                    }

                    // Only the tags "Y" and "N" add a condition. TRIM makes an option made only of
                    // spaces count as empty.
                    if (Program.mf.OrderOPTFlag.SelectedIndex > 0 && !isNewWindowMode)
                    {
                        if (Program.mf.OrderOPTFlag.SelectedItem.Tag.Equals("Y"))
                        {
                            wh.Add(string.Format("TRIM({0}popt) != ''", joinNm + "."));
                        }
                        else if (Program.mf.OrderOPTFlag.SelectedItem.Tag.Equals("N"))
                        {
                            wh.Add(string.Format("TRIM({0}popt) = ''", joinNm + "."));
                        }
                    }

                    if (Program.mf.OrderMachingFlag.SelectedIndex > 0 && !isNewWindowMode)
                    {
                        // The tag "Y" keeps rows that have a master_code. Any other tag keeps rows
                        // whose master_code is empty.
                        wh.Add(Program.mf.OrderMachingFlag.SelectedItem.Tag.ToString().Equals("Y") ? string.Format("{0}master_code!=''", joinNm + ".") : string.Format("{0}master_code=''", joinNm + "."));
                    }

                    if (Program.mf.OrderCustomerFlag.SelectedIndex > 0 && !isNewWindowMode)
                    {
                        string temp = Convert.ToString(Program.mf.OrderCustomerFlag.SelectedItem.Tag);
                        // "-my-" matches an empty customer and "-my2-" any non-empty customer.
                        // Every other tag is compared to customer as an exact value.
                        if (temp.Equals("-my-"))
                        {
                            wh.Add(string.Format("{0}customer = ''", joinNm + "."));
                        }
                        else if (temp.Equals("-my2-"))
                        {
                            wh.Add(string.Format("{0}customer != ''", joinNm + "."));
                        }
                        else
                        {
                            wh.Add(string.Format("{0}customer = '{1}'", joinNm + ".", temp));
                        }
                    }

                    if (Program.mf.OrderWidFlag.SelectedIndex > 0 && !isNewWindowMode)
                    {
                        wh.Add(string.Format("{0}wid = '{1}'", joinNm + ".", Program.mf.OrderWidFlag.SelectedItem.Tag));
                    }

                    if (Program.mf.OrderBrandFlag.SelectedIndex > 0 && !isNewWindowMode)
                    {
                        // Each brand string returned by the grid is matched as a substring in
                        // pname, popt, popt_plus or gaddress. The brands are OR-ed, and an empty
                        // array adds no condition.
                        var brands = Program.mf.tabOrder1.tabOrderGrid1.GetOrderBrand(Convert.ToString(Program.mf.OrderBrandFlag.SelectedItem.Tag));
                        if (brands.Length > 0)
                        {
                            wh.Add(string.Format("({0})", string.Join(" or ", brands.Select(o => string.Format("({0}pname like '%{1}%' or {0}popt like '%{1}%' or {0}popt_plus like '%{1}%' or {0}gaddress like '%{1}%')", joinNm + ".", MySql.Data.MySqlClient.MySqlHelper.EscapeString(o))).ToArray())));
                        }
                    }
                    #endregion

                    // The keyword is used only when it is non-empty. "part" builds a substring
                    // search here, and every other search type goes to GetOrderWhereSQL_Type.
                    if (!string.IsNullOrEmpty(Program.mf.OrderKeyword.Text) && !isNewWindowMode)
                    {
                        var ss = Program.mf.OrderSearchType.SelectedItem.Tag.ToString();
                        if (ss.Equals("part"))
                        {
                            List<string> wh2 = new List<string>();
                            string[] temp;
                            // "all" gathers the comma-separated column lists from the Tags of
                            // every visible item except "all". Distinct then drops columns named
                            // by more than one item.
                            if (Program.mf.OrderSearchFlag.SelectedItem.Tag.ToString() == "all")
                            {
                                List<string> list = new List<string>();
                                foreach (C1.Win.C1Ribbon.RibbonItem vv in Program.mf.OrderSearchFlag.Items)
                                {
                                    if (vv.Visible.Equals(true) && vv.Tag.ToString() != "all")
                                    {
                                        list.AddRange(vv.Tag.ToString().Split(','));
                                    }
                                }
                                temp = list.Distinct().ToArray();
                            }
                            else
                            {
                                temp = Program.mf.OrderSearchFlag.SelectedItem.Tag.ToString().Split(',');
                            }
                            if (temp.Length > 0)
                            {
                                foreach (var item in temp)
                                {
                                    // For these phone and zip columns, hyphens are removed from
                                    // both the stored value and the keyword. A keyword "12-34"
                                    // therefore matches a stored "1234" and the reverse.
                                    if (item == "otel" || item == "ohtel" || item == "gtel" || item == "ghtel" || item == "gzip")
                                    {
                                        wh2.Add(string.Format("REPLACE({0}{1},'-','') like '%{2}%'", joinNm + ".", item, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Program.mf.OrderKeyword.Text.Replace("-", "").Trim())));
                                    }
                                    else
                                    {
                                        wh2.Add(string.Format("{0}{1} like '%{2}%'", joinNm + ".", item, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Program.mf.OrderKeyword.Text.Trim())));
                                    }
                                }

                                if (wh2.Count > 0)
                                {
                                    // The per-column tests form one OR group, so a hit in any
                                    // chosen column is enough.
                                    wh.Add(string.Format("({0})", string.Join(" OR ", wh2.ToArray())));
                                }
                            }

                            wh2 = null;
                            temp = null;
                        }
                        else
                        {
                            // GetOrderWhereSQL_Type adds to and returns this same list, and its
                            // columns carry no joinNm prefix.
                            wh = GetOrderWhereSQL_Type(type, wh);
                        }
                    }
                }

                // This runs even when ParentTabOrder is null, restricting "거래처" users to rows
                // whose customer equals their user ID.
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    wh.Add(string.Format("{0}customer = '{1}'", joinNm + ".", AppData.User.UserID));
                }

                if (string.IsNullOrEmpty(AddOnWhere) == false)
                {
                    // AddOnWhere is appended unchanged, as the last condition.
                    wh.Add(AddOnWhere);
                }

                // "1" keeps a surrounding WHERE valid when no condition was added.
                returnString = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
                wh = null;
            }
            catch (Exception)
            { }

            return returnString;
        }

        

        /// <summary>
        /// Adds at most one condition to wh: an OR over one group per search column. The search
        /// type comes from OrderSearchType and the columns from OrderSearchFlag2, and column names
        /// are used without any alias prefix. Exceptions are swallowed, and wh is returned with
        /// whatever was added before the failure.
        /// </summary>
        public static List<string> GetOrderWhereSQL_Type(SQLSelectType type, List<string> wh)
        {
            try
            {
                var addSqlOr = new List<string>();
                var addSqlOr2 = new List<string>();

                var tempOrderWhereSQLSub = "";

                string searchType = "";
                string flag = "";

                string[] tempDic = new string[0];

                // searchType and flag are always empty at this point, so both are read from the
                // ribbon.
                if (string.IsNullOrEmpty(searchType))
                {
                    searchType = Program.mf.OrderSearchType.SelectedItem.Tag.ToString();
                }

                if (string.IsNullOrEmpty(flag))
                {
                    flag = Program.mf.OrderSearchFlag2.SelectedItem.Tag.ToString();
                }

                // "all" takes the columns of every OrderSearchFlag2 item except "all", whatever
                // its visibility, and keeps repeated columns.
                if (flag.Equals("all"))
                {
                    foreach (C1.Win.C1Ribbon.RibbonItem vv in Program.mf.OrderSearchFlag2.Items)
                    {
                        if (vv.Tag.ToString() != "all")
                        {
                            addSqlOr.AddRange(vv.Tag.ToString().Split(','));
                        }
                    }
                    tempDic = addSqlOr.ToArray();
                }
                else
                {
                    tempDic = flag.Split(',');
                }

                if (tempDic.Length > 0)
                {
                    foreach (string isplit in tempDic)
                    {
                        tempOrderWhereSQLSub = "";
                        switch (searchType)
                        {
                            case "perfact":
                            {
                                // groupkey is compared through concat(groupkey) against the whole
                                // trimmed keyword. The continue skips the break with the same
                                // effect.
                                if (isplit.Equals("groupkey"))
                                {
                                    addSqlOr2.Add(string.Format("concat({0}) = '{1}'", isplit, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Program.mf.OrderKeyword.Text.Trim())));
                                    continue;
                                }
                                else
                                {
                                    var sv = isplit;
                                    // With UseCti, hyphens are stripped only from the stored *tel
                                    // column. The keyword is compared as typed, trimmed.
                                    if (AppData.User.UseCti && isplit.EndsWith("tel"))
                                    {
                                        sv = "replace(" + isplit + ", '-', '')";
                                    }
                                    addSqlOr2.Add(string.Format("{0} = '{1}'", sv, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Program.mf.OrderKeyword.Text.Trim())));
                                }
                                break;
                            }
                            case "and":
                                {
                                    // Splitting on single spaces keeps empty pieces, so a double
                                    // space adds a like '%%' test that any non-null value passes.
                                    string[] temp = Program.mf.OrderKeyword.Text.ToString().Split(' ');
                                    for (int i = 0; i < temp.Length; i++)
                                    {
                                        var v = temp[i];
                                        if (tempOrderWhereSQLSub.ToString() != "")
                                        {
                                            // The words are AND-ed within one column. "ab cd" on
                                            // oname gives ((oname like '%ab%') AND (oname like
                                            // '%cd%')).
                                            tempOrderWhereSQLSub += " AND " + string.Format("({0} like '%{1}%')", isplit, MySql.Data.MySqlClient.MySqlHelper.EscapeString(v.Trim()));
                                        }
                                        else
                                        {
                                            tempOrderWhereSQLSub += string.Format("({0} like '%{1}%')", isplit, MySql.Data.MySqlClient.MySqlHelper.EscapeString(v.Trim()));
                                        }
                                    }
                                    addSqlOr2.Add(string.Format(@"({0})", tempOrderWhereSQLSub));
                                    break;
                                }
                            case "or":
                                {
                                    // Empty pieces are dropped, and the words are OR-ed within one
                                    // column.
                                    string[] temp = Program.mf.OrderKeyword.Text.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    for (int i = 0; i < temp.Length; i++)
                                    {
                                        var v = temp[i];

                                        if (tempOrderWhereSQLSub.ToString() != "")
                                        {
                                            tempOrderWhereSQLSub += " OR " + string.Format("({0} like '%{1}%')", isplit, MySql.Data.MySqlClient.MySqlHelper.EscapeString(v.Trim()));
                                        }
                                        else
                                        {
                                            tempOrderWhereSQLSub += string.Format("({0} like '%{1}%')", isplit, MySql.Data.MySqlClient.MySqlHelper.EscapeString(v.Trim()));
                                        }
                                    }
                                    // A keyword made only of spaces leaves no words, so this
                                    // column adds no group.
                                    if (tempOrderWhereSQLSub != "")
                                        addSqlOr2.Add(string.Format(@"({0})", tempOrderWhereSQLSub));
                                    break;
                                }
                        }
                    }
                    if (addSqlOr2.Count > 0)
                    {
                        // The column groups are OR-ed, so a row qualifies when any chosen column
                        // satisfies its group.
                        wh.Add(string.Format("({0})", string.Join(" OR ", addSqlOr2.ToArray())));
                    }
                }
                addSqlOr = null;
                addSqlOr2 = null;
                tempDic = null;
            }
            catch (Exception)
            { }

            return wh;
        }

        /// <summary>
        /// m runs the order and stock queries, and the optional m2 writes the delete log and shop
        /// sale counts. dt is cleared and refilled with the order row in the single-number path.
        /// Returns true only when the main delete removed at least one row.
        /// </summary>
        public static bool DeleteOrder(CommonLib.BeatMysql m, CommonLib.BeatMysql m2, string CurrentCode, DataTable dt, string deleteType = "DIRECT")
        {
            string strSQL;
            string oname = "";
            string msg = "";
            string count = "";
            string master_code = "";
            string pcode = "";
            string site_code = "";
            string site_id = "";

            // A code of the form srcno_N is replaced by the comma-separated numbers of all orders
            // whose srcno is N, e.g. "101,102". With no such orders the method returns false.
            if (CurrentCode.Contains("srcno_"))
            {
                var tt = CurrentCode.Split('_');
                strSQL = string.Format("select group_concat(CONVERT(number, CHAR(10))) as number from {0} where srcno={1} group by srcno", AppData.TB_Order, tt[1]);
                // In this path oname, msg and master_code stay empty. The log entry is therefore
                // blank and the sale count restore below is skipped.
                CurrentCode = m.SelectFieldQuery(strSQL);
                if (string.IsNullOrEmpty(CurrentCode)) { return false; }
            }
            else
            {
                strSQL = string.Format("select * from {0} where number={1}", AppData.TB_Order, CurrentCode);
                dt.Rows.Clear();
                m.FillDataSet(strSQL, ref dt);
                if (dt.Rows.Count > 0)
                {
                    var v = CommonData.AppUtils.getInt(System.Convert.ToString(dt.Rows[0]["srcno"]));
                    // A row with a non-zero srcno is not deleted on its own, and the method
                    // returns false.
                    if (v != 0) { return false; }

                    oname = dt.Rows[0]["oname"].ToString();
                    // The log text names the site, ocode, oname and state. deleteType "AUTO"
                    // appends a fixed note.
                    msg = string.Format("{0} {1} {2} [{3}] 주문 삭제 {4}", AppData.GetSiteName(dt.Rows[0]["site_code"].ToString()), dt.Rows[0]["ocode"], dt.Rows[0]["oname"], dt.Rows[0]["state"], deleteType == "AUTO" ? "(개인정보 파기 기능에 의해 주문정보가 자동으로 삭제 되었습니다)" : "");

                    int amp_match_pcode = 0;
                    // A missing mall row or a non-numeric amp_match_pcode leaves 0. Site B378 is
                    // forced to 1, and 1 makes pcode3 stand in for pcode.
                    try { amp_match_pcode = Convert.ToInt32(AppData.MallTable.Rows.Find(dt.Rows[0]["site_code"])["amp_match_pcode"]); } catch { }
                    if (dt.Rows[0]["site_code"].ToString() == "B378") { amp_match_pcode = 1; }

                    // An ocode containing "복사주문" sets count to "0", which blocks the sale count
                    // restore below.
                    count = System.Convert.ToString(dt.Rows[0]["ocode"]).Contains("복사주문") ? "0" : dt.Rows[0]["count"].ToString();
                    master_code = dt.Rows[0]["master_code"].ToString();
                    pcode = amp_match_pcode == 1 ? dt.Rows[0]["pcode3"].ToString() : dt.Rows[0]["pcode"].ToString();
                    site_code = dt.Rows[0]["site_code"].ToString();
                    site_id = dt.Rows[0]["site_id"].ToString();
                }
            }
            // The IN clause serves both the single number and the srcno list.
            strSQL = string.Format("delete from {0} where number in ({1})", AppData.TB_Order, CurrentCode);
            if (m.Execute(strSQL) > 0)
            {
                try
                {
                    TOrder.TabOrderGrid.real_deleted_order_count++;
                }
                catch
                { }

                if (m2 != null)
                {
                    // The delete log is written whenever m2 is given, in both paths.
                    AppData.AddDeleteLog(m2, "ORDER", oname, msg);
                    // Restoring sale counts needs master_code, pcode, a count other than "0", and
                    // a deleteType other than AUTO.
                    if (string.IsNullOrEmpty(master_code) == false && string.IsNullOrEmpty(pcode) == false && count != "0" && deleteType != "AUTO")
                    {
                        // site_buy drops by count on the matching detail row. Only when exactly
                        // one row changes does the shop's buy total drop by the same amount, e.g.
                        // count 3 lowers both by 3.
                        if (m2.Execute(string.Format(@"UPDATE {0} SET site_buy=site_buy-{1} where code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code='{5}';", AppData.TB_ShopDetailMall, CommonData.AppUtils.getInt(count), MySql.Data.MySqlClient.MySqlHelper.EscapeString(master_code), MySql.Data.MySqlClient.MySqlHelper.EscapeString(site_code), MySql.Data.MySqlClient.MySqlHelper.EscapeString(site_id), MySql.Data.MySqlClient.MySqlHelper.EscapeString(pcode))) == 1)
                        {
                            m2.Execute(string.Format(@"UPDATE {0} SET buy=buy-{1} where code='{2}';", AppData.TB_Shop, CommonData.AppUtils.getInt(count), MySql.Data.MySqlClient.MySqlHelper.EscapeString(master_code)));
                        }
                    }
                }
                // Each order_pk link in TB_OrderInven gets a SYSTEM record with matchYN N and its
                // stock as stock_match, written through m and the separate m3 connection. add_msg
                // depends on whether m2 was given.
                if (AppData.User.OrderStock && deleteType != "AUTO")
                {
                    using (var m3 = new CommonLib.BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                    {
                        // Only TB_Order rows were deleted above, so the inventory links are still
                        // readable here.
                        using (var ds = m.GetDataSet(string.Format("select * from {0} where order_pk in ({1})", AppData.TB_OrderInven, CurrentCode), AppData.TB_OrderInven))
                        {
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                Dictionary<string, string> dicColumns = new Dictionary<string, string>();
                                dicColumns.Add("type", "SYSTEM");
                                dicColumns.Add("add_msg", m2 == null ? "마감주문상태 복원" : "매칭된 주문삭제");
                                dicColumns.Add("order_pk", row["order_pk"].ToString());
                                dicColumns.Add("matchYN", "N");
                                dicColumns.Add("master_code", row["master_code"].ToString());
                                dicColumns.Add("sku_code", row["sku_code"].ToString());
                                dicColumns.Add("stock_match", row["stock"].ToString());

                                OrderStockProcess.InsertOptInvenData(m, m3, dicColumns);
                            }
                        }
                    }
                }

                // Child orders whose srcno is one of the deleted numbers go last. Their result is
                // not checked, and the method still returns true.
                strSQL = string.Format("delete from {0} where srcno in ({1})", AppData.TB_Order, CurrentCode);
                m.Execute(strSQL);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CurrentCode holds CS record numbers, which are quoted into the IN list, and Table
        /// overrides the table they are deleted from. OrderNumber[i] is paired with CurrentCode[i],
        /// so OrderNumber must not be longer than CurrentCode.
        /// </summary>
        public static bool DeleteOrderCS(CommonLib.BeatMysql m, string[] CurrentCode, string[] OrderNumber, string Table = null)
        {
            string temp = "'" + string.Join("','", CurrentCode) + "'";
            string strSQL = string.Format("delete from {0} where number in ({1})", Table ?? AppData.TB_OrderCS, temp);
            // No notes are written when nothing was deleted, and false is returned.
            if (m.Execute(strSQL) > 0)
            {
                if (OrderNumber.Length > 0)
                {
                    for (int i = 0; i < OrderNumber.Length; i++)
                    {
                        Dictionary<string, string> dicColumns = new Dictionary<string, string>();
                        dicColumns.Add("wdate", "__FUNC__NOW()");
                        dicColumns.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                        dicColumns.Add("type", "SYSTEM");
                        dicColumns.Add("pnumber", OrderNumber[i]);
                        dicColumns.Add("wid", AppData.User.UserID);
                        dicColumns.Add("msg", string.Format("{0} 님께서 CS(#{1})기록을 삭제하셨습니다.", AppData.User.UserID, CurrentCode[i]));
                        // Notes always go into AppData.TB_OrderCS, even when Table named another
                        // table.
                        m.Insert(AppData.TB_OrderCS, dicColumns);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// OrderCode must parse as an int for GetOrderCS. The remaining CS messages, joined with
        /// CRLF, become the order's msg3, and no CS rows leave msg3 empty. Returns true when the
        /// update affected a row.
        /// </summary>
        public static bool DeleteOrderCSUpdate(CommonLib.BeatMysql m, string OrderCode)
        {
            List<string> Msgs = new List<string>();
            using (var ds = GetOrderCS(m, System.Convert.ToInt32(OrderCode)))
            {
                ds.Tables[AppData.TB_OrderCS].AsEnumerable().ToList().ForEach(o => { Msgs.Add(o["msg"].ToString()); });
            }

            string strSQL = string.Format("update {0} set msg3='{1}' where number in ({2})", AppData.TB_Order, MySql.Data.MySqlClient.MySqlHelper.EscapeString(string.Join("\r\n", Msgs.ToArray())), OrderCode);
            Msgs = null;

            if (m.Execute(strSQL) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
