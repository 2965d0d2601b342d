/*
 * Changes order states and courier details in the order table by building MySQL statements as
 * strings and running them on the caller's BeatMysql connection, then logging each change against
 * the affected orders. ChangeStateEX does most of the work: it reads the current row through
 * GetOrder, may override the target state, adjusts price columns, runs a guarded UPDATE, and then
 * copies, logs and deletes derived rows according to the shop's CopyState options. ChangeStateGR,
 * the ChangeState overloads and UpdateSendInfo select order numbers and apply a change to each
 * one. GetSQLByStateAndDate builds the SELECT that GetOrderDataSet runs.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace EMP
{
    
    public partial class OrderProcess
    {
        /// <summary>
        /// Null passes through unchanged, and string.Format renders a null argument as an empty
        /// string inside the quotes. Any other value has its quote and backslash characters escaped
        /// by MySqlHelper.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Returns true only when the state UPDATE changes at least one row. It returns false when
        /// the order is not found, is held for WMS, already has the target state, or is not in
        /// change_order_state. change_order_state is placed raw inside "state in (...)", so callers
        /// pass an already quoted list such as "'신규주문','출고'".
        /// </summary>
        public static bool ChangeStateEX(BeatMysql m, string site_code, string site_id, string ocode, OrderState newState, string msg, Dictionary<string, string> addUpdateData, Dictionary<string, object> addWhereData, OcodeSearchFlag ocode_search_flag, string change_order_state, Dictionary<string, string> order_where)
        {
            // The mall must match on both code and id. The CopyStateCancel, CopyStateExchange and
            // CopyStateRefund options read later come from this ShopInfo.
            DShopInfo ShopInfo = AppData.User.Malls.Where(o => o.Code.Equals(site_code) && o.ID.Equals(site_id)).FirstOrDefault().ToDShopInfo();

            DataRow orow = GetOrder(m, site_code, site_id, ocode, addWhereData, ocode_search_flag);
            if (orow == null)
                return false;

            // When SmartWMS is on, an order whose sendWMS column is "hold" is never changed.
            if (AppData.User.SmartWMS.Equals(true) && orow["sendWMS"].ToString().Equals("hold"))
                return false;
            // The stored state text is parsed back into the enum, and a value that is not an
            // OrderState name throws. orderState holds the row's number column, not a state, and
            // is later used as the srcno of copied rows.
            OrderState osState = (OrderState)Enum.Parse(typeof(OrderState), Convert.ToString(orow["state"]));
            Int64 orderState = Convert.ToInt64(orow["number"]);

            if (order_where != null && order_where.Count > 0)
            {
                foreach (KeyValuePair<string, string> kvOW in order_where)
                {
                    // If any listed column differs from a non-empty expected value, the target
                    // becomes 반품요청. For example, {"count":"2"} against a row whose count is 3
                    // forces that state.
                    if (orow[kvOW.Key] != null && !string.IsNullOrEmpty(kvOW.Value) && (kvOW.Value != Convert.ToString(orow[kvOW.Key])))
                    {
                        newState = OrderState.반품요청;
                        break;
                    }
                }
            }

            // When the target equals the current state, nothing is written and the method returns
            // false.
            if (newState != osState)
            {
                string QueryAdd = "";
                string Query2 = "";
                string logmsg2 = "";

                // These labels are used only to build the per-column lines of logmsg2.
                Dictionary<string, string> DPriceProps = new Dictionary<string, string>();
                DPriceProps["price"] = "판매가";
                DPriceProps["wprice1"] = "원가";
                DPriceProps["wprice2"] = "공급가";
                DPriceProps["count"] = "수량";

                if (newState == OrderState.교환마감)
                {
                    // Entering 교환마감 zeroes the amount and quantity columns. logmsg2 records each
                    // old value, for example "[판매가] 항목이 변경되었습니다. (15000 -> 0)". price1 is zeroed
                    // but is not listed in the log.
                    QueryAdd = ",price=0,wprice1=0,wprice2=0,price1=0,count=0";
                    logmsg2 = string.Format("교환마감 상태변경으로\n{0}", string.Join("\n", DPriceProps.Select(o => string.Format("[{0}] 항목이 변경되었습니다. ({1} -> 0)", o.Value, orow[o.Key])).ToArray()));
                }
                else if (ShopInfo.CopyStateExchange != "0" && osState == OrderState.교환마감) //교환마감 이후 상태변경시 교환마감으로 계산된 분히을 다시 포함할지 결정한다.
                {
                    // When leaving 교환마감 with CopyStateExchange not "0", the values are restored
                    // from the first row whose srcno is this order's number. If no such copy
                    // exists, QueryAdd stays empty and nothing is restored.
                    Query2 = string.Format("select price,price1,wprice1,wprice2,count from {0} where srcno={1}", AppData.TB_Order, orderState);
                    using (DataSet ds_bak = m.GetDataSet(Query2, "tmp_exchange"))
                    {
                        if (ds_bak.Tables["tmp_exchange"].Rows.Count > 0)
                        {
                            QueryAdd = string.Format(",price={0},wprice1={1},wprice2={2},price1={3},count={4}", ds_bak.Tables["tmp_exchange"].Rows[0]["price"], ds_bak.Tables["tmp_exchange"].Rows[0]["wprice1"], ds_bak.Tables["tmp_exchange"].Rows[0]["wprice2"], ds_bak.Tables["tmp_exchange"].Rows[0]["price1"], ds_bak.Tables["tmp_exchange"].Rows[0]["count"]);
                        }
                    }
                }

                // For this ProgramVersion value, entering any of the six listed states also resets
                // send_leadersYN to 'N' in the same UPDATE.
                if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                {
                    if (newState == OrderState.교환요청 
                        || newState == OrderState.취소
                        || newState == OrderState.하자
                        || newState == OrderState.교환마감
                        || newState == OrderState.반품요청
                        || newState == OrderState.반품마감)
                    {
                        QueryAdd = string.Format("{0},send_leadersYN='N'", QueryAdd);
                    }
                }

                string logmsg = string.Format("{0} 작업으로 [{1}] 변경됨", msg, newState.ToString());
                string logmsg3 = null;
                // state_msg becomes a third log line only for these seven targets; 반품 is included
                // here but not in the send_leadersYN list.
                if ((newState == OrderState.교환요청) ||
                    (newState == OrderState.반품요청) ||
                    (newState == OrderState.하자) ||
                    (newState == OrderState.취소) ||
                    (newState == OrderState.반품마감) ||
                    (newState == OrderState.교환마감) ||
                    (newState == OrderState.반품))
                {
                    if (addUpdateData != null && addUpdateData.ContainsKey("state_msg"))
                    {
                        logmsg3 = addUpdateData["state_msg"];
                    }
                }

                string whereadd = "";
                try
                {
                    // Each pair becomes "and key='value' ", and only the value is escaped. A null
                    // dictionary or a null value throws, and the exception is swallowed, so
                    // whereadd keeps only the pairs appended before the failure.
                    addWhereData.ToList().ForEach(o => whereadd += string.Format("and {0}='{1}' ", o.Key, EscapeSql(o.Value.ToString())));
                }
                catch { }

                // The previous state is saved to state_old and state_date is stamped. The
                // placeholders are out of order: {6} places QueryAdd after state_date and {7}
                // places whereadd after ocode. The "state in" guard makes Execute return 0 when
                // the row is no longer in an allowed state.
                Query2 = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now(){6} where ocode='{3}' {7} and site_code='{4}' and site_id='{5}' and state in ({2})", AppData.TB_Order, newState.ToString(), change_order_state, EscapeSql(ocode), EscapeSql(site_code), EscapeSql(site_id), QueryAdd, whereadd);
                if (m.Execute(Query2) > 0)
                {
                    //상태별 옵션에 따른 복사
                    if ((ShopInfo.CopyStateCancel == "1" && newState == OrderState.취소)
                        || (ShopInfo.CopyStateExchange == "1" && newState == OrderState.교환마감)
                        || (ShopInfo.CopyStateRefund == "1" && newState == OrderState.반품마감))
                    {
                        // The 신규주문 copy is made only once: it is skipped when any row already has
                        // this number as its srcno.
                        if (m.SelectCountQuery(String.Format("select count(*) from {0} where srcno='{1}'", AppData.TB_Order, orow["number"])) < 1)
                        {
                            CopyOrder(m, orderState, "주문동기화@" + Convert.ToString(newState), OrderState.신규주문, orow, 0);
                        }
                    }
                    else if (ShopInfo.CopyStateExchange == "2" && newState == OrderState.교환마감) //상태별 옵션에 따른 복사
                    {
                        // CopyStateExchange values "2", "3" and "4" copy the order as 교환마감, 취소 or
                        // 반품요청 respectively, without the existing-copy check. Value "1" is caught
                        // by the first branch.
                        CopyOrder(m, orderState, "주문동기화@" + Convert.ToString(newState), OrderState.교환마감, orow, 0);
                    }
                    else if (ShopInfo.CopyStateExchange == "3" && newState == OrderState.교환마감) //상태별 옵션에 따른 복사
                    {
                        CopyOrder(m, orderState, "주문동기화@" + Convert.ToString(newState), OrderState.취소, orow, 0);
                    }
                    else if (ShopInfo.CopyStateExchange == "4" && newState == OrderState.교환마감) //상태별 옵션에 따른 복사
                    {
                        CopyOrder(m, orderState, "주문동기화@" + Convert.ToString(newState), OrderState.반품요청, orow, 0);
                    }

                    // The extra columns are written after the state change, with the same key and
                    // extra filters but without the state guard.
                    if (addUpdateData != null && addUpdateData.Count > 0)
                        m.Update(AppData.TB_Order, addUpdateData, string.Format("ocode='{0}' {3} and site_code='{1}' and site_id='{2}'", EscapeSql(ocode), EscapeSql(site_code), EscapeSql(site_id), whereadd));

                    // With extra filters, the AddOrderLog overload that takes whereadd limits
                    // logging to the same narrowed rows. Log lines are added in a fixed order:
                    // main, price, then state_msg.
                    if (!string.IsNullOrEmpty(whereadd))
                    {
                        AddOrderLog(m, site_code, site_id, ocode, whereadd, logmsg);
                        if (!string.IsNullOrEmpty(logmsg2))
                            AddOrderLog(m, site_code, site_id, ocode, whereadd, logmsg2);
                        if (logmsg3 != null)
                        {
                            AddOrderLog(m, site_code, site_id, ocode, whereadd, logmsg3);
                        }

                    }
                    else
                    {
                        AddOrderLog(m, site_code, site_id, ocode, logmsg);
                        if (!string.IsNullOrEmpty(logmsg2))
                            AddOrderLog(m, site_code, site_id, ocode, logmsg2);
                        if (logmsg3 != null)
                        {
                            AddOrderLog(m, site_code, site_id, ocode, logmsg3);
                        }
                    }

                    // Leaving 취소, 반품마감 or 교환마감 deletes the rows copied from this order. This
                    // happens only after the restore query above has read those copies.
                    if ((osState == OrderState.취소) || (osState == OrderState.반품마감) || (osState == OrderState.교환마감))
                    {
                        DeleteOrder(m, null, "srcno_" + orderState, null, "DIRECT");
                    }

                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// type "omp" matches grkey against number only; any other type also matches groupkey. An
        /// empty AggreeNowState adds no state filter, and each matching number goes to
        /// ChangeStateSendno.
        /// </summary>
        public static void ChangeStateGR(BeatMysql m, string grkey, OrderState newState, string msg, OrderState[] AggreeNowState, string type)
        {
            string QueryAdd = AggreeNowState.Length > 0 ? string.Format(" and state in ({0}) ",
                string.Join(",", AggreeNowState.Select(o => "'" + o.ToString() + "'").ToArray())) : "";

            // Users at level 거래처 only affect rows whose customer equals their UserID.
            if (AppData.User.AMPUserLevel == "거래처")
            {
                QueryAdd = string.Format(" and customer ='{0}' {1}", AppData.User.UserID, QueryAdd);
            }

            DataSet ds;
            if (type == "omp")
            {
                ds = m.GetDataSet(string.Format("select number from {0} where number='{1}'{2}", AppData.TB_Order, EscapeSql(grkey), QueryAdd), "temp");
            }
            else
            {
                ds = m.GetDataSet(string.Format("select number from {0} where (groupkey='{1}' or number='{1}'){2}", AppData.TB_Order, EscapeSql(grkey), QueryAdd), "temp");
            }

            try
            {
                // ToArray forces the lazy Select to run; without it ChangeStateSendno would never
                // be called. Any exception is swallowed, so the remaining rows are silently
                // skipped.
                if (ds.Tables.Count > 0)
                    ds.Tables[0].AsEnumerable().Select(o => ChangeStateSendno(m, Convert.ToInt32(o["number"]), newState, msg)).ToArray();
            }
            catch { }
            ds.Dispose();

        }
        /// <summary>
        /// grouping chooses whether the groupkey argument is matched against the groupkey column or
        /// the number column. Returns true when the UPDATE changes any row.
        /// </summary>
        public static bool UpdateSendInfo(BeatMysql m, string groupkey, string sender, string sendno, string msg, bool grouping, bool ChangeStateSended)
        {
            string logmsg;
            string Query2 = "";
            // ChangeStateSended picks 출고 over 송장입력 as the new state.
            OrderState newState = ChangeStateSended ? OrderState.출고 : OrderState.송장입력;

            string field = grouping ? "groupkey" : "number";

            // Reprint and Excel-upload messages update only the carrier and tracking number and
            // leave the state untouched. Every other message also sets the state. In both paths,
            // one carrier name is stored under a longer spelling.
            if (msg.Contains("송장 재출력기능으로 운송장 재발행") || msg == "송장EXCEL업로드")
            {
                Query2 = string.Format("UPDATE {0} set sender='{2}',sendno='{3}' where {4}='{1}'", AppData.TB_Order, EscapeSql(groupkey), EscapeSql(sender == "대한통운" ? "CJ대한통운" : sender), EscapeSql(sendno), field);
                logmsg = string.Format("{0} ({1} {2})", msg, sender, sendno);
            }
            else
            {
                Query2 = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now(),sender='{3}',sendno='{4}' where {5}='{2}'", AppData.TB_Order, newState.ToString(), EscapeSql(groupkey), EscapeSql(sender == "대한통운" ? "CJ대한통운" : sender), EscapeSql(sendno), field);
                logmsg = string.Format("{0} 작업으로 [{1}] 변경됨 ({2} {3})", msg, newState.ToString(), sender, sendno);
            }

            if (m.Execute(Query2) > 0)
            {
                // The matched numbers are selected again so the same message is logged once per
                // order; a group of three orders gets three entries.
                DataSet ds = m.GetDataSet(string.Format("select number from {0} where {2}='{1}'", AppData.TB_Order, EscapeSql(groupkey), field), "temp");

                if (ds.Tables.Count > 0)
                {
                    ds.Tables[0].AsEnumerable().ToList().ForEach(o =>
                    {
                        AddOrderLog(m, Convert.ToInt64(o["number"]), logmsg);
                    });
                }
                ds.Dispose();

                return true;
            }

            return false;
        }
        /// <summary>
        /// The result array follows pk in order. No preloaded row is passed, so each call looks up
        /// its own order.
        /// </summary>
        public static bool[] ChangeState(BeatMysql m, int[] pk, OrderState newState, string msg, OrderState[] agreeStates, ChangeStateTypeList ChangeStateType)
        {
            List<bool> ret = new List<bool>();
            foreach (int pkv in pk)
            {
                ret.Add(ChangeState(m, pkv, newState, msg, agreeStates, ChangeStateType, null));
            }

            return ret.ToArray();
        }
        /// <summary>
        /// SelectQuery must return a number column in its first table. Each row is handed on as the
        /// preloaded row with ChangeStateTypeList.normal, and the results are discarded.
        /// </summary>
        public static void ChangeState(BeatMysql m, string SelectQuery, OrderState newState, string msg, OrderState[] agreeStates)
        {
            DataSet ds = m.GetDataSet(SelectQuery, "temp");
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                ChangeState(m, Convert.ToInt32(r["number"]), newState, msg, agreeStates, ChangeStateTypeList.normal, r);
            }

            ds.Dispose();
        }
        /// <summary>
        /// No date or extra filter is applied. Rows are sorted by OrderField, or by wdate when it
        /// is empty.
        /// </summary>
        public static DataSet GetOrderDataSet(BeatMysql m, OrderState[] states, string site_code, string site_id, string selectFields, string OrderField = null, bool Desc = false)
        {
            string QueryString = GetSQLByStateAndDate(site_code, site_id, states, null, DateTime.MinValue, DateTime.MinValue, selectFields, null, OrderField, Desc);
            return m.GetDataSet(QueryString, AppData.TB_Order, true);
        }
        /// <summary>
        /// Builds "select fields from table where conditions ORDER BY field" with the conditions
        /// joined by AND. Rows with an empty ocode are always excluded, and state must be in the
        /// given list.
        /// </summary>
        public static string GetSQLByStateAndDate(string site_code, string site_id, OrderState[] states, string DateTimeField, DateTime sdate, DateTime edate, string SelectFields, string AddOnWhere, string OrderField, bool Desc)
        {
            string Query = "select {0} from {1} where {2} {3} {4}";

            string Select = null;
            string TB_NAME = AppData.TB_Order;
            Select = string.IsNullOrEmpty(SelectFields) ? "*" : SelectFields;
            string Where = "1";
            string Ordering = "";
            List<string> wheres = new List<string>();
            wheres.Add("ocode!=''");

            wheres.Add(string.Format("state in ({0})", string.Join(",", states.Select(o => string.Format("'{0}'", o)).ToArray())));

            // SiteIdData decides the scope: AllID filters by site_code only, Normal filters by
            // both site_code and site_id, and any other mode adds no site filter.
            SiteIdData sidd = new SiteIdData(site_code, site_id);
            if (sidd.mode == SiteIdMode.AllID)
                wheres.Add(string.Format("site_code = '{0}'", EscapeSql(sidd.site_code)));
            else if (sidd.mode == SiteIdMode.Normal)
                wheres.Add(string.Format("site_code = '{0}' and site_id = '{1}'", EscapeSql(sidd.site_code), EscapeSql(sidd.site_id)));
            sidd.Dispose();

            // The date filter applies only when the field and both dates are given. It covers
            // whole days from 00:00:00 to 23:59:59, so equal dates give a one-day window.
            if (!string.IsNullOrEmpty(DateTimeField) && sdate != DateTime.MinValue && edate != DateTime.MinValue)
            {
                wheres.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')",
                DateTimeField, sdate.ToString("yyyy-MM-dd"), edate.ToString("yyyy-MM-dd")));
            }

            if (!string.IsNullOrEmpty(AddOnWhere))
            {
                wheres.Add(AddOnWhere);
            }
            Where = wheres.Count > 0 ? string.Join(" AND ", wheres.ToArray()) : "1";
            wheres = null;


            if (string.IsNullOrEmpty(OrderField))
                OrderField = "wdate";

            // When Desc is false the direction is left empty, so MySQL sorts ascending.
            Ordering = string.Format("ORDER BY {0} {1}", OrderField, Desc ? "desc" : "");


            return string.Format(Query, Select, TB_NAME, Where, Ordering, "");
        }
    }
}
