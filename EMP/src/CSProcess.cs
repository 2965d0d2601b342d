/*
 * Stores, reads and updates customer-service inquiry rows in AppData.TB_CS through BeatMysql, and
 * keeps a log of them in AppData.TB_Cs_cmt. Incoming lists get master codes from CodeMapping and
 * are then inserted by AddCSData, which counts duplicate keys. ChangeState moves rows between
 * CSState values and writes a SYSTEM log line through AddCSLog for each change it makes. The WHERE
 * builders join clause strings with AND, and several of them read the search controls on
 * Program.mf, so the main form must exist before they are called. Answers are written one at a
 * time by SaveCS, or in bulk by SetCSSkin through the connection's data adapter.
 */
using C1.Win.C1Ribbon;
using CommonData;
using CommonLib;
using EMP.Common;
using EMP.emp_omp.kr.co.fenralix.amp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    public class CSProcess
    {
        /// <summary>
        /// Each key is a current state name, and its list holds the state names the static
        /// constructor allows next. 전송완료 maps to an empty list, so no state follows it.
        /// </summary>
        public static Dictionary<string, List<string>> CSChangeRule = new Dictionary<string, List<string>>();

        /// <summary>
        /// Runs once before the class is first used. Dictionary.Add throws on a repeated key, so
        /// each state may appear here only once.
        /// </summary>
        static CSProcess()
        {
            CSChangeRule.Add("신규", new List<string> { "답변완료", "보류", "확인완료" });
            CSChangeRule.Add("보류", new List<string> { "신규", "확인완료", "답변완료" });
            CSChangeRule.Add("답변완료", new List<string> { "신규", "보류", "확인완료", "전송완료" });
            CSChangeRule.Add("전송완료", new List<string> { });
            CSChangeRule.Add("확인완료", new List<string> { "신규", "보류" });
        }

        /// <summary>
        /// Backslashes are doubled before quotes, so the backslashes added here are not escaped a
        /// second time. For example, a'b\ becomes a''b\\. A null input returns null, which
        /// string.Format writes as nothing inside the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Fills master_code on each DCSData by matching its pcode. Version "EMP A" asks the web
        /// service, and every other version uses ProdProcess.GetMasterCode. All errors are
        /// swallowed. On the service path an item with no match keeps its old master_code, while on
        /// the database path it is set to "".
        /// </summary>
        public static void CodeMapping(string site_code, string site_id, List<DCSData> data)
        {
            try
            {
                // Duplicate pcodes are sent only once. An empty input list makes no request at
                // all.
                var pcodes = data.Select(o => o.pcode).Distinct().ToArray();
                if (pcodes.Length > 0)
                {
                    if (AppData.User.ProgramVersion == "EMP A")
                    {
                        using (EMP_OMPService service = new EMP_OMPService())
                        {
                            // Sharing the AmpWeb cookie container sends that web session along
                            // with the service call.
                            service.CookieContainer = AppData.AmpWeb.CookieContainer;
                            service.Timeout = 600000;//10분대기
                            // The codes travel as one pipe-joined string, so ["P1","P2"] becomes
                            // "P1|P2". The reply is decoded into rows read by the "pcode" and
                            // "master_code" keys.
                            var result = CommonData.AppUtils.JsonDecodePHP(service.GetOMPCodeMap(AppData.User.AMPKey, AppData.User.MemberID, site_code, site_id, string.Join("|", pcodes)));
                            foreach (var o in data)
                            {
                                try
                                {
                                    // Takes the first matching row. With no match, ToList()[0]
                                    // throws and the inner catch skips just this item.
                                    o.master_code = result.Where(o2 => o2["pcode"] == o.pcode).Select(o2 => o2["master_code"]).ToList()[0];
                                }
                                catch { }
                            }
                        }
                    }
                    else
                    {
                        // The result table is disposed when the loop ends, so rows from it must
                        // not be kept past this block.
                        using (var result = ProdProcess.GetMasterCode(site_code, site_id, pcodes, false, false))
                        {
                            foreach (var o in data)
                            {
                                try
                                {
                                    // In this table the site's code is held in reg_code and the
                                    // master code in code.
                                    var temp = result.AsEnumerable().Where(p => Convert.ToString(p["reg_code"]).Equals(o.pcode)).Select(p => Convert.ToString(p["code"]));
                                    if (temp.Count() > 0) o.master_code = temp.First();
                                    else o.master_code = "";
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets master_code on a single row chosen by number. An empty code or a pk of 0 or less
        /// returns without writing, and any database error is swallowed.
        /// </summary>
        public static void CodeMappingManual(BeatMysql m, int OrderPK, string ProdMasterCode)
        {
            try
            {
                if (string.IsNullOrEmpty(ProdMasterCode)) return;
                if (OrderPK <= 0) return;
                Dictionary<string, string> updateData = new Dictionary<string, string>();
                updateData["master_code"] = ProdMasterCode;
                m.Update(AppData.TB_CS, updateData, string.Format("number={0}", OrderPK));
            }
            catch { }
        }

        /// <summary>
        /// Inserts one row only when ocode, site_code and site_id are not "". The checks compare
        /// against "" only, so null values still pass them. Failures go into the shared result
        /// rather than the return value: a "Duplicate entry" error adds one to t2, and any other
        /// insert error sets t1.
        /// </summary>
        public static bool AddCSData(BeatMysql m, CommonData.DCSData data, RioTuple<bool, int> result)
        {
            try
            {
                if (data.ocode != "" && data.site_code != "" && data.site_id != "")
                {
                    // Turns the "/br" marker into an HTML break, so "a/brb" is stored as "a<br>b".
                    // A null qcontent throws here, and the outer catch skips the row without
                    // touching result.
                    data.qcontent = data.qcontent.Replace("/br", "<br>");
                    try { m.Insert(AppData.TB_CS, data.ToDictionary(), true); }
                    catch (Exception ex) { if (!ex.Message.StartsWith("Duplicate entry")) result.t1 = true; else result.t2++; }
                }
            }
            catch (Exception)
            {
            }
            // Always true; the outcome is read from result.
            return true;
        }

        /// <summary>
        /// All rows share one result. t1 ends true if any insert failed for a reason other than a
        /// duplicate, and t2 counts duplicates. For example, 3 rows of which 2 already exist give
        /// (false, 2).
        /// </summary>
        public static RioTuple<bool, int> AddCSData(BeatMysql m, List<CommonData.DCSData> data)
        {
            RioTuple<bool, int> result = new RioTuple<bool, int>(false, 0);
            foreach (var o in data)
            {
                AddCSData(m, o, result);
            }
            return result;
        }

        /// <summary>
        /// Reads the number column of the first row matching the order code and site through
        /// SelectCountQuery. Any exception returns 0.
        /// </summary>
        public static int GetPK(BeatMysql m, string site_code, string site_id, string ocode)
        {
            try
            {
                return m.SelectCountQuery(string.Format("select number from {0} where ocode='{1}' and site_code='{2}' and site_id='{3}' limit 1",
                    AppData.TB_CS,
                    EscapeSql(ocode),
                    EscapeSql(site_code),
                    EscapeSql(site_id)
                    ));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Updates the state of one row by pk, then logs the old and new state. GetCS must find the
        /// row, because a null row makes row["state"] throw out of this method. Returns false when
        /// the update touched nothing.
        /// </summary>
        public static bool ChangeState(BeatMysql m, int pk, CSState newState, string msg, CSState[] agreeStates = null)
        {
            string agr = "";
            // A null or empty agreeStates adds no filter. {신규, 보류} becomes " and state in
            // ('신규','보류') ", so the row changes only from those states.
            if (agreeStates != null)
            {
                if (agreeStates.Length > 0)
                    agr = string.Format(" and state in ({0}) ",
                        string.Join(",", agreeStates.Select(o => "'" + o.ToString() + "'").ToArray()));
                else
                    agr = "";
            }

            var row = GetCS(m, pk);

            // The old state is read before the update so the log can show it. A stored value that
            // is not a CSState name makes Enum.Parse throw.
            CSState state = (CSState)Enum.Parse(typeof(CSState), Convert.ToString(row["state"]));
            // The state!='{1}' guard makes a repeated call affect no rows. It then returns false
            // and writes no second log line.
            if (m.Execute(string.Format("UPDATE {0} set state='{1}',state_date=now() where number={2} and state!='{1}' {3}", AppData.TB_CS, newState.ToString(), pk, agr)) > 0)
            {
                string type = "SYSTEM";
                // With msg "X", old state 신규 and new state 답변완료, the log text is "X (신규=>답변완료)로
                // 상태변경 변경되었습니다."
                msg = msg + " (" + state + "=>" + newState + ")로 상태변경 변경되었습니다.";
                AddCSLog(m, pk, type, msg);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the row by order code and site instead of pk, and writes no log line. Extra
        /// columns are written only after the state update has touched at least one row, using the
        /// same key but without the state guard.
        /// </summary>
        public static bool ChangeStateEX(BeatMysql m, string site_code, string site_id, string ocode, CSState newState, string msg, Dictionary<string, string> addUpdateData)
        {
            string sql = string.Format("UPDATE {0} set state='{1}',state_date=now() where ocode='{2}' and site_code='{3}' and site_id='{4}' and state!='{1}'",
                AppData.TB_CS, newState.ToString(), EscapeSql(ocode), EscapeSql(site_code), EscapeSql(site_id));
            //이지어드민 면세365/지마켓 두 사이트 같은 주문번호 등록 에러
            if (site_code == "A112" && newState == CSState.전송완료)
            {
                // Besides the state, appends "_cpl" to ocode2, so "123" becomes "123_cpl". Under
                // MySQL's CONCAT rules a NULL ocode2 stays NULL.
                sql = string.Format("UPDATE {0} set state='{1}',state_date=now(),ocode2=CONCAT(ocode2, '_cpl') where ocode='{2}' and site_code='{3}' and site_id='{4}' and state!='{1}'",
                AppData.TB_CS, newState.ToString(), EscapeSql(ocode), EscapeSql(site_code), EscapeSql(site_id));
            }
            // Execute gives the number of affected rows. It is 0 when the row is already in
            // newState or no row matches, and then addUpdateData is not written.
            if (m.Execute(sql) > 0)
            {
                if (addUpdateData != null)
                {
                    if (addUpdateData.Count > 0)
                        m.Update(AppData.TB_CS, addUpdateData, string.Format("ocode='{0}' and site_code='{1}' and site_id='{2}'", EscapeSql(ocode), EscapeSql(site_code), EscapeSql(site_id)));
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns one result per pk in input order. Each pk gets its own read, update and log.
        /// </summary>
        public static bool[] ChangeState(BeatMysql m, int[] pk, CSState newState, string msg, CSState[] agreeStates = null)
        {
            List<bool> rs = new List<bool>();
            foreach (var p in pk)
            {
                rs.Add(ChangeState(m, p, newState, msg, agreeStates));
            }
            return rs.ToArray();
        }

        /// <summary>
        /// Runs SelectQuery and calls the single-row ChangeState for each returned number, so the
        /// query must return a "number" column. The individual results are discarded.
        /// </summary>
        public static void ChangeState(BeatMysql m, string SelectQuery, CSState newState, string msg, CSState[] agreeStates)
        {
            using (DataSet ds = m.GetDataSet(SelectQuery, "temp"))
            {
                ds.Tables[0].AsEnumerable().ToList().ForEach(row =>
                {
                    ChangeState(m, Convert.ToInt32(row["number"]), newState, msg, agreeStates);
                });
            }
        }

        /// <summary>
        /// Loads rows in the given states for a site, filtered by the inquiry types that match the
        /// action. Actions outside the switch apply no type filter, and no date range is used.
        /// </summary>
        public static DataSet GetCSDataSet(CSState[] states, string site_code, string site_id, string selectFields, string OrderField, bool Desc, DAction action)
        {
            string AddOnWhere = "";
            // The answer-send jobs (AppWork.AddSendCSWorkFunc) send 문의 / 긴급메세지 / 상품평 under 반품 / 배송 / 상품문의전송, filtered as its pks form does.
            switch (action)
            {
                case DAction.GV2CS:
                case DAction.반품문의전송:
                    // Every type except 긴급공지, 긴급메세지 and 상품평.
                    AddOnWhere = "type!='긴급공지' and type!='긴급메세지' and type!='상품평'";
                    break;
                case DAction.EM2CS:
                case DAction.배송문의전송:
                    AddOnWhere = "type in ('긴급공지','긴급메세지')";
                    break;
                case DAction.PV2CS:
                case DAction.상품문의전송:
                    AddOnWhere = "type='상품평'";
                    break;
            }
            // This method opens its own connection from the user's connection string and disposes
            // it once the DataSet has been filled. The returned DataSet stays readable because it
            // is disconnected.
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, null))
            {
                // A null DateTimeField together with MinValue dates makes GetSQLByStateAndDate
                // leave out the date clause.
                string query = GetSQLByStateAndDate(site_code, site_id, states, null, DateTime.MinValue, DateTime.MinValue, selectFields, AddOnWhere, OrderField, Desc);
                return m.GetDataSet(query, AppData.TB_CS);
            }
        }

        /// <summary>
        /// Returns null for a pk of 0 or less and for any failure, including no matching row, since
        /// Rows[0] then throws and the catch handles it.
        /// </summary>
        public static DataRow GetCS(BeatMysql m, int pk)
        {
            if (pk <= 0) return null;
            try
            {
                string sql = string.Format("select * from {0} where number={1}", AppData.TB_CS, pk);
                return m.GetDataSet(sql, AppData.TB_CS).Tables[0].Rows[0];
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same lookup as GetCS, but against AppData.TB_Skin.
        /// </summary>
        public static DataRow GetCSSkin(BeatMysql m, int pk)
        {
            if (pk <= 0) return null;
            try
            {
                string sql = string.Format("select * from {0} where number={1}", AppData.TB_Skin, pk);
                return m.GetDataSet(sql, AppData.TB_Skin).Tables[0].Rows[0];
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// CurrentCode goes into the IN list as it is given, so it must be a comma-separated list
        /// of numbers such as "3,5,9". The delete log is written through m2 only when at least one
        /// row was deleted.
        /// </summary>
        public static bool DeleteCS(BeatMysql m, BeatMysql m2, string CurrentCode, string delCode, string delMsg)
        {
            if (m.Execute(string.Format("delete from {0} where number in ({1})", AppData.TB_CS, CurrentCode)) > 0)
            {
                AppData.AddDeleteLog(m2, "CS", delCode, delMsg);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any query error returns true, so callers treat the order as already present instead of
        /// inserting it.
        /// </summary>
        public static bool IsDuplicateOCode(BeatMysql m, string site_code, string site_id, string ocode)
        {
            try
            {
                return m.SelectCountQuery(string.Format("select count(*) from {0} where site_code='{1}' and site_id='{2}' and ocode='{3}'",
                    AppData.TB_CS, EscapeSql(site_code), EscapeSql(site_id), EscapeSql(ocode))) > 0;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Builds a complete SELECT on TB_CS from states, an optional site, an optional whole-day
        /// date range and an extra clause. states must not be null, because Select on null throws
        /// out of this method.
        /// </summary>
        public static string GetSQLByStateAndDate(string site_code, string site_id, CSState[] states,
            string DateTimeField, DateTime sdate, DateTime edate, string SelectFields, string AddOnWhere, string OrderField, bool Desc)
        {
            string sql = "select {0} from {1} where {2} {3} {4}";
            string fields;
            string tbname = AppData.TB_CS;
            fields = string.IsNullOrEmpty(SelectFields) ? "*" : SelectFields;
            // The "1" default stays only if no clause is added, but the state clause is always
            // added.
            string where = "1", orderby = "";

            List<string> wh = new List<string>();
            // {신규, 보류} becomes state in ('신규','보류').
            wh.Add(string.Format("state in ({0})", string.Join(",", states.Select(o => string.Format("'{0}'", o)).ToArray())));

            // ONLY_SITECODE filters by site_code, COMPLETE filters by site_code and site_id, and
            // any other mode adds no site filter.
            SiteIdData sidData = new SiteIdData(site_code, site_id);
            if (sidData.mode == SiteIdMode.ONLY_SITECODE)
            {
                wh.Add(string.Format("site_code = '{0}'", EscapeSql(sidData.site_code)));
            }
            else if (sidData.mode == SiteIdMode.COMPLETE)
            {
                wh.Add(string.Format("site_code = '{0}' and site_id = '{1}'", EscapeSql(sidData.site_code), EscapeSql(sidData.site_id)));
            }
            sidData.Dispose();

            // All three values are needed. The range covers whole days, from 00:00:00 on sdate to
            // 23:59:59 on edate, and the time parts of the DateTimes are ignored.
            if (!string.IsNullOrEmpty(DateTimeField) && sdate != DateTime.MinValue && edate != DateTime.MinValue)
            {
                wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')", DateTimeField, sdate.ToString("yyyy-MM-dd"), edate.ToString("yyyy-MM-dd")));
            }
            if (!string.IsNullOrEmpty(AddOnWhere))
            {
                wh.Add(AddOnWhere);
            }
            where = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
            wh = null;

            // The default order column is wdate. With Desc false no direction is written, so MySQL
            // sorts ascending.
            if (string.IsNullOrEmpty(OrderField))
                OrderField = "wdate";
            orderby = string.Format("ORDER BY {0} {1}", OrderField, Desc ? "desc" : "");
            // The fifth slot is always empty. A typical result is "select * from <table> where
            // state in ('신규') AND site_code = 'A112' ORDER BY wdate desc ".
            return string.Format(sql, fields, tbname, where, orderby, "");
        }

        /// <summary>
        /// Builds the WHERE body for the CS list from the main form's search controls, adding
        /// clauses to the caller's wh list. Returns "" when Program.mf is null, when CurSiteIdData
        /// is null outside new-window mode, or when an exception occurs before the final join. In
        /// new-window mode only wh and AddOnWhere are used.
        /// </summary>
        public static string GetCSWhereSQL(SQLSelectType type, bool isNewWindowMode, SiteIdData CurSiteIdData, string AddOnWhere, List<string> wh)
        {
            string where = "";

            if (Program.mf == null) return "";
            try
            {
                if (!isNewWindowMode)
                {
                    if (CurSiteIdData == null)
                        return "";

                    try
                    {
                        // Limits rows to the user's mall pairs, plus site A999 in every case.
                        // Malls (A1,x) and (B2,y) give "((site_code,site_id) IN
                        // (('A1','x'),('B2','y')) OR site_code='A999')". With no malls only
                        // site_code='A999' remains. A failure here drops just this clause.
                        var payappSiteCodes = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", EscapeSql(o.Code), EscapeSql(o.ID))).ToArray();
                        wh.Add(string.Format("({0}site_code='A999')", payappSiteCodes.Length > 0 ? "(site_code,site_id) IN (" + string.Join(",", payappSiteCodes) + ") OR " : ""));

                    }
                    catch (Exception)
                    {

                    }
                    // 카운팅_셀렉트 skips the site, state and type filters. 카운팅 skips only the site
                    // filter. The date and keyword filters below apply to every type.
                    if (type != SQLSelectType.카운팅_셀렉트)
                    {
                        if (type != SQLSelectType.카운팅)
                        {
                            if (CurSiteIdData.mode == SiteIdMode.ONLY_SITECODE)
                            {
                                wh.Add(string.Format("site_code = '{0}'", EscapeSql(CurSiteIdData.site_code)));
                            }
                            else if (CurSiteIdData.mode == SiteIdMode.COMPLETE)
                            {
                                wh.Add(string.Format("site_code = '{0}' and site_id = '{1}'", EscapeSql(CurSiteIdData.site_code), EscapeSql(CurSiteIdData.site_id)));
                            }
                        }
                        // Checked states are joined inside one pair of quotes, so {신규, 보류} becomes
                        // state in ('신규','보류').
                        if (!Program.mf.tabCS1.SearchNowStateAll)
                        {
                            wh.Add(String.Format("state in ('{0}')", String.Join("','", Program.mf.tabCS1.SearchNowState.Cast<CSState>().Select(o => o.ToString()).ToArray())));
                        }
                        if (!Program.mf.tabCS1.SearchNowTypeAll)
                        {
                            // The comma-separated type setting "A,B" becomes type in ('A','B').
                            string[] SearchNowType = Program.mf.tabCS1.SearchNowType.Split(',');
                            wh.Add(String.Format("type in ('{0}')", String.Join("','", SearchNowType)));
                        }
                    }
                    // The date column name comes from the Tag of the selected CSDateFlag item, and
                    // the range covers whole days.
                    wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')",
                        ((RibbonItem)Program.mf.CSDateFlag.SelectedItem).Tag, Program.mf.CSSdate.Value.ToString("yyyy-MM-dd"), Program.mf.CSEdate.Value.ToString("yyyy-MM-dd")));
                    if (!string.IsNullOrEmpty(Program.mf.CSKeyword.Text))
                    {
                        List<string> wh2 = new List<string>();

                        string[] fields;
                        // The "part" search type ORs a LIKE test over the chosen columns. Every
                        // other search type is handled by GetCSWhereSQL_Type.
                        if (((RibbonItem)Program.mf.CSSearchType.SelectedItem).Tag.ToString() == "part")
                        {
                            // "all" expands to the columns of every other item. Each item's Tag
                            // may list several columns separated by commas.
                            if (((RibbonItem)Program.mf.CSSearchFlag.SelectedItem).Tag.ToString() == "all")
                            {
                                List<string> flags = new List<string>();
                                foreach (RibbonItem item in Program.mf.CSSearchFlag.Items)
                                {
                                    if (item.Tag.ToString() != "all")
                                        flags.AddRange(item.Tag.ToString().Split(','));
                                }
                                fields = flags.ToArray();
                            }
                            else
                            {
                                fields = ((RibbonItem)Program.mf.CSSearchFlag.SelectedItem).Tag.ToString().Split(',');
                            }
                            if (fields.Length > 0)
                            {
                                foreach (string f in fields)
                                {
                                    // For phone columns, hyphens are removed on both sides, so the
                                    // keyword "12-34" becomes REPLACE(qtel,'-','') like '%1234%'.
                                    if (f == "qtel" || f == "qhtel")
                                    {
                                        wh2.Add(String.Format("REPLACE({0},'-','') like '%{1}%'", f, EscapeSql(Program.mf.CSKeyword.Text.Replace("-", "").Trim())));
                                    }
                                    else
                                    {
                                        wh2.Add(String.Format("{0} like '%{1}%'", f, EscapeSql(Program.mf.CSKeyword.Text.Trim())));
                                    }
                                }
                                if (wh2.Count > 0)
                                {
                                    wh.Add(String.Format("({0})", string.Join(" OR ", wh2.ToArray())));
                                }
                            }
                        }
                        else
                        {
                            // GetCSWhereSQL_Type adds to the same list and returns it.
                            wh = GetCSWhereSQL_Type(type, wh);
                        }
                        wh2 = null;
                        fields = null;
                    }
                }
                // AddOnWhere is added in both modes, after all form-based clauses.
                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    wh.Add(AddOnWhere);
                }
                where = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
                wh = null;
            }
            catch (Exception)
            {
            }
            return where;
        }

        /// <summary>
        /// Works like GetCSWhereSQL but takes several site selections. Its early exits and error
        /// path return " 1 ", so a caller always gets a valid WHERE body.
        /// </summary>
        public static string GetCSWhereSQL2(SQLSelectType type, bool isNewWindowMode, List<SiteIdData> CurSiteIdData, string AddOnWhere, List<string> wh)
        {
            string where = " 1 ";

            if (Program.mf == null) return where;
            try
            {
                if (!isNewWindowMode)
                {
                    if (CurSiteIdData == null)
                        return where;

                    try
                    {
                        var payappSiteCodes = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", EscapeSql(o.Code), EscapeSql(o.ID))).ToArray();
                        wh.Add(string.Format("({0}site_code='A999')", payappSiteCodes.Length > 0 ? "(site_code,site_id) IN (" + string.Join(",", payappSiteCodes) + ") OR " : ""));

                    }
                    catch (Exception)
                    {
                        
                    }
                    if (type != SQLSelectType.카운팅_셀렉트)
                    {
                        if (type != SQLSelectType.카운팅)
                        {
                            // If any selection is ALL, no site filter is added. Otherwise the
                            // selections are ORed: [A1 code only, (B2,x)] becomes "((site_code =
                            // 'A1') or (site_code = 'B2' and site_id = 'x'))". An empty list adds
                            // nothing.
                            if (!CurSiteIdData.Any(o => o.mode == SiteIdMode.ALL))
                            {
                                if (CurSiteIdData.Count > 0)
                                    wh.Add(string.Format("({0})", string.Join(" or ", CurSiteIdData.Select(data => string.Format("(site_code = '{0}'{1})",
                                        EscapeSql(data.site_code), (data.mode == SiteIdMode.ONLY_SITECODE ? "" : string.Format(" and site_id = '{0}'", EscapeSql(data.site_id))))).ToArray())));
                            }
                        }
                        // Same state, type, date and keyword clauses as in GetCSWhereSQL.
                        if (!Program.mf.tabCS1.SearchNowStateAll)
                        {
                            wh.Add(String.Format("state in ('{0}')", String.Join("','", Program.mf.tabCS1.SearchNowState.Cast<CSState>().Select(o => o.ToString()).ToArray())));
                        }
                        if (!Program.mf.tabCS1.SearchNowTypeAll)
                        {
                            string[] SearchNowType = Program.mf.tabCS1.SearchNowType.Split(',');
                            wh.Add(String.Format("type in ('{0}')", String.Join("','", SearchNowType)));
                        }
                    }
                    wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')",
                        ((RibbonItem)Program.mf.CSDateFlag.SelectedItem).Tag, Program.mf.CSSdate.Value.ToString("yyyy-MM-dd"), Program.mf.CSEdate.Value.ToString("yyyy-MM-dd")));
                    if (!string.IsNullOrEmpty(Program.mf.CSKeyword.Text))
                    {
                        List<string> wh2 = new List<string>();

                        string[] fields;
                        if (((RibbonItem)Program.mf.CSSearchType.SelectedItem).Tag.ToString() == "part")
                        {
                            if (((RibbonItem)Program.mf.CSSearchFlag.SelectedItem).Tag.ToString() == "all")
                            {
                                List<string> flags = new List<string>();
                                foreach (RibbonItem item in Program.mf.CSSearchFlag.Items)
                                {
                                    if (item.Tag.ToString() != "all")
                                        flags.AddRange(item.Tag.ToString().Split(','));
                                }
                                fields = flags.ToArray();
                            }
                            else
                            {
                                fields = ((RibbonItem)Program.mf.CSSearchFlag.SelectedItem).Tag.ToString().Split(',');
                            }
                            if (fields.Length > 0)
                            {
                                foreach (string f in fields)
                                {
                                    if (f == "qtel" || f == "qhtel")
                                    {
                                        wh2.Add(String.Format("REPLACE({0},'-','') like '%{1}%'", f, EscapeSql(Program.mf.CSKeyword.Text.Replace("-", "").Trim())));
                                    }
                                    else
                                    {
                                        wh2.Add(String.Format("{0} like '%{1}%'", f, EscapeSql(Program.mf.CSKeyword.Text.Trim())));
                                    }
                                }
                                if (wh2.Count > 0)
                                {
                                    wh.Add(String.Format("({0})", string.Join(" OR ", wh2.ToArray())));
                                }
                            }
                        }
                        else
                        {
                            wh = GetCSWhereSQL_Type(type, wh);
                        }
                        wh2 = null;
                        fields = null;
                    }
                }
                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    wh.Add(AddOnWhere);
                }
                where = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
                wh = null;
            }
            catch (Exception)
            {
            }
            return where;
        }

        /// <summary>
        /// Adds one keyword clause to wh for the non-"part" search types, reading the type, the
        /// CSSearchFlag1 columns and the keyword from the main form. "perfact" needs an exact
        /// match, "and" needs every space-separated word, and "or" needs any one word. An unknown
        /// type adds nothing. Errors are swallowed and wh is returned with whatever was already
        /// added.
        /// </summary>
        public static List<string> GetCSWhereSQL_Type(SQLSelectType type, List<string> wh)
        {
            try
            {
                List<string> wh2 = new List<string>();
                string wh3 = "",
                    SearchType = "",
                    SearchFlag1 = "";
                string[] Fields = new string[] { };

                // Both values start empty, so they are always read from the form.
                if (string.IsNullOrEmpty(SearchType))
                {
                    SearchType = ((RibbonItem)Program.mf.CSSearchType.SelectedItem).Tag.ToString();
                }
                if (string.IsNullOrEmpty(SearchFlag1))
                {
                    SearchFlag1 = ((RibbonItem)Program.mf.CSSearchFlag1.SelectedItem).Tag.ToString();
                }

                if (SearchFlag1.Equals("all"))
                {
                    foreach (RibbonItem item in Program.mf.CSSearchFlag1.Items)
                    {
                        if (item.Tag.ToString() != "all")
                            wh2.AddRange(item.Tag.ToString().Split(','));
                    }
                    Fields = wh2.ToArray();
                }
                else
                {
                    Fields = SearchFlag1.Split(',');
                }

                // The list is reused: it first held the column names and now collects one clause
                // per column.
                wh2 = new List<string>();

                if (Fields.Length > 0)
                {
                    foreach (string field in Fields)
                    {
                        wh3 = "";
                        switch (SearchType)
                        {
                            case "perfact":
                                wh2.Add(String.Format("{0} = '{1}'", field, EscapeSql(Program.mf.CSKeyword.Text.Trim())));
                                break;

                            case "and":
                                // The keyword is split on single spaces, so a double space gives
                                // an empty word and a '%%' test. For column subject, "red shoe"
                                // becomes "((subject like '%red%') AND (subject like '%shoe%'))".
                                String[] andKeywords = Program.mf.CSKeyword.Text.Trim().Split(new char[] { ' ' });
                                for (int i = 0; i < andKeywords.Length; ++i)
                                {
                                    String keyword = andKeywords[i];
                                    if (wh3.ToString() != "")
                                    {
                                        wh3 += " AND " + String.Format("({0} like '%{1}%')", field, EscapeSql(keyword.Trim()));
                                    }
                                    else
                                    {
                                        wh3 = String.Format("({0} like '%{1}%')", field, EscapeSql(keyword.Trim()));
                                    }
                                }
                                wh2.Add(String.Format("(" + wh3 + ")"));
                                break;

                            case "or":
                                // Same as "and", but the words are joined with OR, so any one of
                                // them is enough.
                                String[] orKeywords = Program.mf.CSKeyword.Text.Trim().Split(new char[] { ' ' });
                                for (int i = 0; i < orKeywords.Length; ++i)
                                {
                                    String keyword = orKeywords[i];
                                    if (wh3.ToString() != "")
                                    {
                                        wh3 += " OR " + String.Format("({0} like '%{1}%')", field, EscapeSql(keyword.Trim()));
                                    }
                                    else
                                    {
                                        wh3 = String.Format("({0} like '%{1}%')", field, EscapeSql(keyword.Trim()));
                                    }
                                }
                                wh2.Add(String.Format("(" + wh3 + ")"));
                                break;
                        }
                    }
                    // Per-column clauses are ORed, so a match in any one column is enough.
                    if (wh2.Count > 0)
                    {
                        wh.Add(String.Format("({0})", string.Join(" OR ", wh2.ToArray())));
                    }
                }

                wh2 = null;
                Fields = null;
            }
            catch (Exception)
            {
            }

            return wh;
        }

        /// <summary>
        /// Writes the answer title (cut to 100 characters by SubStr), the body, the user id and the
        /// answer time to one row. Only when that update succeeds does it try the 답변완료 change,
        /// which is allowed only from 신규. The answer log line is written even if the state did not
        /// change, so a successful change produces two log lines.
        /// </summary>
        public static void SaveCS(BeatMysql m, int pk, string retitle, string recontent, string type)
        {
            Dictionary<string, string> updateData = new Dictionary<string, string>();
            updateData.Add("asubject", CommonData.AppUtils.SubStr(retitle, 0, 100));
            updateData.Add("acontent", recontent);
            updateData.Add("aid", AppData.User.UserID);
            updateData.Add("adate", "__FUNC__NOW()");

            if (m.Update(AppData.TB_CS, updateData, string.Format("number={0}", pk)))
            {
                ChangeState(m, pk, CSState.답변완료, "답변완료 작업으로", new CSState[1] { CSState.신규 });
                // type "ALL" labels the log as 일괄답변; any other value labels it 답변완료.
                AddCSLog(m, pk, "SYSTEM", string.Format("{0} 작업으로 답변이 등록 되었습니다.", type == "ALL" ? "일괄답변" : "답변완료"));
            }
            updateData = null;
        }

        /// <summary>
        /// Loads OrderQuery into table "temp", sets the answer columns on each row from Rules, and
        /// saves the changes through m.adapter. Returns the count reported by that adapter's
        /// Update. The query must return asubject and acontent columns.
        /// </summary>
        public static int SetCSSkin(BeatMysql m, string OrderQuery, IEnumerable<DataRow> Rules, ProgressBar progress)
        {
            int rs = 0;
            using (DataSet ds = m.GetDataSet(OrderQuery, "temp"))
            {
                DataTable dt = ds.Tables["temp"];
                if (progress != null)
                {
                    progress.Value = 0;
                    progress.Maximum = dt.Rows.Count;
                }
                dt.AsEnumerable().ToList().ForEach(row =>
                {
                    CSProcess.SetRuleData(row, Rules);
                    if (progress != null)
                    {
                        progress.Value++;
                    }
                    // Pumps the message loop on every row so the progress bar repaints and the
                    // form stays responsive during long runs.
                    Application.DoEvents();
                });
                rs = m.adapter.Update(ds, "temp");
                dt.Dispose();
            }
            return rs;
        }

        /// <summary>
        /// Every rule with a non-empty name overwrites asubject and acontent, so the last such rule
        /// wins. For rules [A, unnamed, B], the row gets B. A missing column throws, and the catch
        /// leaves the row with whatever was already set.
        /// </summary>
        public static void SetRuleData(DataRow OrderRow, IEnumerable<DataRow> Rules)
        {
            try
            {
                string subject,
                    content;
                foreach (var row in Rules)
                {
                    subject = Convert.ToString(row["name"]);
                    content = Convert.ToString(row["content"]);
                    if (!string.IsNullOrEmpty(subject))
                    {
                        if (string.IsNullOrEmpty(content))
                        {
                            content = "";
                        }
                        OrderRow["asubject"] = subject;
                        OrderRow["acontent"] = content;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the SYSTEM log lines of one inquiry in insert order, by ascending number, or
        /// null on error.
        /// </summary>
        public static DataSet getCsLog(BeatMysql m, long pk)
        {
            try
            {
                string sql = string.Format("select * from {0} where pnumber={1} and type='SYSTEM' order by number asc", AppData.TB_Cs_cmt, pk);
                return m.GetDataSet(sql, AppData.TB_Cs_cmt);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Adds one log line tied to the inquiry by pnumber. It needs pk above 0 and a non-empty
        /// msg, and a missing type becomes "SYSTEM". Returns false if the insert throws.
        /// </summary>
        public static bool AddCSLog(BeatMysql m, long pk, string type, string msg)
        {
            if (pk <= 0) return false;
            if (string.IsNullOrEmpty(msg)) return false;
            try
            {
                if (string.IsNullOrEmpty(type))
                    type = "SYSTEM";
                Dictionary<string, string> addData = new Dictionary<string, string>();
                // The "__FUNC__" marker strings are passed to Insert the same way SaveCS passes
                // its answer time.
                addData.Add("wdate", "__FUNC__NOW()");
                // wdate_ymd holds the same moment as an eight-digit year-month-day key, from
                // MySQL's '%Y%m%d' format.
                addData.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                addData.Add("type", type);
                addData.Add("pnumber", Convert.ToString(pk));
                addData.Add("wid", AppData.User.UserID);
                addData.Add("msg", msg);
                m.Insert(AppData.TB_Cs_cmt, addData, false);
                addData = null;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the number of matching rows, not a number of pages, or 0 on error. GetCSDataList
        /// reads 100 rows per page.
        /// </summary>
        public static int GetCSDataListPage(BeatMysql m, List<CommonData.DMall> malls, CSState[] States, String StartDate, String EndDate)
        {
            try
            {
                string SelectQuery = string.Format("select count(*) from {0} where {1}",
                    AppData.TB_CS, CSProcess.GetCSDataWhere(malls, States, StartDate, EndDate));

                return m.SelectCountQuery(SelectQuery);
            }
            catch { }
            return 0;
        }

        public static DataSet GetCSDataList(BeatMysql m, List<CommonData.DMall> malls, CSState[] States, String StartDate, String EndDate, int Page)
        {
            try
            {
                // Page 0 is treated as page 1. Page 3 gives offset 200, so the query uses "limit
                // 200,100". Any error returns an empty DataSet with no tables.
                Page = Page == 0 ? 1 : Page;
                string SelectQuery = string.Format("select * from {0} where {1} limit {2},100",
                    AppData.TB_CS, CSProcess.GetCSDataWhere(malls, States, StartDate, EndDate), (Page - 1) * 100);

                return m.GetDataSet(SelectQuery, AppData.TB_CS);
            }
            catch { }
            return new DataSet();
        }

        /// <summary>
        /// Builds a WHERE body from a wdate range, mall pairs and states. Empty dates default to
        /// the 7 days before today through the end of today. A null or empty malls list or states
        /// array adds no filter for it. On error it returns "1", which matches every row.
        /// </summary>
        public static string GetCSDataWhere(List<CommonData.DMall> malls, CSState[] States, String StartDate, String EndDate)
        {
            try
            {
                string where_query = "";
                StartDate = String.IsNullOrEmpty(StartDate) ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : StartDate;
                EndDate = String.IsNullOrEmpty(EndDate) ? DateTime.Now.ToString("yyyy-MM-dd") : EndDate;

                where_query = string.Format("wdate between '{0} 00:00:00' and '{1} 23:59:59'", EscapeSql(StartDate), EscapeSql(EndDate));
                if (malls != null && malls.Count > 0)
                {
                    // Malls (A1,x) and (B2,y) add " and (site_code, site_id) IN
                    // (('A1','x'),('B2','y'))".
                    where_query += string.Format(" and (site_code, site_id) IN ({0})", string.Join(",", malls.Select(o => string.Format("('{0}','{1}')", EscapeSql(o.Code), EscapeSql(o.ID))).ToArray()));
                }
                if (States != null && States.Length > 0)
                {
                    where_query += string.Format(" and state IN ({0})", string.Join(",", States.Select(o => string.Format("'{0}'", o)).ToArray()));
                }
                return where_query;
            }
            catch { }
            return "1";
        }
    }
}
