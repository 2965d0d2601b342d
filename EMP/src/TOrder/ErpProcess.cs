/*
 * Picks orders to send to the ERP or to WMS, flips their send flags and writes a log line for each
 * change. GetErpData builds a select over the order table from clauses joined with AND. GetWMSData
 * reads the orders marked ready for WMS. ChangeStateErp updates one flag per order and calls
 * AddErpLog for each order whose update succeeded. Every method uses the caller's BeatMysql
 * connection and none of them disposes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CommonData;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP
{
    /// <summary>
    /// ERP(주문서/판매) 및 스마트물류(WMS) 연동: 보낼 주문 고르기와 전송상태 바꾸기, 연동 로그(order_erp_cmt).
    /// </summary>
    public static class ErpProcess
    {
        /// <summary>
        /// ERP 로 보낼 주문: 주어진 상태이면서 field(erpOrder/erpSale) 가 아직 0(미전송)인 주문
        /// </summary>
        public static DataSet GetErpData(BeatMysql m, OrderState[] states, string field, string AddOnWhere, SQLSelectType type)
        {
            // Every query keeps only orders with a non-empty ocode; each other clause is added
            // only when its argument is given, so null or empty arguments just drop that
            // condition.
            var wh = new List<string>();
            var param = new List<object>();
            wh.Add("ocode!=''");
            if (states != null && states.Length > 0)
            {
                // DBQuery.In is given the param list and its result goes inside in(...); the same
                // list is later passed to FillDataSet, so placeholders and values are built
                // together.
                wh.Add(string.Format("state in ({0})", DBQuery.In("state", states.Select(o => (object)o.ToString()), param)));
            }
            if (!string.IsNullOrEmpty(field))
            {
                // Backticks are stripped so the name stays inside one quoted identifier; the value
                // '0' marks an order as not yet sent.
                wh.Add(string.Format("`{0}`='0'", field.Replace("`", "")));
            }
            if (!string.IsNullOrEmpty(AddOnWhere))
            {
                // AddOnWhere is added as SQL text exactly as given and becomes one more AND
                // clause.
                wh.Add(AddOnWhere);
            }

            // The counting type returns a single cnt column, otherwise all columns ordered by
            // number. Example: states {신규주문} and field erpOrder give ocode!='' AND state in (...)
            // AND `erpOrder`='0'.
            string sql = string.Format("select {0} from {1} where {2} order by number asc",
                type == SQLSelectType.카운팅 ? "count(*) as cnt" : "*",
                AppData.TB_Order, string.Join(" AND ", wh.ToArray()));
            var ds = new DataSet();
            DBQuery.FillDataSet(m, sql, AppData.TB_Order, ds, param.ToArray());
            return ds;
        }

        /// <summary>
        /// 스마트물류로 보낼 주문: WMS 전송대기(sendWMS='ready') 주문
        /// </summary>
        public static DataSet GetWMSData(BeatMysql m)
        {
            string sql = string.Format("select * from {0} where ocode!='' and sendWMS='ready' order by number asc", AppData.TB_Order);
            return m.GetDataSet(sql, AppData.TB_Order, true);
        }

        /// <summary>
        /// 주문들의 ERP/WMS 전송상태를 바꾸고 연동 로그를 남긴다.
        /// ErpOrder/ErpSale 은 erpOrder/erpSale 을 1(전송)/0(미전송)으로, sendWMS 는 sendWMS 를 send/ready 로 바꾼다.
        /// 실제로 바뀐 주문 번호들을 돌려준다.
        /// </summary>
        public static int[] ChangeStateErp(BeatMysql m, int[] pks, bool send, string msg, OrderProcess.ChangeStateTypeList type)
        {
            var changed = new List<int>();
            // A null or empty list returns an empty array without touching the database.
            if (pks == null || pks.Length == 0) return changed.ToArray();

            string field, value;
            // ErpOrder and any other type not listed fall to erpOrder.
            switch (type)
            {
                case OrderProcess.ChangeStateTypeList.ErpSale:
                    field = "erpSale"; value = send ? "1" : "0";
                    break;
                case OrderProcess.ChangeStateTypeList.sendWMS:
                    field = "sendWMS"; value = send ? "send" : "ready";
                    break;
                default:
                    field = "erpOrder"; value = send ? "1" : "0";
                    break;
            }

            // Distinct stops a repeated pk from being updated and logged twice.
            foreach (var pk in pks.Distinct())
            {
                // An exception for one pk is swallowed so the remaining pks still run; that pk is
                // simply left out of the result.
                try
                {
                    var upd = new Dictionary<string, string>() { { field, value } };
                    // A pk is returned and logged only when DBQuery.Update returns true.
                    if (DBQuery.Update(m, AppData.TB_Order, upd, "number=@pk", "@pk", pk.ToString()))
                    {
                        changed.Add(pk);
                        // The log text is msg followed by ' : 전송' or ' : 미전송' depending on send.
                        AddErpLog(m, pk, string.Format("{0} : {1}", msg, send ? "전송" : "미전송"));
                    }
                }
                catch { }
            }
            return changed.ToArray();
        }

        /// <summary>
        /// 연동 로그 한 줄 (order_erp_cmt, SYSTEM)
        /// </summary>
        public static bool AddErpLog(BeatMysql m, long pk, string msg)
        {
            // A pk of zero or less, or an empty message, writes nothing and returns false.
            if (pk <= 0 || string.IsNullOrEmpty(msg)) return false;
            try
            {
                var qry = new Dictionary<string, string>();
                qry.Add("wdate", "__FUNC__NOW()");
                qry.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                qry.Add("type", "SYSTEM");
                qry.Add("pnumber", Convert.ToString(pk));
                // The writer id is the logged-in user's id.
                qry.Add("wid", AppData.User.UserID);
                qry.Add("msg", msg);
                // Insert's own result is returned; any exception falls through to false.
                return m.Insert(AppData.TB_OrderErpCmt, qry, false);
            }
            catch { }
            return false;
        }
    }
}
