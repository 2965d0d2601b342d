/*
 * Builds the SQL for the sales statistics grid and names the column that identifies each row, both
 * chosen by myStyle, myState and myDate. TabStatsGridBase runs the query, adds the total row keyed
 * on CodeColumn and binds the result. This class supplies the SELECT text, captions, sheet name
 * and, for the product detail view, a two-level Excel export.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 통계 그리드의 보기: DEFAULT 는 날짜별(판매처별이면 판매처별) 매출, DETAIL 은 상품별 매출, DETAIL2 는 선택 상품의 판매처별 매출
    /// </summary>
    public enum StatsStyle
    {
        DEFAULT,
        DETAIL,
        DETAIL2,
    }

    /// <summary>
    /// 매출 통계 그리드 (일별/월별/판매처별 통계, 상품별 통계)
    /// </summary>
    public class TabStatsGrid : TabStatsGridBase
    {
        public StatsDate myDate { get; set; }
        public StatsType myState { get; set; }
        public StatsStyle myStyle { get; set; }

        /// <summary>
        /// Starts as the daily, date-grouped DEFAULT view.
        /// </summary>
        public TabStatsGrid()
        {
            myDate = StatsDate.일별;
            myState = StatsType.상품별;
            myStyle = StatsStyle.DEFAULT;
            Name = "TabStatsGrid";
        }

        protected override string CodeColumn
        {
            get
            {
                // For DEFAULT, 판매처별 keys rows by site_code and every other state by date. For
                // DETAIL and DETAIL2, 상품별 keys rows by master_code and any other state by
                // site_code.
                if (myStyle == StatsStyle.DEFAULT)
                {
                    return myState == StatsType.판매처별 ? "site_code" : "date";
                }
                return myState == StatsType.상품별 ? "master_code" : "site_code";
            }
        }

        protected override Dictionary<string, string> Captions
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "date", "날짜" }, { "master_code", "상품코드" }, { "pname", "상품명" }, { "site_code", "판매처" }, { "site_id", "아이디" },
                    { "ocnt", "주문수" }, { "scnt", "판매수량" }, { "sprice", "판매금액" }, { "rcnt", "반품수량" }, { "rprice", "반품금액" }, { "tcnt", "교환수량" },
                    { "ccnt", "취소수량" }, { "cprice", "취소금액" }, { "wprice1", "매입금액" }, { "wprice", "마진" }, { "real_price1", "실결제금액" },
                    { "mscnt", "최다판매처" }, { "pcustomer", "거래처" },
                };
            }
        }

        protected override string ExcelSheetName
        {
            get { return myStyle == StatsStyle.DEFAULT ? (myState == StatsType.판매처별 ? "판매처별통계" : myDate == StatsDate.월별 ? "월별통계" : "일별통계") : "상품별통계"; }
        }

        /// <summary>
        /// A monthly format makes GetStatsSQLWhere widen the range to whole months.
        /// </summary>
        private string DateFormat { get { return myDate == StatsDate.월별 ? "yyyy-MM" : "yyyy-MM-dd"; } }

        /// <summary>
        /// 보기(myStyle/myState/myDate)에 맞는 통계 쿼리
        /// </summary>
        public string GetStatsSQLQuery(string addWhere)
        {
            try
            {
                if (myStyle == StatsStyle.DEFAULT)
                {
                    if (myState == StatsType.판매처별)
                    {
                        // Seller rows are split by account as well as by seller code, and are
                        // ordered by sales amount, highest first.
                        return string.Format("select site_code, site_id, {0}\r\nfrom {1} where {2}\r\ngroup by site_code, site_id order by sprice desc",
                            Measures, AppData.TB_Order, GetStatsSQLWhere(addWhere, DateFormat));
                    }
                    // The grouping column is the same type column the WHERE clause filters on,
                    // with wdate used when type is empty. DATE_FORMAT makes date a string, which
                    // lets the total row put 합계 in it.
                    return string.Format("select DATE_FORMAT({0}, '{1}') as date, {2}\r\nfrom {3} where {4}\r\ngroup by date order by date",
                        string.IsNullOrEmpty(type) ? "wdate" : type, myDate == StatsDate.월별 ? "%Y-%m" : "%Y-%m-%d", Measures, AppData.TB_Order, GetStatsSQLWhere(addWhere, DateFormat));
                }
                // As an example of the top-seller trick, a product with scnt 12 at A001 and 5 at
                // B002 gives 0000000012A001 and 0000000005B002. The first is larger, so mscnt is
                // 0000000012 and site_code is A001; with equal counts the larger seller-code
                // string wins. pname starts empty, so RefreshGrid finds both master_code and pname
                // and fills in the names.
                if (myState == StatsType.상품별)
                {
                    // 상품별로 더하고, 상품마다 가장 많이 판 판매처(판매수량을 10자리로 채운 글 + 판매처코드의 최대값)를 mscnt/site_code 로
                    return string.Format("select a.master_code, '' as pname, MAX(a.pcustomer) as pcustomer, {0},\r\n" +
                        "SUBSTRING(MAX(CONCAT(LPAD(a.scnt, 10, '0'), a.site_code)), 1, 10) as mscnt, SUBSTRING(MAX(CONCAT(LPAD(a.scnt, 10, '0'), a.site_code)), 11) as site_code\r\n" +
                        "from (select master_code, site_code, MAX(customer) as pcustomer, {1}\r\nfrom {2} where {3}\r\ngroup by master_code, site_code) as a\r\ngroup by a.master_code order by scnt desc",
                        SumMeasures, Measures, AppData.TB_Order, GetStatsSQLWhere(addWhere, DateFormat));
                }
                // Any other combination lists all products' totals per seller by calling the
                // per-product query with no code.
                return GetStatsSQLProdQuery(myState, "");
            }
            catch (Exception)
            {
                // An empty string makes RefreshGrid return without running a query.
                return "";
            }
        }

        /// <summary>
        /// 한 상품(code)의 판매처별 매출 (code 가 비었거나 합계면 모든 상품)
        /// </summary>
        public string GetStatsSQLProdQuery(StatsType state, string code)
        {
            try
            {
                // A blank code or the 합계 caption drops the product filter; otherwise the code is
                // escaped and matched exactly. Results are ordered by sold quantity.
                string addWhere = string.IsNullOrEmpty(code) || code.Trim() == TotalCaption ? "" : string.Format("master_code='{0}'", Esc(code));
                return string.Format("select site_code, site_id, {0}\r\nfrom {1} where {2}\r\ngroup by site_code, site_id order by scnt desc",
                    Measures, AppData.TB_Order, GetStatsSQLWhere(addWhere, DateFormat));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 상품별 보기는 상품마다 판매처별 내역을 붙인 엑셀, 나머지는 보이는 그대로
        /// </summary>
        protected override void BTExcel_Click(object sender, EventArgs e)
        {
            // Only the product detail view takes the custom path; every other view uses the base
            // export of the grid as shown.
            if (myStyle != StatsStyle.DETAIL || myState != StatsType.상품별)
            {
                base.BTExcel_Click(sender, e);
                return;
            }
            // One row beyond the header would be only the total line, so at least one data row is
            // required here.
            if (grid1.Rows.Count <= grid1.Rows.Fixed + 1)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }
            using (var form = new ExcelExportProductAndStoreForm(this))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.grid = grid1;
                form.sheetName = ExcelSheetName;
                // These are the columns written for each product line; the next list holds the
                // columns for that product's per-seller lines.
                form.mMainTokens = new List<string> { "master_code", "pname", "ocnt", "scnt", "sprice", "rcnt", "rprice", "ccnt", "cprice", "wprice1", "wprice", "real_price1", "mscnt", "pcustomer" };
                form.mSubTokens = new List<string> { "site_code", "site_id", "ocnt", "scnt", "sprice", "rcnt", "rprice", "ccnt", "cprice", "wprice1", "wprice", "real_price1", "newOrder" };
                form.ShowDialog(this);
            }
        }
    }
}
