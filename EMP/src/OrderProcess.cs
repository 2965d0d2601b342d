/*
 * Holds the order status rule tables and the category and product-text helpers used in order
 * processing. A static constructor fills five status tables once, derives a copy of the first with
 * one extra status added, and picks the grouping key string from the logged-in user's settings, so
 * AppData.User must be set before any member of the class is touched. GetMyCateCode and
 * GetMyCateName convert between a "parent/child" category path and the numeric id in the order
 * category table, querying through the passed BeatMysql and returning 0 or "" instead of throwing.
 * GetPNameSumAllString turns one order-detail row into a one-line product summary.
 */
using CommonLib;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Bugsnag;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.Data;
using System.Net.Json;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public static event EventHandler OnMyCateChanged = delegate { };
        
        /// <summary>
        /// Keyed by order status, each list naming other order statuses tied to it; keys and
        /// entries are exact Korean strings, so a status spelled differently has no entry here.
        /// </summary>
        public static Dictionary<string, List<string>> OrderChangeRule = new Dictionary<string,List<string>>();
        /// <summary>
        /// Built from OrderChangeRule in the static constructor with its own list instances, then
        /// extended; only four keys differ from the source table.
        /// </summary>
        public static Dictionary<string, List<string>> OrderChangeRuleCopy = new Dictionary<string, List<string>>();
        /// <summary>
        /// A separate order-level table that also has a "변경" key, which OrderChangeRule lacks; "변경"
        /// and "보류" map to empty lists.
        /// </summary>
        public static Dictionary<string, List<string>> OrderChangeRule2 = new Dictionary<string, List<string>>();
        /// <summary>
        /// Uses detail-level statuses, a different set of strings from the order-level keys above.
        /// </summary>
        public static Dictionary<string, List<string>> OrderDetailChangeRule = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> OrderDetailChangeRule2 = new Dictionary<string, List<string>>();

        /// <summary>
        /// Comma-separated MySQL expressions: the order date as yyyyMMdd plus five columns. Any
        /// read runs the static constructor first, so callers always see the per-user replacement
        /// when one applies.
        /// </summary>
        public static string DefaultGroupHashKeys = "DATE_FORMAT(wdate,'%Y%m%d'),site_code,site_id,gname,gzip,ghtel";

        static object lockOrderInsert = new object();

        /// <summary>
        /// Runs once, before the first use of the class. Dictionary.Add throws on a repeated key,
        /// and any exception here, including a null AppData.User, surfaces as
        /// TypeInitializationException and leaves the class unusable.
        /// </summary>
        static OrderProcess()
        {
            //재고처리완료, 배송, 교환/반품에 대한 규칙을 명시
            //교환/반품에 대한 규칙의 경우, 재고처리완료 시에만 적용
            OrderChangeRule.Add("신규주문", new List<string>() { "송장출력", "송장입력", "취소", "보류" });
            OrderChangeRule.Add("송장출력", new List<string>() { "신규주문", "송장입력", "취소", "보류" });
            OrderChangeRule.Add("송장입력", new List<string>() { "송장출력", "출고", "취소", "보류" });
            OrderChangeRule.Add("출고", new List<string>() { "송장출력" , "송장입력", "취소", "보류", "배송중" });
            OrderChangeRule.Add("주문확인", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중", "수취확인", "반품요청", "교환요청", "정산완료", "반품마감", "교환마감", "취소마감" });
            OrderChangeRule.Add("보류", new List<string>() { "신규주문", "송장출력", "송장입력", "취소" });
            OrderChangeRule.Add("취소", new List<string>() { "신규주문", "송장출력", "송장입력", "보류", "취소마감" });
            OrderChangeRule.Add("배송중", new List<string>() { "수취확인", "반품요청", "교환요청" });
            OrderChangeRule.Add("수취확인", new List<string>() { "반품요청", "교환요청","배송중", "정산완료" });
            OrderChangeRule.Add("반품요청", new List<string>() { "배송중","반품마감","정산완료", "교환요청" });
            OrderChangeRule.Add("교환요청", new List<string>() { "배송중", "반품요청" ,"정산완료" ,"교환마감" });
            OrderChangeRule.Add("정산완료", new List<string>() { "반품요청" , "교환요청" });
            OrderChangeRule.Add("반품마감", new List<string>() { "반품요청" });
            OrderChangeRule.Add("교환마감", new List<string>() { "교환요청" });
            OrderChangeRule.Add("취소마감", new List<string>() { "취소" });

            // ToList snapshots the pairs, and each value list is copied into a new list, so the
            // additions below change only the copy: OrderChangeRule["신규주문"] keeps 4 entries while
            // the copy holds 5.
            OrderChangeRule.ToList().ForEach(o =>
            {
                var temp = new List<string>();
                o.Value.ForEach(p => { temp.Add(p); });
                OrderChangeRuleCopy.Add(o.Key, temp);
            });
            // Must follow the copy loop above, since these keys exist in the copy only after it
            // runs.
            OrderChangeRuleCopy["신규주문"].Add("배송중");
            OrderChangeRuleCopy["송장출력"].Add("배송중");
            OrderChangeRuleCopy["송장입력"].Add("배송중");
            OrderChangeRuleCopy["출고"].Add("배송중");

            //19-11-12 주문변경은 재고미확인과 상황별 나눔
            OrderChangeRule2.Add("신규주문", new List<string>() { "송장입력" });
            OrderChangeRule2.Add("송장출력", new List<string>() { "신규주문", "송장입력" });
            OrderChangeRule2.Add("송장입력", new List<string>() { "신규주문", "송장출력", "출고"});
            OrderChangeRule2.Add("출고", new List<string>() { "신규주문", "송장출력" , "송장입력"});
            OrderChangeRule2.Add("변경", new List<string>() {});
            OrderChangeRule2.Add("보류", new List<string>() {});
            OrderChangeRule2.Add("취소", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류" });
            OrderChangeRule2.Add("배송중", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류" , "반품요청", "반품마감", "취소마감" });
            OrderChangeRule2.Add("수취확인", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중", "반품요청", "취소마감" });
            OrderChangeRule2.Add("반품요청", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중" , "수취확인", "취소마감" });
            OrderChangeRule2.Add("교환요청", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중" , "수취확인", "취소마감" });
            OrderChangeRule2.Add("정산완료", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중", "수취확인", "반품요청", "교환요청", "취소마감" });
            OrderChangeRule2.Add("반품마감", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중", "수취확인", "반품요청", "교환요청", "취소마감" });
            OrderChangeRule2.Add("교환마감", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중" , "수취확인", "반품요청", "교환요청", "취소마감" });
            OrderChangeRule2.Add("취소마감", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소" });
            OrderChangeRule2.Add("주문확인", new List<string>() { "신규주문", "송장출력", "송장입력", "출고", "보류", "취소", "배송중", "수취확인", "반품요청", "교환요청", "취소마감" });

            //재고차감완료, 배송, 교환/반품에 대한 규칙을 명시
            //재고 차감 완료 후에는 배송 상황에 따라 주문리스트의 거래선 계산등이 자동으로 처리됨
            //즉, 반품/교환요청 인상태에서 다시 배송중으로 돌리는등의 작업을 하면 리스트에서 처리되지 않는 거래선 감소등이 발생
            OrderDetailChangeRule.Add("재고미확인", new List<string>() { "재고부족", "주문취소", "보류" });
            OrderDetailChangeRule.Add("발송가능", new List<string>() { "재고미확인" });
            OrderDetailChangeRule.Add("출고완료", new List<string>() { "재고미확인" });
            OrderDetailChangeRule.Add("재고부족", new List<string>() { "주문취소", "보류" });
            OrderDetailChangeRule.Add("주문취소", new List<string>() { "재고미확인", "보류" });
            OrderDetailChangeRule.Add("대체발송가능", new List<string>() { "재고미확인", "주문취소", "보류" });
            OrderDetailChangeRule.Add("보류", new List<string>() { "재고미확인", "주문취소" });

            //19-11-12 주문변경세부는 발송가능과 출고완료에 대한 상황을 나눔
            OrderDetailChangeRule2.Add("재고미확인", new List<string>() { "발송가능", "재고부족" ,"대체발송가능"});
            OrderDetailChangeRule2.Add("발송가능", new List<string>() { "출고완료", "재고부족", "주문취소" ,"보류"});
            OrderDetailChangeRule2.Add("출고완료", new List<string>() { });
            OrderDetailChangeRule2.Add("재고부족", new List<string>() { "발송가능", "주문취소", "보류" });
            OrderDetailChangeRule2.Add("주문취소", new List<string>() { });
            OrderDetailChangeRule2.Add("대체발송가능", new List<string>() { "출고완료", "재고부족", "주문취소", "보류" });
            OrderDetailChangeRule2.Add("보류", new List<string>() { "재고미확인" });

            // This account takes its own group key into both the config row and
            // DefaultGroupHashKeys. The early return means the aldalixCustom override below never
            // runs for it.
            if (AppData.User.MemberID == "member0001")
            {
                AppData.ConfigRow.OrderGroupKey = DefaultGroupHashKeys = AppData.SelbevoGroupKey;
                return;
            }

            //2020-06-29
            //주문리스트 그룹기준 외 별도 사용업체 자동 지정
            if (AppData.User.aldalixCustom)
            {
                DefaultGroupHashKeys = AppData.AldalixGroupKey;
            }
        }

        #region 주문변경 처리
        /// <summary>
        /// Resolves a "parent/child" name to the child's number, or the parent's number when there
        /// is no child part; 0 means not found or failed.
        /// </summary>
        public static int GetMyCateCode(CommonLib.BeatMysql m, string cate_name)
        {
            try
            {
                string query = "";
                string ret = "";
                // Only the first two segments are used, so "A/B/C" resolves the same as "A/B".
                string[] arr = cate_name.Split('/');
                // Top-level categories are rows with rid = '1'; the name is escaped before it goes
                // inside the quotes.
                query = string.Format("select number from {0} where cname = '{1}' and rid = '1'"
                    , AppData.TB_OrderCate
                    , MySqlHelper.EscapeString(arr[0]));
                ret = m.SelectFieldQuery(query);
                if (string.IsNullOrEmpty(ret))
                {
                    return 0;
                }

                if (arr.Length > 1)
                {
                    // Example: if "A" has number 12, "A/B" looks for a row named "B" with rid =
                    // '0' and parent = '12', and its number, say 30, is returned.
                    query = string.Format("select number from {0} where cname = '{1}' and rid = '0' and parent='{2}'"
                    , AppData.TB_OrderCate
                    , MySqlHelper.EscapeString(arr[1]), MySqlHelper.EscapeString(ret));
                    ret = m.SelectFieldQuery(query);
                    if (String.IsNullOrEmpty(ret))
                    {
                        //2017-12-20
                        //상대방이 먼저 내 카테고리를 선택한 상태로 주문을 받았다
                        //근데 정산서를 보내려는 이 시점에서 내가 직접 카테고리를 제거해버렸다
                        //그 경우 안넣을수도 없어서 일단 지정안하는 정도로 대처
                        return 0;
                    }
                }
                // A non-numeric value throws FormatException, which the catch below turns into 0.
                return Convert.ToInt32(ret);
            }
            catch (Exception e)
            {
                // Database errors and any other failure also give 0, so callers cannot tell a
                // missing category from an error.
                return 0;
            }
        }

        /// <summary>
        /// Reverse of GetMyCateCode: rebuilds the name from a category number.
        /// </summary>
        public static string GetMyCateName(CommonLib.BeatMysql m, string cate_id)
        {
            try
            {
                string ret = "";
                // A null or empty id returns "" without querying.
                if (!string.IsNullOrEmpty(cate_id))
                {
                    DataSet ds = m.GetDataSet(string.Format("select * from {0} where number='{1}'", AppData.TB_OrderCate, MySqlHelper.EscapeString(cate_id)), AppData.TB_OrderCate);
                    // If no row matches, Rows[0] throws and the catch returns "".
                    ret = Convert.ToString(ds.Tables[0].Rows[0]["cname"]);
                    string parent = Convert.ToString(ds.Tables[0].Rows[0]["parent"]);
                    // A parent of "0" marks a top-level row, and the second check stops a
                    // self-parented row from becoming "A/A". Only one parent level is prefixed, so
                    // id 30 under 12 named "A" gives "A/B".
                    if (parent != "0" && cate_id != parent)
                    {
                        ds = m.GetDataSet(string.Format("select * from {0} where number='{1}'", AppData.TB_OrderCate, MySqlHelper.EscapeString(parent)), AppData.TB_OrderCate);
                        ret = Convert.ToString(ds.Tables[0].Rows[0]["cname"]) + "/" + ret;
                    }
                    ds.Dispose();
                }
                return ret;
            }
            catch (Exception e)
            {
                return "";
            }
        }

        /// <summary>
        /// Example: pname "Shirt, blue", popt "L", count 2, empty popt_plus gives "Shirt. blue (옵션:
        /// L) - 2개".
        /// </summary>
        public static string GetPNameSumAllString(DataRow o)
        {
            try
            {
                // Commas in the name and options become periods, so the built text carries no
                // commas from those fields.
                return string.Format("{0}{1} - {2}개{3}"
                    , System.Convert.ToString(o["pname"]).Replace(",", ".")
                    , string.IsNullOrEmpty(System.Convert.ToString(o["popt"])) ? "" : string.Format(" (옵션: {0})", System.Convert.ToString(o["popt"]).Replace(",", "."))
                    , o["count"]
                    , string.IsNullOrEmpty(System.Convert.ToString(o["popt_plus"])) ? "" : string.Format(" (추가: {0})", System.Convert.ToString(o["popt_plus"]).Replace(",", "."))
                );
            }
            catch
            {
                // Reached when a column is missing or conversion fails; falls back to the bare
                // name, then to a fixed placeholder if even pname cannot be read.
                try
                {
                    return System.Convert.ToString(o["pname"]);
                }
                catch
                {
                    return "(상품명추출오류)";
                }
            }
        }
        #endregion
    }
}
