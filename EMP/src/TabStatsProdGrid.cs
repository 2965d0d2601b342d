/*
 * Builds claim statistics: sales quantity against return, exchange and cancel counts, either per
 * product or per seller depending on myState. The query emits zero placeholders for rGrow, tGrow,
 * cGrow and totCnt. AfterLoad then runs SetRates on every loaded row, and AfterTotal runs it on
 * the total row, so the percentages there come from the counts rather than from adding rates. The
 * three rate columns are listed in NoSumColumns.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace EMP
{
    /// <summary>
    /// 클레임 통계 그리드: 상품별(또는 판매처별) 판매수량 대비 반품/교환/취소 수량과 비율
    /// </summary>
    public class TabStatsProdGrid : TabStatsGridBase
    {
        /// <summary>
        /// Set this before building the query. It also switches CodeColumn between master_code and
        /// site_code.
        /// </summary>
        public StatsType myState { get; set; }

        public TabStatsProdGrid()
        {
            myState = StatsType.상품별;
            Name = "TabStatsProdGrid";
        }

        protected override string CodeColumn
        {
            get { return myState == StatsType.상품별 ? "master_code" : "site_code"; }
        }

        protected override string[] NoSumColumns
        {
            get { return new[] { "rGrow", "tGrow", "cGrow" }; }
        }

        protected override string ExcelSheetName
        {
            get { return "클레임통계"; }
        }

        protected override Dictionary<string, string> Captions
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "master_code", "상품코드" }, { "pname", "상품명" }, { "site_code", "판매처" }, { "site_id", "아이디" }, { "scnt", "판매수량" },
                    { "rcnt", "반품수량" }, { "tcnt", "교환수량" }, { "ccnt", "취소수량" }, { "totCnt", "클레임합계" },
                    { "rGrow", "반품률(%)" }, { "tGrow", "교환률(%)" }, { "cGrow", "취소률(%)" }, { "mscnt", "최다판매처" },
                };
            }
        }

        /// <summary>
        /// These placeholder columns give every result row rGrow, tGrow, cGrow and totCnt, which
        /// SetRates overwrites after loading.
        /// </summary>
        private const string ClaimCols = "0.0 as rGrow, 0.0 as tGrow, 0.0 as cGrow, 0 as totCnt";

        /// <summary>
        /// 클레임 통계 쿼리 (클레임 수가 많은 순)
        /// </summary>
        public string GetStatsSQLQuery(string addWhere)
        {
            try
            {
                if (myState == StatsType.상품별)
                {
                    // The inner query groups by master_code and site_code; the outer one rolls up
                    // per master_code with SumMeasures. Each seller's scnt is zero-padded to 10
                    // digits and prefixed to site_code, so MAX over the strings picks the
                    // best-selling seller. Example: scnt 42 at site A gives "0000000042A", split
                    // into mscnt "0000000042" and site_code "A". pname is left empty.
                    return string.Format("select a.master_code, '' as pname, {0}, {1},\r\n" +
                        "SUBSTRING(MAX(CONCAT(LPAD(a.scnt, 10, '0'), a.site_code)), 1, 10) as mscnt, SUBSTRING(MAX(CONCAT(LPAD(a.scnt, 10, '0'), a.site_code)), 11) as site_code\r\n" +
                        "from (select master_code, site_code, {2}\r\nfrom {3} where {4}\r\ngroup by master_code, site_code) as a\r\ngroup by a.master_code order by (SUM(a.rcnt) + SUM(a.tcnt) + SUM(a.ccnt)) desc, scnt desc",
                        SumMeasures, ClaimCols, Measures, AppData.TB_Order, GetStatsSQLWhere(addWhere));
                }
                // Per-seller mode groups by site_code and site_id and sorts by total claims (rcnt
                // + tcnt + ccnt), then by scnt.
                return string.Format("select site_code, site_id, {0}, {1}\r\nfrom {2} where {3}\r\ngroup by site_code, site_id order by (rcnt + tcnt + ccnt) desc, scnt desc",
                    Measures, ClaimCols, AppData.TB_Order, GetStatsSQLWhere(addWhere));
            }
            catch (Exception)
            {
                // Any exception while building the query returns an empty string.
                return "";
            }
        }

        protected override void AfterLoad(DataTable dt)
        {
            foreach (DataRow r in dt.Rows)
            {
                SetRates(r);
            }
        }

        protected override void AfterTotal(DataRow total)
        {
            SetRates(total);
        }

        /// <summary>
        /// 판매수량 대비 반품/교환/취소 비율(%)과 클레임 합계
        /// </summary>
        public static void SetRates(DataRow r)
        {
            // ToDecimal turns null and DBNull into 0, so an empty count column does not throw.
            decimal s = ToDecimal(r["scnt"]);
            decimal rc = ToDecimal(r["rcnt"]), tc = ToDecimal(r["tcnt"]), cc = ToDecimal(r["ccnt"]);
            // Each rate is count × 100 / scnt, rounded to one decimal place. Example: scnt 40 and
            // rcnt 3 give 7.5. A zero sales count gives 0 instead of dividing by zero.
            r["rGrow"] = s == 0 ? 0 : Math.Round(rc * 100 / s, 1);
            r["tGrow"] = s == 0 ? 0 : Math.Round(tc * 100 / s, 1);
            r["cGrow"] = s == 0 ? 0 : Math.Round(cc * 100 / s, 1);
            // totCnt replaces the placeholder with the sum of return, exchange and cancel counts.
            r["totCnt"] = rc + tc + cc;
        }

        private static decimal ToDecimal(object o)
        {
            return o == null || o == DBNull.Value ? 0 : Convert.ToDecimal(o);
        }
    }
}
