/*
 * Builds the per-customer statistics query: orders are grouped by orderer name, recipient name and
 * zip code, and sorted by purchase amount. It also opens an Excel export dialog over the loaded
 * grid. The public searchText and type2 fields are read each time GetStatsSQLQuery runs, so
 * callers set them before asking for the query. The select list takes its measure columns from
 * Measures, and the WHERE clause goes through GetStatsSQLWhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 고객별 통계 그리드: 주문자/수령자/우편번호가 같은 주문을 묶어 구매횟수와 금액 (구매금액 많은 순)
    /// </summary>
    public class TabStatsOrderGrid : TabStatsGridBase
    {
        /// <summary>
        /// 화면에 보이는 최대 고객 수 (엑셀 "전체" 는 제한 없음)
        /// </summary>
        public const int ViewLimit = 1000;

        /// <summary>
        /// 검색어
        /// </summary>
        public string searchText = "";
        /// <summary>
        /// 검색할 이름 컬럼 (oname, gname, ohtel, ghtel, oemail)
        /// </summary>
        public string type2 = "oname";

        public TabStatsOrderGrid()
        {
            Name = "TabStatsOrderGrid";
        }

        /// <summary>
        /// The orderer-name column is what this grid reports as its code column.
        /// </summary>
        protected override string CodeColumn
        {
            get { return "oname"; }
        }

        protected override string ExcelSheetName
        {
            get { return "고객별통계"; }
        }

        protected override Dictionary<string, string> Captions
        {
            get
            {
                // A new dictionary is built on each read. Keys are result-column names. mscnt is
                // the purchase-count column made in the query from the count of distinct order
                // codes followed by 회.
                return new Dictionary<string, string>
                {
                    { "oname", "주문자" }, { "gname", "수령자" }, { "gzip", "우편번호" }, { "ohtel", "연락처" }, { "ocnt", "주문수" }, { "scnt", "구매수량" },
                    { "sprice", "구매금액" }, { "rcnt", "반품수량" }, { "ccnt", "취소수량" }, { "mscnt", "구매횟수" },
                };
            }
        }

        /// <summary>
        /// 고객별 통계 쿼리. addWhere 가 "all" 이면 엑셀 전체 내려받기용 (개수 제한 없음)
        /// </summary>
        public string GetStatsSQLQuery(string addWhere)
        {
            try
            {
                // The literal "all" is a mode flag, not a condition. It drops the caller's filter
                // as well as the row limit, for the full Excel download.
                bool all = addWhere == "all";
                List<string> wh = new List<string>();
                // Any other non-empty addWhere is kept as one AND-ed condition. A null or empty
                // one adds nothing.
                if (!all && !string.IsNullOrEmpty(addWhere)) wh.Add(addWhere);
                if (!string.IsNullOrEmpty(searchText))
                {
                    // Only these five column names can reach the LIKE clause; any other type2
                    // value falls back to oname. Example: type2 "gname" and searchText " abc "
                    // give gname like '%abc%' after Trim and Esc.
                    string col = new[] { "oname", "gname", "ohtel", "ghtel", "oemail" }.Contains(type2) ? type2 : "oname";
                    wh.Add(string.Format("{0} like '%{1}%'", col, Esc(searchText.Trim())));
                }
                // Grouping on oname, gname and gzip means one orderer with two recipients or two
                // zip codes becomes two rows. ohtel takes MAX because it can differ inside a
                // group. Three distinct ocode values give mscnt "3회". Every query except "all"
                // ends with limit ViewLimit (1000).
                return string.Format("select oname, gname, gzip, MAX(ohtel) as ohtel, {0}, CONCAT(COUNT(DISTINCT ocode), '회') as mscnt\r\nfrom {1} where {2}\r\ngroup by oname, gname, gzip order by sprice desc, scnt desc{3}",
                    Measures, AppData.TB_Order, GetStatsSQLWhere(string.Join(" AND ", wh.ToArray())), all ? "" : " limit " + ViewLimit);
            }
            catch (Exception)
            {
                // Any exception while building the query returns an empty string instead of
                // propagating.
                return "";
            }
        }

        protected override void BTExcel_Click(object sender, EventArgs e)
        {
            // Rows.Fixed counts the header rows, so a grid holding only headers has nothing to
            // export.
            if (grid1.Rows.Count <= grid1.Rows.Fixed)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }
            // The dialog gets this grid and the ExcelSheetName value, and it is disposed once
            // ShowDialog returns.
            using (MakeExcelForm form = new MakeExcelForm(this))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.grid = grid1;
                form.sheetName = ExcelSheetName;
                form.ShowDialog(this);
            }
        }
    }
}
