/*
 * Records user comments and system history for orders in one shared table, told apart by the type
 * column ('USER' or 'SYSTEM'), and runs bulk rewrites of order name, option, add-on and message
 * fields. Values are escaped with SqlLiteral and placed inside quoted SQL literals built with
 * string.Format. Adding a user comment by order key also appends it to the order's msg3 text,
 * clears msg3_ok and messages the other commenters on that order. The bulk rewrite loads orders
 * from a caller-supplied query, changes each row in memory through one of three SetRuleData
 * overloads, writes the changes back in batches, and can open an Excel sheet of before and after
 * values. Most methods swallow exceptions and report failure as false, 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using EMPLicense;
using Renci.SshNet;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using EMPServer;
using CommonLib;
using Newtonsoft.Json;
using System.Net.Json;
using NPOI.XSSF.UserModel;
using mshtml;
using EMPFTPClient;
using System.Security.Cryptography;
using System.Diagnostics.Eventing.Reader;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// Escapes a value for use between single quotes in MySQL text; the caller supplies the
        /// quotes. Null becomes an empty string, and other values go through Convert.ToString
        /// first, so DBNull also yields an empty string.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Re-keys the uniq hash of a site's orders whenever the shop's uniqKey differs from the
        /// one the orders carry. A missing key in shopInfo throws, and the exception is swallowed,
        /// so nothing changes.
        /// </summary>
        public static void UpdateOrderUniq(BeatMysql m, string site_code, Dictionary<string,string> shopInfo)
        {
            try {                
                if(string.IsNullOrEmpty(shopInfo["overlap_mode"].Trim())) {
                    return;
                }

                // Only zero versus nonzero matters here: both updates are skipped when every order
                // of the site already carries the current uniqKey.
                var ordercount = m.SelectCountQuery(string.Format("select count(*) as cnt from {0} where site_code='{1}' and uniqKey!='{2}' limit 1", AppData.TB_Order, SqlLiteral(site_code), SqlLiteral(shopInfo["uniqKey"])));

                if (ordercount > 0)
                {
                    // IGNORE makes MySQL skip rows whose new hash would collide with an existing
                    // unique value instead of failing the whole statement; the skipped rows keep
                    // their old uniqKey.
                    var sql = string.Format("update IGNORE {0} set uniqKey='{2}',uniq=SHA1(CONCAT({3})) where site_code='{1}' and uniqKey!='{2}'", AppData.TB_Order, SqlLiteral(site_code), SqlLiteral(shopInfo["uniqKey"]), getUniqHashKeys(shopInfo["overlap_mode"]));
                    m.Execute(sql,false,1,500,false);
                    // Runs second, so it reaches only the rows the first statement left behind,
                    // giving each a hash of its own number.
                    sql = string.Format("update {0} set uniqKey='{2}',uniq=SHA1(number) where site_code='{1}' and uniqKey!='{2}'", AppData.TB_Order, SqlLiteral(site_code), SqlLiteral(shopInfo["uniqKey"]));
                    m.Execute(sql,false,1,500,false);
                }
            }
            catch { }
        }

        /// <summary>
        /// 고객 요청사항 코멘트 추가
        /// </summary>
        public static bool AddOrderCS(BeatMysql m, long pk, string msg)
        {
            // A non-positive key or an empty message is rejected before any write.
            if (pk <= 0) return false;
            if (string.IsNullOrEmpty(msg)) return false;

            try
            {
                Dictionary<string, string> qry = new Dictionary<string, string>();
                // The __FUNC__ entries hold SQL expressions for the current time and its yyyymmdd
                // date rather than literal text.
                qry.Add("wdate", "__FUNC__NOW()");
                qry.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                qry.Add("type", "USER");
                qry.Add("pnumber", Convert.ToString(pk));
                qry.Add("wid", AppData.User.UserID);
                qry.Add("msg", msg);

                m.Insert(AppData.TB_OrderCS, qry, false);
                // This is read before the update below, which forces msg3_ok to 0. Reading it
                // afterwards would always see "0", and the reopen log would never fire.
                string frs = m.SelectFieldQuery(String.Format("select msg3_ok from {0} where number='{1}'", AppData.TB_Order, pk));
                qry = new Dictionary<string, string>();
                // msg is escaped here because it sits inside the concat expression; the comment is
                // appended to the order's msg3 text after a CRLF.
                qry.Add("msg3", "__FUNC__concat(msg3,'\r\n','" + SqlLiteral(msg) + "')");
                qry.Add("msg3_ok", "0");
                m.Update(AppData.TB_Order, qry, String.Format("number={0}", pk), false,1,500);

                // A new comment on a fully completed order reopens it: a history entry is written
                // and the CS tab reloads this order.
                if(frs == "1")
                {
                    AddOrderLog(m, pk, string.Format("신규 CS 입력으로 주문 전체CS 자동 {0}", "완료취소 "));
                    Program.mf.tabOrder1.tabOrderCS1.LoadDataAsync(pk, "1");
                }
                // The writer is left out of the notification (includeMe false). The return below
                // is reached only if the insert and update above did not throw.
                NotifyOrderCS(m, pk, msg, false);
                return true;
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Messages each distinct user who wrote a USER comment on the order, taking the comments
        /// from GetOrderCS. With includeMe false the current user is dropped, so a lone commenter
        /// notifies nobody. Any failure, including a null DataSet, is swallowed.
        /// </summary>
        public static void NotifyOrderCS(BeatMysql m, long pk, string LastMsg, bool includeMe)
        {
            try
            {           
                using (DataSet ds = OrderProcess.GetOrderCS(m, (long)Convert.ToInt32(pk)))
                {
                    // The query is lazy; Count and ToArray below enumerate it while the DataSet is
                    // still inside the using block.
                    var userList = ds.Tables[AppData.TB_OrderCS].AsEnumerable().Select(o => Convert.ToString(o["wid"])).Distinct();
                    if (!includeMe)
                    {
                        userList = userList.Where(o => !o.Equals(AppData.User.UserID));
                    }

                    if (userList.Count() == 0) return;

                    AppData.SendMessage(MQType.ShowMessage, string.Format("----------------------------------\r\n{0}({1})님께서 귀하와 관련있는 주문에 코멘트를 등록하셨습니다.\r\n--내용----------------------------\r\n{2}\r\n----------------------------------\r\n",AppData.User.UserName,AppData.User.UserID,LastMsg),string.Format("주문 상세 열기 (@{0})", pk), string.Format("emp://showorder/?no={0}", pk), userList.ToArray());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the same USER comment to every order matching site_code, site_id and ocode in one
        /// INSERT ... SELECT, so no key lookup is needed. Unlike the key overload, it does not
        /// touch msg3 or send notifications, and it returns true even when no order matches.
        /// </summary>
        public static bool AddOrderCS(CommonLib.BeatMysql m, string site_code, string site_id, string ocode, string msg)
        {

            if (string.IsNullOrEmpty(site_code)) return false;
            if (string.IsNullOrEmpty(site_id)) return false;
            if (string.IsNullOrEmpty(ocode)) return false;
            if (string.IsNullOrEmpty(msg)) return false;

            try
            {
                // The placeholders are {0} comment table, {1} order table, {2} column list, {3}
                // type, {4} writer id, {5} text and {6} filter. The selected values must stay in
                // the order of {2}.
                string sql = "INSERT INTO {0}({2})\r\nselect NOW(),DATE_FORMAT(now(),'%Y%m%d'),'{3}',number,'{4}','{5}'\r\nfrom {1} where {6}";

                m.Execute(string.Format(sql,
                    AppData.TB_OrderCS, AppData.TB_Order, "wdate,wdate_ymd,type,pnumber,wid,msg",
                    "USER", SqlLiteral(AppData.User.UserID), SqlLiteral(msg),
                    String.Format("site_code='{0}' and site_id='{1}' and ocode='{2}'", SqlLiteral(site_code), SqlLiteral(site_id), SqlLiteral(ocode))
                ),false,1,500,false);

                return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Returns the USER comments of one order, oldest first by row number, in a table named
        /// after the comment table. The result is null for a non-positive key or on error.
        /// </summary>
        public static DataSet GetOrderCS(BeatMysql m, long pk)
        {
            if (pk <= 0) return null;

            try
            {
                string sql = String.Format("select * from {0} where pnumber={1} and type='USER' order by number asc", AppData.TB_OrderCS, pk);
                
                return m.GetDataSet(sql, AppData.TB_OrderCS);
            }
            catch(Exception) { }
            return null;
        }

        /// <summary>
        /// Same as above for several orders at once. The keys are joined into an IN list, so an
        /// empty or null array ends in an error and a null result.
        /// </summary>
        public static DataSet GetOrderCS(BeatMysql m, long [] pk)
        {
            try
            {
                string sql = String.Format("select * from {0} where pnumber in ({1}) and type='USER' order by number asc", AppData.TB_OrderCS, string.Join(",", pk.Select(o => Convert.ToString(o)).ToArray()));
                
                return m.GetDataSet(sql, AppData.TB_OrderCS);
            }
            catch(Exception) { }
            return null;
        }

        /// <summary>
        /// Returns the USER comments for all orders that share a groupkey, by joining each
        /// comment's pnumber to the order number.
        /// </summary>
        public static DataSet GetOrderCSByGroupKey(BeatMysql m, long GroupKey)
        {
            try
            {
                string sql = string.Format(@"
                select a.* from {0} as a,{1} as b 
                where 
                    a.pnumber = b.number and
                    b.groupkey = {2} and 
                    a.type='USER' order by a.number asc", 
                AppData.TB_OrderCS, AppData.TB_Order, GroupKey);
                
                return m.GetDataSet(sql, AppData.TB_OrderCS);
            }
            catch(Exception) { }
            return null;
        }

        /// <summary>
        /// Sets the completion flag v on all USER comments of the order and on the order's msg3_ok,
        /// then logs the change. Any v other than "1" is logged as a cancel.
        /// </summary>
        public static bool OrderCSComplete(BeatMysql m, long pk, string v)
        {
            if (pk <= 0) return false;

            try
            {
                Dictionary<string, string> qry = new Dictionary<string, string>();
                qry.Add("msg_ok", v);
                m.Update(AppData.TB_OrderCS, qry, String.Format("pnumber={0} and type='USER'", pk),false,1,500);
                qry = new Dictionary<string, string>();
                qry.Add("msg3_ok", v);
                m.Update(AppData.TB_Order, qry, String.Format("number={0}", pk), false,1,500);

                // Example: v "1" logs "주문 전체CS 완료 ", and v "0" logs "주문 전체CS 완료취소 ".
                AddOrderLog(m, pk, String.Format("주문 전체CS {0}", v.Equals("1")?"완료 ":"완료취소 "));

                return true;
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Writes a SYSTEM history row into the comment table with the current user as writer;
        /// GetOrderLog reads these rows back.
        /// </summary>
        public static bool AddOrderLog(BeatMysql m, long pk, string msg)
        {
            if (pk <= 0) return false;
            if (string.IsNullOrEmpty(msg)) return false;

            try
            {
                Dictionary<string, string> qry = new Dictionary<string, string>();
                qry.Add("wdate", "__FUNC__NOW()");
                qry.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                qry.Add("type", "SYSTEM");
                qry.Add("pnumber", Convert.ToString(pk));
                qry.Add("wid", AppData.User.UserID);
                qry.Add("msg", msg);

                m.Insert(AppData.TB_OrderCS, qry, false);
                return true;
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Logs the same message to each key in turn. A failing key only yields false inside, and
        /// the loop goes on; a null array is swallowed.
        /// </summary>
        public static void AddOrderLog(BeatMysql m, long[] pks, string msg)
        {
            try {
                pks.ToList().ForEach(o => {
                    AddOrderLog(m, o, msg);
                });
            } catch { }
        }

        /// <summary>
        /// SYSTEM counterpart of the site/ocode AddOrderCS: it writes one history row per matching
        /// order in a single statement and returns true even if none match.
        /// </summary>
        public static bool AddOrderLog(CommonLib.BeatMysql m, string site_code, string site_id, string ocode, string msg)
        {
            if (string.IsNullOrEmpty(site_code)) return false;
            if (string.IsNullOrEmpty(site_id)) return false;
            if (string.IsNullOrEmpty(ocode)) return false;
            if (string.IsNullOrEmpty(msg)) return false;

            try
            {
                string sql = "INSERT INTO {0}({2})\r\nselect NOW(),DATE_FORMAT(now(),'%Y%m%d'),'{3}',number,'{4}','{5}'\r\nfrom {1} where {6}";

                m.Execute(string.Format(sql,
                    AppData.TB_OrderCS, AppData.TB_Order, "wdate,wdate_ymd,type,pnumber,wid,msg",
                    "SYSTEM", SqlLiteral(AppData.User.UserID), SqlLiteral(msg),
                    String.Format("site_code='{0}' and site_id='{1}' and ocode='{2}'", SqlLiteral(site_code), SqlLiteral(site_id), SqlLiteral(ocode))
                ),false,1,500,false);

                return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// The where text is appended raw after the ocode condition, with no escaping. It must be a
        /// complete fragment that starts with a connector such as "and"; null or empty adds
        /// nothing.
        /// </summary>
        public static bool AddOrderLog(CommonLib.BeatMysql m, string site_code, string site_id, string ocode, string where, string msg)
        {
            if (string.IsNullOrEmpty(site_code)) return false;
            if (string.IsNullOrEmpty(site_id)) return false;
            if (string.IsNullOrEmpty(ocode)) return false;
            if (string.IsNullOrEmpty(msg)) return false;

            try
            {
                string sql = "INSERT INTO {0}({2})\r\nselect NOW(),DATE_FORMAT(now(),'%Y%m%d'),'{3}',number,'{4}','{5}'\r\nfrom {1} where {6}";

                m.Execute(string.Format(sql,
                    AppData.TB_OrderCS, AppData.TB_Order, "wdate,wdate_ymd,type,pnumber,wid,msg",
                    "SYSTEM", SqlLiteral(AppData.User.UserID), SqlLiteral(msg),
                    String.Format("site_code='{0}' and site_id='{1}' and ocode='{2}' {3}", SqlLiteral(site_code), SqlLiteral(site_id), SqlLiteral(ocode), where)
                ),false,1,500,false);

                return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Reads a number from the comment table by ocode, site_code and site_id, with limit 1
        /// picking a single row; 0 comes back if the query throws.
        /// </summary>
        public static int GetPK(CommonLib.BeatMysql m, string site_code, string site_id, string ocode) 
        {
            try
            {
                string chk = String.Format("select number from {0} where ocode='{1}' and site_code='{2}' and site_id='{3}' limit 1", AppData.TB_OrderCS, SqlLiteral(ocode), SqlLiteral(site_code), SqlLiteral(site_id));
                return m.SelectCountQuery(chk);
            }
            catch (Exception) { }

            return 0;
        }

        /// <summary>
        /// Returns the order's number for the site, site id and ocode. When there are duplicates,
        /// limit 1 picks one row; 0 comes back if the query throws.
        /// </summary>
        public static int GetOrderPK(CommonLib.BeatMysql m, string site_code, string site_id, string ocode) 
        {
            try
            {
                string chk = String.Format("select number from {0} where ocode='{1}' and site_code='{2}' and site_id='{3}' limit 1", AppData.TB_Order, SqlLiteral(ocode), SqlLiteral(site_code), SqlLiteral(site_id));
                return m.SelectCountQuery(chk);
            }
            catch (Exception) { }

            return 0;
        }

        /// <summary>
        /// History counterpart of GetOrderCS: returns the SYSTEM rows of one order, oldest first,
        /// or null on error.
        /// </summary>
        public static DataSet GetOrderLog(BeatMysql m, long pk)
        {
            try
            {
                string sql = String.Format("select * from {0} where pnumber={1} and type='SYSTEM' order by number asc", AppData.TB_OrderCS, pk);
                return m.GetDataSet(sql, AppData.TB_OrderCS);
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Runs over every order returned by OrderQuery and rewrites pname, popt, popt_plus or msg
        /// in memory. It then saves the changes through m.adapter and returns the summed count of
        /// affected rows. Rules and RestoreFlag choose the mode; with ExcelDownFlag, a grid of
        /// before and after values is built and opened as a temporary xls. An empty result returns
        /// 0 at once and builds no sheet.
        /// </summary>
        public static int SetSmartChanger(CommonLib.BeatMysql m, string OrderQuery, IEnumerable<DataRow> Rules, ProgressBar progress, bool RestoreFlag, bool ExcelDownFlag, List<string> RestoreList = null)
        {
            string ExportType = "";
            string ExportType_wn = "";
            string ExportServerPath = "";
            string ExportPath = string.Format(@"{0}\{2}\주문EXCEL\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), DateTime.Now.ToString("yyyyMMdd"), Program.a.ss);
            // The grid starts with no columns and one fixed header row, so grid row t lines up
            // with the t-th order, counting from 1.
            C1.Win.C1FlexGrid.C1FlexGrid g = new C1.Win.C1FlexGrid.C1FlexGrid();
            g.Cols.Count = 0; g.Cols.Fixed = 0;
            g.Rows.Count = 1; g.Rows.Fixed = 1;

            // m2 is a separate production connection, used only for shop name lookups in the
            // master_code mode. m stays in charge of loading and saving the order rows.
            using (BeatMysql m2 = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError)))
            {
                if (ExcelDownFlag)
                {
                    Directory.CreateDirectory(ExportPath);
                    ExportType = "xls";
                    ExportType_wn = "정리 매니저 변경내용";
                    ExportServerPath = String.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyyMMddhhmm"), "정리 매니저 변경내용", ExportType, Program.a.ss);
                    ExportServerPath = ExportServerPath.Replace(' ', '_');
                    ExportServerPath = ExportServerPath.Replace('/', '_');

                    if (ExportType == "") ExportType = "xls";                    

                    ExportServerPath = string.Format("{0}\\{1}",ExportPath,ExportServerPath);
                    ExportServerPath = AppData.GetFileNameDistinct(ExportServerPath, "(1)");
                    
                    using (SaveFileDialog file = new SaveFileDialog())
                    {
                        file.ShowHelp = false;
                        file.AddExtension = true;
                        file.Filter = string.Format("*.{0}|*.{0}", ExportType);

                        try
                        {
                            file.FileName = ExportServerPath; ;
                        }
                        catch (Exception) { file.FileName = string.Format("{0}_{2}.{1}", DateTime.Now.ToString("yyyy-MM-dd"), ExportType, Program.a.ss); }

                        ExportServerPath = file.FileName;
                    }

                    // Column 0 holds the changed flag. Columns 3, 5, 7 and 9 hold the values
                    // before the change, and columns 4, 6, 8 and 10 the values after it.
                    Dictionary<int, string> keyValuePairs = new Dictionary<int, string>();
                    keyValuePairs.Add(0, "변경여부");
                    keyValuePairs.Add(1, "적용된 규칙 고유키");
                    keyValuePairs.Add(2, "주문DB번호");
                    keyValuePairs.Add(3, "변경 전 상품명");
                    keyValuePairs.Add(4, "변경 후 상품명");
                    keyValuePairs.Add(5, "변경 전 옵션");
                    keyValuePairs.Add(6, "변경 후 옵션");
                    keyValuePairs.Add(7, "변경 전 추가구매");
                    keyValuePairs.Add(8, "변경 후 추가구매");
                    keyValuePairs.Add(9, "변경 전 배송메세지");
                    keyValuePairs.Add(10, "변경 후 배송메제시");
                    
                    g.Rows[0].StyleNew.BackColor = System.Drawing.Color.Silver;
                    g.Rows[0].Style.Font = new System.Drawing.Font(g.Rows[0].Style.Font, System.Drawing.FontStyle.Bold);

                    foreach (KeyValuePair<int, string> kv in keyValuePairs)
                    {
                        g.Cols.Count++;
                        g.Cols[kv.Key].Name = kv.Value;
                        g.Cols[kv.Key].Caption = kv.Value;
                        // Only the order number column is typed Int32. Widths are 100 for the flag
                        // and number columns and 200 for the rest.
                        g.Cols[kv.Key].DataType = kv.Value.Equals("주문DB번호") ? typeof(Int32) : typeof(String);
                        g.Cols[kv.Key].Visible = true;
                        g.Cols[kv.Key].Width = kv.Value.Equals("변경여부") || kv.Value.Equals("주문DB번호") || kv.Value.Equals("사이트") || kv.Value.Equals("ID") ? 100 : 200;
                        g.SetData(0, kv.Key, kv.Value);
                    }

                    // The redFont style must exist before the SetRuleData calls, which mark
                    // changed cells with it.
                    g.Styles.Add("redFont").ForeColor = System.Drawing.Color.Red;
                }


                using (DataSet ds = m.GetDataSet(OrderQuery, "temp"))
                {
                    if (ds.Tables["temp"].Rows.Count == 0) return 0;

                    if (progress != null)
                    {
                        progress.Value = 0;
                        progress.Maximum = ds.Tables["temp"].Rows.Count;
                    }

                    int t = 0;
                    int ret = 0;
                    foreach (DataRow row in ds.Tables["temp"].Rows)
                    {
                        t++;

                        // The before-values are copied from the row ahead of the rewrite, since
                        // SetRuleData overwrites the same fields.
                        if (ExcelDownFlag)
                        {
                            g.Rows.Count++;
                            g.SetData(t, 2, row["number"]);
                            g.SetData(t, 3, row["pname"]);
                            g.SetData(t, 5, row["popt"]);
                            g.SetData(t, 7, row["popt_plus"]);
                            g.SetData(t, 9, row["msg"]);
                        }

                        // Passing 0 instead of t tells SetRuleData to skip all grid writes. Rules
                        // null with RestoreFlag restores values from the src_ columns per
                        // RestoreList. Rules null without RestoreFlag replaces pname with the shop
                        // name found through master_code. Otherwise, the given rules apply.
                        if (Rules == null)
                        {
                            if (RestoreFlag)
                            {
                                SetRuleData(row, ref g, ExcelDownFlag ? t : 0, RestoreList, m);
                            }
                            else
                            {
                                SetRuleData(m2, row, ref g, ExcelDownFlag ? t : 0);
                            }
                        }
                        else
                        {
                            SetRuleData(row, Rules, ref g, ExcelDownFlag ? t : 0, m);
                        }
                        
                        if (progress != null) progress.Value++;
                        // Processes pending window messages so the progress bar repaints during
                        // the loop.
                        Application.DoEvents();

                        // Pending edits are flushed every 100 rows and then accepted so they are
                        // not sent again. A failed flush is swallowed, and its rows stay pending
                        // for the final Update. Example: with 250 rows, batches are saved after
                        // rows 100 and 200, and the last 50 after the loop.
                        if (t % 100 == 0 && ds.HasChanges())
                        {
                            try
                            {
                                ret += m.adapter.Update(ds, "temp");
                                ds.AcceptChanges();
                            }
                            catch { }
                        }
                    }

                    // This final save is not guarded, so its exception reaches the caller.
                    if (ds.HasChanges()) ret += m.adapter.Update(ds, "temp");

                    if (ExcelDownFlag)
                    {
                        try
                        {
                            // The sheet is written to a temp file and opened with the shell's
                            // default program for xls. Any failure here is swallowed after the
                            // data has already been saved.
                            g.AutoSizeCols();

                            string tmp = CommonData.AppUtils.GetTempFileName("xls");
                            // IncludeFixedCells writes the header row too, and ExportType_wn
                            // becomes the sheet name.
                            g.SaveExcel(tmp, ExportType_wn, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                            Process excelProcess = new Process();
                            excelProcess.StartInfo.UseShellExecute = true;
                            excelProcess.StartInfo.FileName = tmp;
                            excelProcess.Start();
                        }
                        catch { }
                    }

                    return ret;
                }
            }
        }

        /// <summary>
        /// In master_code mode, when the order has a master_code and the shop table holds a row
        /// with that code, pname becomes that row's name. The flag starts as 변경없음 and turns to a
        /// red 변경 whenever a name is found, even one equal to the old name. After-values for all
        /// four fields are written when t &gt; 0.
        /// </summary>
        private static void SetRuleData(BeatMysql m2, DataRow OrderRow, ref C1.Win.C1FlexGrid.C1FlexGrid grid, int t)
        {
            if (t > 0) grid.SetData(t, 0, "변경없음");
            // Equals("") is false for DBNull, so such rows still run the lookup, with an empty
            // code after SqlLiteral.
            if (!OrderRow["master_code"].Equals(""))
            {
                using (DataSet ds2 = m2.GetDataSet(string.Format("select name from {0} where code ='{1}'", AppData.TB_Shop, SqlLiteral(OrderRow["master_code"])), AppData.TB_Shop))
                {
                    if (ds2.Tables[AppData.TB_Shop].Rows.Count > 0)
                    {
                        OrderRow["pname"] = ds2.Tables[AppData.TB_Shop].Rows[0]["name"];

                        if (t > 0)
                        {
                            grid.SetData(t, 0, "변경");
                            grid.SetCellStyle(t, 0, "redFont");
                            grid.SetCellStyle(t, 4, "redFont");
                        }
                    }
                }
            }

            if (t > 0)
            {
                grid.SetData(t, 4, OrderRow["pname"]);
                grid.SetData(t, 6, OrderRow["popt"]);
                grid.SetData(t, 8, OrderRow["popt_plus"]);
                grid.SetData(t, 10, OrderRow["msg"]);
            }
        }

        /// <summary>
        /// In restore mode, each of pname, popt, popt_plus and msg is copied back from its src_
        /// column. This happens only when the src value is non-empty, differs from the current
        /// value and the field name is in RestoreList. Each restored field is logged to the order's
        /// history with its old and new values; any exception is logged there instead, with its
        /// stack trace.
        /// </summary>
        private static void SetRuleData(DataRow OrderRow, ref C1.Win.C1FlexGrid.C1FlexGrid grid, int t, List<string> RestoreList, BeatMysql m)
        {
            try {
                // A snapshot of the values before the restore, needed for the "old => new" text in
                // the log.
                Dictionary<string, string> backFields = new Dictionary<string, string>() { { "pname", Convert.ToString(OrderRow["pname"]) }, { "popt", Convert.ToString(OrderRow["popt"]) }, { "popt_plus", Convert.ToString(OrderRow["popt_plus"])}, { "msg", Convert.ToString(OrderRow["msg"]) } };
                Dictionary<string, string> oLogs = new Dictionary<string, string>();

                if (t > 0)
                {
                    // The after columns show the src_ values even for fields that are not
                    // restored; only restored fields are marked red.
                    grid.SetData(t, 4, OrderRow["src_pname"]);
                    grid.SetData(t, 6, OrderRow["src_popt"]);
                    grid.SetData(t, 8, OrderRow["src_popt_plus"]);
                    grid.SetData(t, 10, OrderRow["src_msg"]);
                }

                bool isChanged = false;

                // Equals compares the stored objects, so a DBNull current value counts as
                // different from any non-empty src value.
                if (!string.IsNullOrEmpty(OrderRow["src_pname"].ToString()) && !OrderRow["pname"].Equals(OrderRow["src_pname"]) && RestoreList.Contains("pname"))
                {
                    if(t > 0) grid.SetCellStyle(t, 4, "redFont");
                    OrderRow["pname"] = OrderRow["src_pname"];
                    isChanged = true;
                    oLogs.Add("상품명", "pname");
                }

                if (!string.IsNullOrEmpty(OrderRow["src_popt"].ToString()) && !OrderRow["popt"].Equals(OrderRow["src_popt"]) && RestoreList.Contains("popt"))
                {
                    if (t > 0) grid.SetCellStyle(t, 6, "redFont");
                    OrderRow["popt"] = OrderRow["src_popt"];
                    isChanged = true;
                    oLogs.Add("옵션", "popt");
                }

                if (!string.IsNullOrEmpty(OrderRow["src_popt_plus"].ToString()) && !OrderRow["popt_plus"].Equals(OrderRow["src_popt_plus"]) && RestoreList.Contains("popt_plus"))
                {
                    if (t > 0) grid.SetCellStyle(t, 8, "redFont");
                    OrderRow["popt_plus"] = OrderRow["src_popt_plus"];
                    isChanged = true;
                    oLogs.Add("추가구매옵션", "popt_plus");
                }
                
                if (!string.IsNullOrEmpty(OrderRow["src_msg"].ToString()) && !OrderRow["msg"].Equals(OrderRow["src_msg"]) && RestoreList.Contains("msg"))
                {
                    if (t > 0) grid.SetCellStyle(t, 10, "redFont");
                    OrderRow["msg"] = OrderRow["src_msg"];
                    isChanged = true;
                    oLogs.Add("배송메세지", "msg");
                }
                
                if (t > 0)
                {
                    if (isChanged)
                    {
                        grid.Rows[0].Style.Font = new System.Drawing.Font(grid.Rows[0].Style.Font, System.Drawing.FontStyle.Bold);
                        grid.SetData(t, 0, "변경");
                        grid.SetCellStyle(t, 0, "redFont");
                    }
                    else
                    {
                        grid.SetData(t, 0, "변경없음");
                    }
                }

                // Example: pname "A" restored from src "B", with msg unchanged, gives "상품명정리매니저
                // 복구내용 (123): 상품명 (A => B)". Several fields are joined with " / ".
                if (isChanged && oLogs.Count > 0)
                {
                    List<string> logList = new List<string>();
                    foreach (KeyValuePair<string, string> kv in oLogs)
                    {
                        logList.Add(String.Format("{0} ({1} => {2})", kv.Key, backFields[kv.Value], OrderRow[kv.Value]));
                    }

                    var sLog = String.Format("상품명정리매니저 복구내용 ({0}): {1}", OrderRow["number"], string.Join(" / ",logList.ToArray()));

                    OrderProcess.AddOrderLog(m, (long)Convert.ToInt32(OrderRow["number"]), sLog);
                }
            }catch(Exception ex)
            {
                // The error entry goes to the same order history through AddOrderLog.
                OrderProcess.AddOrderLog(m, (long)Convert.ToInt32(OrderRow["number"]),String.Format("상품명정리매니저 복원중 오류발생: {0}",ex.StackTrace));
            }
        }
    }
}
