/*
 * Builds the MySQL WHERE clause for the order list. It reads the current user's malls and flags,
 * the filter controls on the main form (Program.mf and its tabOrder1), and the search state of the
 * parent order tab. Each condition is added as one string to the caller-supplied list wh, and the
 * list is joined with AND at the end. In new-window mode most screen filters are skipped and only
 * a one-year wdate window applies. A non-"part" keyword search hands the list to
 * GetOrderWhereSQL_Type and continues with the list it returns. A missing form or tab state, or
 * any exception, yields an empty string instead of a clause.
 */
using C1.Win.C1Input;
using CommonData;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Yogesh.Extensions;

namespace EMP
{
    public partial class OrderProcess
    {
        #region SQL 쿼리

        /// <summary>
        /// Returns "" when the main form or the tab state is missing, or when anything throws.
        /// Otherwise it returns the AND-joined conditions, or "1" if none were gathered. The wh
        /// list passed in is modified, even on some early returns.
        /// </summary>
        public static string GetOrderWhereSQL(SQLSelectType type, bool isNewWindowMode, List<SiteIdData> CurSiteIdDataList, string AddOnWhere, List<string> wh,
            TabOrder ParentTabOrder)
        {
            // Stays "" if an exception is caught, so callers get an empty clause rather than a
            // partial one.
            var ret = "";
            // Checked before anything is added to wh, so a null main form leaves the caller's list
            // untouched.
            if (Program.mf == null) return "";
            string[] MAll = null;
            try
            {
                // Each mall becomes an escaped ('code','id') tuple for a row-value IN test.
                MAll = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", MySqlHelper.EscapeString(Convert.ToString(o.Code)), MySqlHelper.EscapeString(Convert.ToString(o.ID)))).ToArray();
                // Always added, even when an early return follows. With one mall (A001, shop1)
                // this yields "((site_code,site_id) IN (('A001','shop1')) OR site_code='A999')".
                // With no malls it is just "(site_code='A999')".
                wh.Add(string.Format("({0}site_code='A999')", ((MAll.Length > 0) ? string.Format("(site_code,site_id) IN (" + string.Join(",", MAll) + ") OR ") : "")));

                if (isNewWindowMode == false)
                {
                    // These three early returns happen after the mall condition is already in wh,
                    // so the caller's list still holds it.
                    if (CurSiteIdDataList == null) return "";
                    if (ParentTabOrder == null) return "";
                    if (ParentTabOrder.MyCateList == null) return "";

                    wh.Add("ocode!=''");

                    // The 카운팅_셀렉트 type skips every filter in this block. Star/black flags, CS
                    // state, codes, dates and the later filters still apply.
                    if (type != SQLSelectType.카운팅_셀렉트)
                    {
                        // Skipped for the 카운팅 type, for an empty list, or when any entry has mode
                        // 전체社. An All社 entry matches on site_code alone. For example, {A001, All社}
                        // and {A002, y} give "((site_code = 'A001') or (site_code = 'A002' and
                        // site_id = 'y'))".
                        if (type != SQLSelectType.카운팅 && CurSiteIdDataList.Any(o => o.mode == SiteIdMode.전체社) == false && CurSiteIdDataList.Count > 0)
                        {
                            wh.Add(string.Format("({0})",
                                string.Join(" or ", (from CurSiteIdData in CurSiteIdDataList
                                                     select string.Format(@"(site_code = '{0}'{1})", MySqlHelper.EscapeString(Convert.ToString(CurSiteIdData.site_code)), CurSiteIdData.mode == SiteIdMode.All社 ? "" : string.Format(" and site_id = '{0}'", MySqlHelper.EscapeString(Convert.ToString(CurSiteIdData.site_id))))).ToArray())));
                        }
                        // The selected states are cast to OrderState and written by enum name. For
                        // example, two states give "state in ('X','Y')".
                        if (ParentTabOrder.SearchNowStateAll == false)
                            wh.Add(string.Format("state in ('{0}')", string.Join("','", ParentTabOrder.SearchNowState.Cast<OrderState>().Select(o => o.ToString()).ToArray())));

                        // A 전체 entry, or an empty list, means no tid filter.
                        if (ParentTabOrder.MyCateList.Any(o => o == "전체") == false && ParentTabOrder.MyCateList.Count > 0)
                        {
                            // The entries are joined with '|' and then split again. An entry that
                            // itself contains '|' becomes several tid values. For example,
                            // ["a","b|c"] gives "(tid = 'a' or tid = 'b' or tid = 'c')".
                            var cates = string.Join("|", ParentTabOrder.MyCateList.ToArray());
                            wh.Add(string.Format("({0})", string.Join(" or ", cates.Split('|').Select(o => o).Select(o => string.Format("tid = '{0}'", MySqlHelper.EscapeString(o))).ToArray())));
                        }
                        // The stock filter reads tabOrder1 on the main form, not ParentTabOrder.
                        // 매칭 requires a match, 자동 and 수동 split matches by matchtype, and any other
                        // value requires no match.
                        if (AppData.User.OrderStock && Program.mf.tabOrder1.SearchStockTypeAll == false && isNewWindowMode == false)
                        {
                            if (Program.mf.tabOrder1.SearchStockType.Equals("매칭"))
                                wh.Add("inven_match='1'");
                            else if (Program.mf.tabOrder1.SearchStockType.Equals("자동"))
                            {
                                wh.Add("inven_match='1'");
                                wh.Add("matchtype!='1'");
                            }
                            else if (Program.mf.tabOrder1.SearchStockType.Equals("수동"))
                            {
                                wh.Add("inven_match='1'");
                                wh.Add("matchtype='1'");
                            }
                            else
                                wh.Add("inven_match!='1'");
                        }
                        // Applies only for the EMP LEADERS program version. Each named type maps
                        // to a leaders_status test. Any other value falls through to 리더스미연동.
                        if (AppData.User.ProgramVersion.Equals("EMP LEADERS") && Program.mf.tabOrder1.SearchLeadersTypeAll == false && isNewWindowMode == false)
                        {
                            if (Program.mf.tabOrder1.SearchLeadersType.Equals("당사출고주문"))
                                wh.Add("leaders_status!='타사출고주문'");
                            else if (Program.mf.tabOrder1.SearchLeadersType.Equals("리더스연동"))
                                wh.Add("(leaders_status='자사판매' || leaders_status='타사판매')");
                            else if (Program.mf.tabOrder1.SearchLeadersType.Equals("자사판매"))
                                wh.Add("leaders_status='자사판매'");
                            else if (Program.mf.tabOrder1.SearchLeadersType.Equals("타사판매"))
                                wh.Add("leaders_status='타사판매'");
                            else if (Program.mf.tabOrder1.SearchLeadersType.Equals("타사출고주문"))
                                wh.Add("leaders_status='타사출고주문'");
                            else
                                wh.Add("leaders_status='리더스미연동'");
                        }
                        // Uses the same SearchLeadersType selection and All flag as the block
                        // above, but maps them to sendLF. Anything other than send or return
                        // becomes 'none'.
                        if (AppData.User.AlnoVioCustom && Program.mf.tabOrder1.SearchLeadersTypeAll == false && isNewWindowMode == false)
                        {
                            if (Program.mf.tabOrder1.SearchLeadersType.Equals("send"))
                                wh.Add("sendLF='send'");
                            else if (Program.mf.tabOrder1.SearchLeadersType.Equals("return"))
                                wh.Add("sendLF='return'");
                            else
                                wh.Add("sendLF='none'");
                        }
                        // Unrecognised states fall through to 미출고.
                        if (AppData.User.aldalixCustom && Program.mf.tabOrder1.SearchAldalixStateAll == false && isNewWindowMode == false)
                        {
                            if (Program.mf.tabOrder1.SearchAldalixState.Equals("출고확정"))
                                wh.Add("aldalix_state='출고확정'");
                            else if (Program.mf.tabOrder1.SearchAldalixState.Equals("출고가능"))
                                wh.Add("aldalix_state='출고가능'");
                            else if (Program.mf.tabOrder1.SearchAldalixState.Equals("부분출고"))
                                wh.Add("aldalix_state='부분출고'");
                            else
                                wh.Add("aldalix_state='미출고'");
                        }
                        if (AppData.User.UseErp || AppData.User.SmartWMS || AppData.User.beldaroCustom)
                        {
                            // The ERP and WMS filters are skipped for the 카운팅 type.
                            if (isNewWindowMode == false && type != SQLSelectType.카운팅)
                            {
                                // This clause restricts to the A004/beldaro01 account plus the
                                // shared out-query. beldaroState makes sure it is added at most
                                // once, even when both ERP filters are active.
                                string beldaro = string.Format("(site_code='A004' and site_id='beldaro01' and {0})", BeldaroProcess.beldaroOutQuery);
                                bool beldaroState = false;

                                if (Program.mf.tabOrder1.SearchErpType1All == false)
                                {
                                    if (AppData.User.beldaroCustom)
                                    {
                                        wh.Add(beldaro);
                                        beldaroState = true;
                                    }
                                    // Values not listed here add no condition, though the beldaro
                                    // clause may already have been added.
                                    switch (Program.mf.tabOrder1.SearchErpType1)
                                    {
                                        case "erpOrder0":
                                            wh.Add("erpOrder='0'");
                                            break;
                                        case "erpOrder1":
                                            wh.Add("erpOrder='1'");
                                            break;
                                        case "none":
                                            wh.Add("sendWMS='none'");
                                            break;
                                        case "ready":
                                            wh.Add("sendWMS='ready'");
                                            break;
                                        case "send":
                                            wh.Add("sendWMS='send'");
                                            break;
                                        case "hold":
                                            wh.Add("sendWMS='hold'");
                                            break;
                                        case "outshipping10":
                                            wh.Add("outshipping1='0'");
                                            break;
                                        case "outshipping11":
                                            wh.Add("outshipping1='1'");
                                            break;
                                    }
                                }

                                // The second ERP filter adds the beldaro clause only if the first
                                // one did not.
                                if (Program.mf.tabOrder1.SearchErpType2All == false)
                                {
                                    if (AppData.User.beldaroCustom && !beldaroState) wh.Add(beldaro);

                                    // As above, unlisted values add nothing beyond the beldaro
                                    // clause.
                                    switch (Program.mf.tabOrder1.SearchErpType2)
                                    {
                                        case "erpSale0":
                                            wh.Add("erpSale='0'");
                                            break;
                                        case "erpSale1":
                                            wh.Add("erpSale='1'");
                                            break;
                                        case "outshipping20":
                                            wh.Add("outshipping2='0'");
                                            break;
                                        case "outshipping21":
                                            wh.Add("outshipping2='1'");
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // Each checked toolbar flag requires its column to be '1'. None of these apply
                    // in new-window mode.
                    if (Program.mf.OrderCKStar.Checked && isNewWindowMode == false) wh.Add("star='1'");
                    if (Program.mf.OrderCKBlack.Checked && isNewWindowMode == false) wh.Add("black='1'");
                    if (Program.mf.OrderCKAirPost.Checked && isNewWindowMode == false) wh.Add("airpost='1'");
                    if (Program.mf.OrderCKOutSkirts.Checked && isNewWindowMode == false) wh.Add("outskirts='1'");

                    if (Program.mf.OrderCKOutSkirts.Checked && isNewWindowMode == false) wh.Add("outskirts='1'");
                    // Both CS boxes checked means any row with a msg3. Only Y requires
                    // msg3_ok='1', and only N requires msg3_ok other than '1'.
                    if (Program.mf.CsY.Checked && Program.mf.CsN.Checked && isNewWindowMode == false)
                        wh.Add("msg3 !=''"); 
                    else if (Program.mf.CsY.Checked && isNewWindowMode == false) wh.Add("msg3 !='' and msg3_ok ='1'");
                    else if (Program.mf.CsN.Checked && isNewWindowMode == false) wh.Add("msg3 !='' and msg3_ok !='1'");

                    // Each code is escaped and matched against either number or ocode. For
                    // example, codes A and B give "(number in ('A','B') or ocode in ('A','B'))".
                    // MultiSearchCodes must be non-null.
                    if (ParentTabOrder.MultiSearchCodes.Length > 0)
                    {
                        wh.Add(string.Format("({0} or {1})",
                            string.Format("number in ({0})", string.Join(",", ParentTabOrder.MultiSearchCodes.ToList().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o))).ToArray())),
                            string.Format("ocode in ({0})", string.Join(",", ParentTabOrder.MultiSearchCodes.ToList().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o))).ToArray()))));
                    }

                    // The date column comes from the selected item's Tag. The range covers whole
                    // days, from the start date at 00:00:00 to the end date at 23:59:59. In
                    // new-window mode it is instead wdate from one year ago up to the end of
                    // today.
                    if (isNewWindowMode == false)
                        wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')", ((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderDateFlag.SelectedItem).Tag.ToString(), Program.mf.OrderSdate.Value.ToString("yyyy-MM-dd"), Program.mf.OrderEdate.Value.ToString("yyyy-MM-dd")));
                    else
                        wh.Add(string.Format("(wdate between '{0} 00:00:00' and '{1} 23:59:59')", DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd")));

                    // Index 0 is the no-filter entry in this and the following combo boxes. Only a
                    // later selection adds a condition.
                    if (Program.mf.OrderDelivFlag.SelectedIndex > 0 && isNewWindowMode == false)
                    {
                        wh.Add(string.Format("deliv_method = '{0}'", MySqlHelper.EscapeString(Convert.ToString(((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderDelivFlag.SelectedItem).Tag))));
                    }

                    // Tag Y requires a non-blank popt, and tag N a blank one. Any other tag adds
                    // nothing.
                    if (Program.mf.OrderOPTFlag.SelectedIndex > 0 && isNewWindowMode == false)
                    {
                        if (((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderOPTFlag.SelectedItem).Tag.Equals("Y"))
                            wh.Add("TRIM(popt) != ''");
                        else if (((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderOPTFlag.SelectedItem).Tag.Equals("N"))
                            wh.Add("TRIM(popt) = ''");
                    }

                    // Tag Y requires a master_code. Any other selected tag requires an empty one.
                    if (Program.mf.OrderMachingFlag.SelectedIndex > 0 && isNewWindowMode == false)
                        wh.Add(((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderMachingFlag.SelectedItem).Tag.ToString().Equals("Y") ? "master_code!=''" : "master_code=''");

                    if (Program.mf.OrderCustomerFlag.SelectedIndex > 0 && isNewWindowMode == false)
                    {
                        // The Tag -my- selects rows with no customer, and -my2- selects rows with
                        // any customer. Any other tag is matched as an exact customer value.
                        var customer = Convert.ToString(((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderCustomerFlag.SelectedItem).Tag);
                        if (customer.Equals("-my-"))
                            wh.Add("customer = ''");
                        else if (customer.Equals("-my2-"))
                            wh.Add("customer != ''");
                        else
                            wh.Add(string.Format("customer = '{0}'", MySqlHelper.EscapeString(customer)));
                    }

                    if (Program.mf.OrderWidFlag.SelectedIndex > 0 && isNewWindowMode == false) wh.Add(string.Format("wid = '{0}'", MySqlHelper.EscapeString(Convert.ToString(((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderWidFlag.SelectedItem).Tag))));
                    if (Program.mf.OrderBrandFlag.SelectedIndex > 0 && isNewWindowMode == false)
                    {
                        // GetOrderBrand returns terms for the chosen brand. Each term is matched
                        // as a substring of pname, popt or popt_plus, and the terms are ORed. An
                        // empty result adds no condition.
                        var barr = Program.mf.tabOrder1.tabOrderGrid1.GetOrderBrand(Convert.ToString(((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderBrandFlag.SelectedItem).Tag));
                        if (barr.Length > 0)
                        {
                            wh.Add(string.Format("({0})",
                                string.Join(" or ", (from o in barr
                                                     select string.Format("(pname like '%{0}%' or popt like '%{0}%' or popt_plus like '%{0}%')", MySqlHelper.EscapeString(o))).ToArray())));
                        }
                    }

                    if (!string.IsNullOrEmpty(Program.mf.OrderKeyword.Text) && isNewWindowMode == false)
                    {
                        // Only the part search type is handled here. Any other type hands wh to
                        // GetOrderWhereSQL_Type.
                        if (((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderSearchType.SelectedItem).Tag.ToString().Equals("part"))
                        {
                            List<string> tmp = new List<string>();
                            string[] searchflag;
                            // The all entry searches every visible field tag except itself. Tags
                            // may hold several comma-separated columns, so they are split and
                            // de-duplicated.
                            if (((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderSearchFlag.SelectedItem).Tag.ToString() == "all")
                            {
                                List<string> tmp2 = new List<string>();
                                foreach (C1.Win.C1Ribbon.RibbonItem o in Program.mf.OrderSearchFlag.Items)
                                {
                                    if (o.Visible.Equals(true) && o.Tag.ToString() != "all")
                                    {
                                        tmp2.AddRange(o.Tag.ToString().Split(','));
                                    }
                                }
                                searchflag = tmp2.Distinct().ToArray();
                            }
                            else searchflag = ((C1.Win.C1Ribbon.RibbonItem)Program.mf.OrderSearchFlag.SelectedItem).Tag.ToString().Split(',');

                            if (searchflag.Length > 0)
                            {
                                foreach (var ss in searchflag)
                                {
                                    // Phone and zip columns are compared with hyphens removed on
                                    // both sides. For example, the keyword "010-1234" becomes
                                    // "REPLACE(otel,'-','') like '%0101234%'".
                                    if (ss == "otel" || ss == "ohtel" || ss == "gtel" || ss == "ghtel" || ss == "gzip")
                                    {
                                        tmp.Add(string.Format("REPLACE({0},'-','') like '%{1}%'", ss, MySqlHelper.EscapeString(Program.mf.OrderKeyword.Text.Replace("-", "").Trim())));
                                    }
                                    else if (ss == "gname" || ss == "oname")
                                    {
                                        // Name columns ignore spaces on both sides, so "Kim Min"
                                        // matches a stored "KimMin".
                                        tmp.Add(string.Format("REPLACE({0},' ','') like '%{1}%'", ss, MySqlHelper.EscapeString(Program.mf.OrderKeyword.Text.Trim().Replace(" ", ""))));
                                    }
                                    else
                                    {
                                        // The remaining columns use a plain substring match on the
                                        // trimmed keyword.
                                        tmp.Add(string.Format("{0} like '%{1}%'", ss, MySqlHelper.EscapeString(Program.mf.OrderKeyword.Text.Trim())));
                                    }
                                }

                                if (tmp.Count > 0)
                                {
                                    // The per-column tests are ORed into a single condition, so
                                    // the keyword may match any one field.
                                    wh.Add(string.Format("({0})", string.Join(" OR ", tmp.ToArray())));
                                }
                            }
                            tmp = null; searchflag = null;
                        }
                        else
                            wh = GetOrderWhereSQL_Type(type, wh);
                    }
                }

                // The 거래처 user level is always limited to its own customer value, in new-window
                // mode as well.
                if (AppData.User.AMPUserLevel == "거래처") wh.Add(string.Format("customer = '{0}'", MySqlHelper.EscapeString(Convert.ToString(AppData.User.UserID))));
                // AddOnWhere is appended as it is, as one more ANDed condition.
                if (string.IsNullOrEmpty(AddOnWhere) == false) wh.Add(AddOnWhere);

                // "1" serves as an always-true clause when no conditions were gathered.
                ret = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
                // This only clears the local reference. The caller's list keeps its added
                // conditions.
                wh = null;
            }
            catch (Exception ex) { }

            // This is either the built clause, or "" when an exception was caught before the join.
            return ret;
        }
        #endregion
    }
}
