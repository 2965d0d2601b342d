using CommonLib;
using CommonData;
using EMP.emp_omp.kr.co.fenralix.amp;
using MoreLinq;
using Newtonsoft.Json;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;

namespace EMP
{
    public partial class TabOrderMasterMatching : Form
    {
        Control parent;
        BeatMysql order = null;
        BeatMysql prod = null;

        int Total;
        int Success;

        /// <summary>
        /// Both connections are created on first use, which happens on the worker thread.
        /// </summary>
        public BeatMysql m_order { get { return order ?? (order = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError)); } }
        BeatMysql m_prod { get { return prod ?? (prod = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }

        public TabOrderMasterMatching(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// A null value is passed through unchanged. The result is meant to go between single
        /// quotes in SQL.
        /// </summary>
        static string SqlEscape(string value)
        {
            if (value == null)
                return null;
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        private void Matching_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            Success = 0;
            // The button is disabled because RunWorkerAsync throws if the worker is already busy.
            Matching.Enabled = false;
            bg1.RunWorkerAsync();
        }

        private void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // parent must implement IPrintable. The query covers only the selected grid rows
                // when RDSel1 is checked, and otherwise all rows.
                string query = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                using (DataSet ds = m_order.GetDataSet(query, "temp"))
                {
                    // Rows are grouped per mall and account. Codes are trimmed for the key, and
                    // each group is handled on its own below.
                    var sites = ds.Tables["temp"].AsEnumerable().GroupBy(o => new { site_code = Convert.ToString(o["site_code"]).Trim(), site_id = Convert.ToString(o["site_id"]).Trim() });
                    // ProgressPercentage carries the row count, not a percentage. The "MAX" tag
                    // tells ProgressChanged to use it as the bar's Maximum.
                    bg1.ReportProgress(ds.Tables["temp"].Rows.Count, "MAX");

                    var site_code = "";
                    var amp_match_pcode = 0;
                    var searchSitePcode = new string[] { };
                    var subFlag = false;
                    var json = "";
                    var map = new List<Dictionary<string, string>>();
                    IEnumerable<IGrouping<string, DataRow>> updateData = null;
                    var count = 0;
                    var master_code = "";
                    double wprice1 = 0;
                    string sql = "";
                    string logMsg = "";
                    bool leadersPriceYN = false;
                    String customer = "";
                    String add_sql = "";
                    string leaders_status = "";
                    string slaveUpdateQuery = "";

                    sites.ToList().ForEach(o =>
                    {
                        // Orders from A999 are never matched.
                        if (o.Key.site_code == "A999")
                            return;

                        // Malls whose AutoProd is "0" are skipped. The raw site_code is compared
                        // here, before normalization.
                        if (AppData.User.Malls.Any(mall => mall.Code == o.Key.site_code && mall.AutoProd.Equals("0")))
                            return;

                        // The lookup code is the part before the first '-' with every 'Z' turned
                        // into 'A', e.g. "Z123-2" becomes "A123". The skip checks above use the
                        // raw code instead.
                        site_code = o.Key.site_code.Split('-')[0].Replace("Z", "A");
                        amp_match_pcode = 0;
                        try
                        {
                            // A mall missing from MallTable, or one without a usable value, throws
                            // here. The error is swallowed, so matching falls back to 0 (match by
                            // "pcode").
                            amp_match_pcode = Convert.ToInt32(AppData.MallTable.Rows.Find(site_code)["amp_match_pcode"]);
                        }
                        catch { }

                        // B378 always starts out matching by "pcode3", whatever MallTable says.
                        if (site_code == "B378")
                        {
                            amp_match_pcode = 1;
                        }

                        // Only orders whose master_code is still empty are matched. Orders that
                        // already have a code are left alone.
                        List<DataRow> col = o.Where(row => Convert.ToString(row["site_code"]).Trim().Equals(o.Key.site_code) && Convert.ToString(row["site_id"]).Trim().Equals(o.Key.site_id) && string.IsNullOrEmpty(Convert.ToString(row["master_code"]))).ToList();

                        searchSitePcode = col.Select(row => Convert.ToString(row[amp_match_pcode == 1 ? "pcode3" : "pcode"])).Distinct().ToArray();
                        subFlag = false;

                        if (site_code == "B378") // 동방상품명 때문에 예외처리
                        {
                            // If even one B378 order has no "pcode3", the whole group falls back
                            // to "pcode". subFlag tells GetMasterCode about this.
                            if (searchSitePcode.Length > 0 && searchSitePcode.Any(pcode => string.IsNullOrEmpty(pcode)))
                            {
                                subFlag = true;
                                amp_match_pcode = 0;
                                searchSitePcode = col.Select(row => Convert.ToString(row["pcode"])).Distinct().ToArray();

                            }
                        }

                        // When there are no empty-code orders there is nothing to look up, so no
                        // request or query is sent.
                        if (searchSitePcode.Length > 0)
                        {

                            if (AppData.User.ProgramVersion == "EMP A")
                            {
                                using (EMP_OMPService apiEmp = new EMP_OMPService())
                                {
                                    apiEmp.CookieContainer = AppData.AmpWeb.CookieContainer;
                                    // The timeout is in milliseconds: 600000 ms is 10 minutes per
                                    // site request.
                                    apiEmp.Timeout = 600000;
                                    // Product codes go to the service as one '|'-joined string,
                                    // e.g. "P1|P2|P3".
                                    json = apiEmp.GetOMPCodeMap(AppData.User.AMPKey, AppData.User.MemberID, site_code, o.Key.site_id, String.Join("|", searchSitePcode));

                                    map = CommonData.AppUtils.JsonDecodePHP(json);

                                    updateData = col.GroupBy(row => Convert.ToString(row[amp_match_pcode == 1 ? "pcode3" : "pcode"]));

                                    updateData.ToList().ForEach(rows =>
                                    {
                                        try
                                        {
                                            // First() throws when the map has no entry for this
                                            // code. The catch below then skips the group, and its
                                            // orders are not counted.
                                            master_code = map.Where(o2 => Convert.ToString(o2["pcode"]).Equals(rows.Key)).Select(o2 => o2["master_code"]).First();

                                            sql = string.Format("UPDATE {0} SET master_code='{2}' where number in ({1})", AppData.TB_Order, string.Join(",", rows.Select(row => Convert.ToString(row["number"])).ToArray()), SqlEscape(master_code));
                                            m_order.Execute(sql, false, 1, 500, false);

                                            logMsg = string.Format("마스터코드 일괄매칭 기능을 통해 마스터코드( => {0}) 으로 매칭되었습니다.", master_code);
                                            rows.Select(row => Convert.ToInt64(row["number"])).ToList().ForEach(pk =>
                                            {
                                                OrderProcess.AddOrderLog(m_order, pk, logMsg);

                                                // Success goes up once per order row, after its log
                                                // entry is written. The bar shows that count against
                                                // the total number of rows.
                                                Success++;
                                                bg1.ReportProgress(Success, "");
                                            });
                                        }
                                        catch { };
                                    });

                                    map = null;
                                }
                            }
                            else
                            {
                                DataTable dt = ProdProcess.GetMasterCode(o.Key.site_code, o.Key.site_id, searchSitePcode, true, subFlag);
                                try
                                {
                                    leadersPriceYN = dt.Columns.Contains("leaders_price");

                                    // The group key must come from the same column that was sent
                                    // in searchSitePcode, or reg_code would never match.
                                    updateData = col.GroupBy(row => Convert.ToString(row[amp_match_pcode == 1 ? "pcode3" : "pcode"]));

                                    updateData.ToList().ForEach(rows =>
                                    {
                                        try
                                        {
                                            // This query is lazy, and Count() and each First() run
                                            // it again. A DBNull in wprice1 or leaders_price
                                            // throws at that point, which skips the group.
                                            var masterCodeCollection = dt.AsEnumerable().Where(p => Convert.ToString(p["reg_code"]).Equals(rows.Key)).Select(p => new { code = Convert.ToString(p["code"]), customer = Convert.ToString(p["customer"]), wprice1 = Convert.ToDouble(p["wprice1"]), leaders_price = leadersPriceYN ? Convert.ToDouble(p["leaders_price"]) : 0 });


                                            // When matching by "pcode" for B378 and B009,
                                            // reg_code_sub is compared instead of reg_code.
                                            if (amp_match_pcode == 0) // 슬레이브 커넥션 주문시 마스터코드 매칭문제로 슬레이브 값 한번더 체크하여 일치시키도록 함.
                                            {
                                                if (site_code.Equals("B378") || site_code.Equals("B009")) // 상품명에 브랜드가 없음. 상품코드까지 체크하여 매칭시킴.
                                                {
                                                    masterCodeCollection = dt.AsEnumerable().Where(p => Convert.ToString(p["reg_code_sub"]).Equals(rows.Key)).Select(p => new { code = Convert.ToString(p["code"]), customer = Convert.ToString(p["customer"]), wprice1 = Convert.ToDouble(p["wprice1"]), leaders_price = leadersPriceYN ? Convert.ToDouble(p["leaders_price"]) : 0 });
                                                }
                                            }

                                            // If several master codes match, the first row
                                            // returned wins.
                                            if (masterCodeCollection.Count() > 0)
                                            {
                                                master_code = masterCodeCollection.First().code;
                                                customer = masterCodeCollection.First().customer;
                                                wprice1 = masterCodeCollection.First().wprice1;
                                                add_sql = "";

                                                if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                                {
                                                    if (o.Key.site_code.Equals("L001") && AppData.User.LeadersID.Equals(o.Key.site_id))
                                                    {
                                                        leaders_status = "타사판매";
                                                    }
                                                    else if (o.Key.site_code != "L001" && customer != "" && customer.Equals(AppData.User.LeadersID))
                                                    {
                                                        leaders_status = "자사판매";
                                                    }
                                                    else if (o.Key.site_code != "L001" && customer != "" && customer != AppData.User.LeadersID)
                                                    {
                                                        leaders_status = "타사출고주문";
                                                    }
                                                    else
                                                    {
                                                        leaders_status = "리더스미연동";
                                                    }

                                                    // leaders_price is 0 when the lookup result has no
                                                    // leaders_price column. It is multiplied by count in
                                                    // SQL, the same as wprice1.
                                                    add_sql = string.Format(",leaders_status='{0}',leaders_price=({1}*count)", leaders_status, masterCodeCollection.First().leaders_price);
                                                }

                                                // wprice1 is multiplied by each order's own count
                                                // column, so every order stores its line total. For
                                                // example, 1500 * count 3 gives 4500.
                                                sql = string.Format("UPDATE {0} SET master_code='{2}',customer='{3}',wprice1=({4}*count) {5} where number in ({1})", AppData.TB_Order, string.Join(",", rows.Select(row => Convert.ToString(row["number"])).ToArray() ), SqlEscape(master_code), SqlEscape(customer), wprice1, add_sql);
                                                m_order.Execute(sql, false, 1, 500, false);
                                                // Sales counters are only updated for SERVER
                                                // databases. Other types update only the order rows.
                                                if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.SERVER)
                                                {
                                                    // This is the quantity summed across every order in
                                                    // the group. For example, orders with counts 2 and 3
                                                    // add 5 to the counters.
                                                    count = rows.Sum(row => Convert.ToInt32(row["count"]));

                                                    slaveUpdateQuery = string.Format(@"UPDATE LOW_PRIORITY {0} SET site_buy=site_buy+{1} where 
                                                        code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code='{5}';", AppData.TB_ShopDetailMall, count, SqlEscape(master_code), SqlEscape(o.Key.site_code), SqlEscape(o.Key.site_id), SqlEscape(rows.Key));

                                                    // This follows the same rule as the lookup above, so
                                                    // the counter row is picked by the same column that
                                                    // was matched.
                                                    if (amp_match_pcode == 0) // 슬레이브 커넥션 주문시 마스터코드 매칭문제로 슬레이브 값 한번더 체크하여 일치시키도록 함.
                                                    {
                                                        if (site_code.Equals("B378") || site_code.Equals("B009")) // 상품명에 브랜드가 없음. 상품코드까지 체크하여 매칭시킴.
                                                        {
                                                            slaveUpdateQuery = string.Format(@"UPDATE LOW_PRIORITY {0} SET site_buy=site_buy+{1} where 
                                                            code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code_sub='{5}';", AppData.TB_ShopDetailMall, count, SqlEscape(master_code), SqlEscape(o.Key.site_code), SqlEscape(o.Key.site_id), SqlEscape(rows.Key));
                                                        }
                                                    }

                                                    // Both the product-wide counter and the per-mall
                                                    // counter go up by the same quantity.
                                                    m_prod.Execute(string.Format(@"UPDATE LOW_PRIORITY {0} SET buy=buy+{1} where code='{2}';", AppData.TB_Shop, count, SqlEscape(master_code)), false, 1, 500, false);
                                                    m_prod.Execute(slaveUpdateQuery, false, 1, 500, false);
                                                }

                                                logMsg = string.Format("마스터코드 일괄매칭 기능을 통해 마스터코드( => {0}) 으로 매칭되었습니다.", master_code);
                                                rows.Select(row => Convert.ToInt64(row["number"])).ToList().ForEach(pk =>
                                                {
                                                    OrderProcess.AddOrderLog(m_order, pk, logMsg);

                                                    Success++;
                                                    bg1.ReportProgress(Success, "");
                                                });
                                            }
                                        }
                                        catch { };
                                    });

                                }
                                finally
                                {
                                    if (dt != null)
                                    {
                                        dt.Dispose();
                                    }
                                }

                            }


                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Any exception that escapes the group catches stops the remaining sites. Updates
                // already executed stay in place.
                e.Result = ex.Message;
            }
        }

        void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState as String == "MAX")
            {
                progressBar1.Minimum = 0;
                progressBar1.Maximum = Total = e.ProgressPercentage;
            }
            else
            {
                try
                {
                    // Setting a value outside Minimum..Maximum throws, and that exception is
                    // ignored here.
                    progressBar1.Value = e.ProgressPercentage;
                }
                catch { }
            }
        }

        void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                MessageBox.Show("취소되었습니다.");
            }
            else if (e.Result != null)
            {
                MessageBox.Show(Convert.ToString(e.Result), "작업중 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Rows from skipped sites or unmatched codes never report progress, so the bar is
                // filled here.
                progressBar1.Value = progressBar1.Maximum;

                MessageBox.Show(String.Format("완료 (총 {0:N0} 건 중 성공 {1:N0} 건)", Total, Success));
            }

            progressBar1.Visible = false;
            Matching.Enabled = true;
        }

        private void TabOrderMasterMatching_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bg1.IsBusy)
            {
                // CancelAsync only raises a request. Closing goes ahead without waiting for DoWork
                // to end.
                if (AppData.DoConfirm("마스터코드 매칭 작업이 진행중입니다.\r\n지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n중단 하시겠습니까?") == true)
                {
                    bg1.CancelAsync();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

    }
}
