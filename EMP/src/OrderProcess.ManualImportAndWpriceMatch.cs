/*
 * Imports manually prepared order sheets for site code A999 and recomputes price fields of orders
 * that already exist. For the import, each row of a DataTable is read by its column titles, and
 * each title maps to an order field. The row is checked and converted into a field dictionary,
 * rejected if it duplicates an existing order, and saved through AddOrderDataNew. Errors go into
 * an added RESULT column, and the table is exported as an .xls file. SetWpriceMatch applies stored
 * per-site rules to set supply price (wprice2) or cost (wprice1), logging each change;
 * GetExpressionResult evaluates the formula rules for it. Small helpers count search matches, load
 * an SMS skin row, change an order's customer and delete rows of the order wprice table.
 */
using BRISANIX;
using MoreLinq;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Net.NetworkInformation;
using System.Data;
using System.IO;
using CommonLib;
using CommonData;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using Yogesh.ExcelXml;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// Imports every non-blank row of OrderListData as a new order and returns one ResultDetail
        /// per processed row. Rows fail independently: any exception for a row is caught, its
        /// message goes into that row's RESULT cell and into a failed ResultDetail, and the loop
        /// moves on. ResultText receives the totals and ResultFileName the exported sheet path.
        /// OrderListData is emptied before return, so callers must use the exported file or the
        /// returned details afterwards.
        /// </summary>
        public static List<BRISANIX.ResultDetail> UploadOrderCopyA999(CommonLib.BeatMysql m, BeatMysql m2, System.Windows.Forms.ProgressBar progress, ref string ResultText, ref string ResultFileName, System.Data.DataTable OrderListData)
        {
            List<BRISANIX.ResultDetail> revert = new List<ResultDetail>();   
            if (progress != null)
                progress.Value = 20;

            int successCount = 0;
            int cur = 0;

            // Columns that must be present. The map below also accepts optional titles such as
            // 마스터상품코드, 공급가, 정산예정일, 상품코드 and 사용자임의분류. A title found in neither list makes every row
            // fail later, because each cell's title is looked up in the map.
            string[] neededTitles = new string[] { "주문일", "주문번호", "상품명", "옵션", "수량", "판매가", "원가", "추가구매옵션", "배송료", "배송방법", "주문자", "주문자전화", "주문자핸드폰", "주문자이메일", "수령자", "전화", "핸드폰", "수령자영문이름", "수령자주민등록번호(통관용)", "우편번호", "주소", "배송메세지", "배송사명", "송장번호", "사은품" };
            // Maps each sheet title to the order field key used in dicItem and in the switch
            // below.
            Dictionary<string, string> titleMapsA999 = new Dictionary<string, string>();
            titleMapsA999.Add("주문일", "odate");
            titleMapsA999.Add("마스터상품코드", "master_code");
            titleMapsA999.Add("주문번호", "ocode");
            titleMapsA999.Add("상품명", "pname");
            titleMapsA999.Add("옵션", "popt");
            titleMapsA999.Add("수량", "count");
            titleMapsA999.Add("판매가", "price");
            titleMapsA999.Add("공급가", "wprice2");
            titleMapsA999.Add("원가", "wprice1");
            titleMapsA999.Add("추가구매옵션", "popt_plus");
            titleMapsA999.Add("배송료", "deliv_price");
            titleMapsA999.Add("배송방법", "deliv_method");
            titleMapsA999.Add("주문자", "oname");
            titleMapsA999.Add("주문자전화", "otel");
            titleMapsA999.Add("주문자핸드폰", "ohtel");
            titleMapsA999.Add("주문자이메일", "oemail");
            titleMapsA999.Add("수령자", "gname");
            titleMapsA999.Add("전화", "gtel");
            titleMapsA999.Add("핸드폰", "ghtel");
            titleMapsA999.Add("수령자영문이름", "gname_eng");
            titleMapsA999.Add("수령자주민등록번호(통관용)", "gprivate_no");
            titleMapsA999.Add("우편번호", "gzip");
            titleMapsA999.Add("주소", "gaddress");
            titleMapsA999.Add("배송메세지", "msg");
            titleMapsA999.Add("배송사명", "sender");
            titleMapsA999.Add("송장번호", "sendno");
            titleMapsA999.Add("사은품", "bonus");
            titleMapsA999.Add("정산예정일", "remit_date");
            titleMapsA999.Add("상품코드", "pcode");
            titleMapsA999.Add("사용자임의분류", "tid");


            // Asterisks are stripped from titles first, so a title like "*주문번호" matches "주문번호" in
            // both the required check and the map.
            foreach (DataColumn dc in OrderListData.Columns)
            {
                dc.ColumnName = dc.ColumnName.Replace("*", "");
            }


            // A missing required title aborts the whole import with an exception before any row is
            // saved.
            for (int i = 0; i < neededTitles.Count(); i++)
            {
                if (OrderListData.Columns.Contains(neededTitles[i].ToString()) == false)
                {
                    throw new Exception("필수 타이틀명이 존재하지 않습니다. 샘플을 확인하세요");
                }
            }

            if (progress != null)
            {
                progress.Value = 0;
                progress.Maximum = OrderListData.Rows.Count + 20;
            }
            cur = 0;
            // RESULT is appended as the last column. The per-row loop stops one column short, so
            // this column is never mapped or validated.
            OrderListData.Columns.Add("RESULT", typeof(string));

            // The only accepted 배송방법 values; anything else, after trimming, fails the row.
            var tmp5 = new string[] { "무료배송", "선결제", "착불", "조건부배송", "방문수령", "퀵배송", "일반우편", "설치배송" };
            var tmpW5 = m.FieldDesc(AppData.TB_Order);
            // Carrier names normalised to upper case without spaces, keyed like SenderData, so a
            // name typed with different case or spacing can still match in the sender case.
            var senderDictValueHashSet = AppData.User.SenderData.ToDictionary(o => o.Key, o => o.Value.Trim().ToUpper().Replace(" ", "")); // 송장제공업체 키값



            // Runs over rows whose first cell is not empty; any exception from these two calls is
            // ignored and the import continues.
            try
            {
                var rows0 = OrderListData.AsEnumerable().Where(o => o[0].ToString() != "").ToList();

                FindAndSetBlack(m, rows0);
                FindAndSetOutskirts(m, rows0);
            }
            catch { }

            // One Random instance is shared by all rows, so order numbers generated within the
            // same second still differ by their random suffix.
            Random seed = new Random();

            // The summary table name is resolved once and passed to every save below.
            string summaryTableName = AppData.GetSummaryTableName(m2);


            DateTime dt;
            DateTime remit_dt;
            foreach (DataRow rItem in OrderListData.Rows)
            {
                // Rows whose cells are all blank after trimming are skipped and not counted in
                // cur.
                if (rItem.ItemArray.All(o => Convert.ToString(o).Trim().Equals("")) == true)
                    continue;

                // Defaults for fields the sheet may not supply. Because these keys already exist,
                // later writes to them go through AddDic with overwrite; a plain dicItem.Add on an
                // existing key would throw and fail the row.
                Dictionary<string, string> dicItem = new Dictionary<string, string>();
                dicItem.Add("site_code", "A999");
                dicItem.Add("site_id", "root");
                dicItem.Add("wdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                dicItem.Add("state_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                dicItem.Add("state", "신규주문");
                dicItem.Add("state_msg", "");
                dicItem.Add("tid", "");
                dicItem.Add("wid", AppData.User.UserID);
                dicItem.Add("pcode", "");
                dicItem.Add("pcode2", "");
                dicItem.Add("fee", "");
                dicItem.Add("tax_doc", "");
                dicItem.Add("master_code", "");
                dicItem.Add("notice_msg", "");
                dicItem.Add("misc1", "");
                dicItem.Add("misc2", "");
                dicItem.Add("misc3", "");
                dicItem.Add("misc4", "");
                dicItem.Add("misc5", "");
                dicItem.Add("misc6", "");
                dicItem.Add("misc7", "");
                dicItem.Add("misc8", "");
                dicItem.Add("misc9", "");
                dicItem.Add("misc10", "");
                dicItem.Add("pname2", "");
                dicItem.Add("popt_price", "0");
                dicItem.Add("popt_plus_price", "0");
                dicItem.Add("wprice2", "0");
                dicItem.Add("price1", "0");
                dicItem.Add("oaid", ""); // 주문한 계정(로그인계정이 아닌 마켓 계정)
                dicItem.Add("msg2", "");
                dicItem.Add("msg3", "");

                string cs;
                cur++;
                string orders = "";

                string strReq = "";

                try
                {
                    // dic collects text fields that have leading or trailing whitespace; after a
                    // successful insert they are written again by an update keyed by the new
                    // primary key.
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    orders = "";
                    // Visits every cell except the trailing RESULT column; the first failing cell
                    // throws and skips the rest of the row.
                    for (int i = 0; i < rItem.ItemArray.Count() - 1; i++)
                    {
                        // The cleaned value is written back into the row, so the exported sheet
                        // shows it without the U+001F character; the 👍 removal applies only to
                        // strReq.
                        rItem[i] = Regex.Replace(Convert.ToString(rItem.ItemArray[i]), @"[\u001F]", ""); //유니코드에서 단위구분자 문자 1F ( UTF:1f00 )
                        strReq = rItem.ItemArray[i].ToString().Replace("👍", "");
                        if (titleMapsA999.ContainsKey(rItem.Table.Columns[i].ToString()) == false)
                            throw new Exception("주문양식에 타이틀명칭이 일치하지않습니다. (" + rItem.Table.Columns[i].ToString() + ")");

                        string key = titleMapsA999[rItem.Table.Columns[i].ToString()];

                        switch (key)
                        {
                            case "ocode":
                                // "__AUTO__" (any case, trimmed) produces the current time as
                                // yyyyMMddHHmmss followed by five random characters. The value is
                                // written back into the cell so the exported sheet shows the
                                // generated number.
                                if (strReq.ToUpper().Trim().Equals("__AUTO__"))
                                {
                                    orders = string.Format("{0}{1}",
                                        DateTime.Now.ToString("yyyyMMddHHmmss"),
                                        AppUtils.GetRandomString(seed, 5));
                                    rItem[i] = orders;
                                }
                                else
                                {
                                    orders = strReq;
                                }


                                // ocode is added before the empty check, but an empty value still
                                // fails the row.
                                dicItem.Add("ocode", orders);
                                if (orders == "")
                                {
                                    throw new Exception("주문번호는 필수 값 입니다.");
                                }
                                break;
                            // An empty master code skips to the next column. When the master
                            // product is found, its wprice1 and customer overwrite dicItem. The
                            // wprice1 column itself is added without overwrite, so a
                            // master-derived cost wins whichever column comes first.
                            case "master_code":
                                if (string.IsNullOrEmpty(strReq))
                                    continue;

                                var dtm = ProdProcess.GetProdDataMaster(m2, strReq);

                                if (dtm != null)
                                {
                                    AddDic(dicItem, "master_code", strReq, true);
                                    AddDic(dicItem, "wprice1", Convert.ToString(dtm["wprice1"]), true);
                                    AddDic(dicItem, "customer", Convert.ToString(dtm["customer"]), true);
                                    AddDic(dicItem, "pcode2", strReq, true);
                                }
                                else
                                {
                                    AddDic(dicItem, "pcode2", strReq, true);
                                }
                                break;
                            // An empty date becomes the current time; an unparsable one throws
                            // from Convert.ToDateTime and fails the row. cdate and odate always
                            // receive the same value.
                            case "odate":
                                if (string.IsNullOrEmpty(strReq.Trim()))
                                {

                                    dt = DateTime.Now;
                                }
                                else
                                {
                                    dt = Convert.ToDateTime(strReq.Trim());
                                }

                                dicItem.Add("cdate", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                dicItem.Add("odate", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                break;
                            // An empty settlement date is stored as DateTime.MinValue formatted,
                            // which is "0001-01-01 00:00:00".
                            case "remit_date":
                                if (string.IsNullOrEmpty(strReq.Trim()))
                                {
                                    remit_dt = DateTime.MinValue;
                                }
                                else
                                {
                                    remit_dt = Convert.ToDateTime(strReq.Trim());
                                }
                                dicItem.Add("remit_date", remit_dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                break;
                            case "deliv_method":
                                if (tmp5.Contains(strReq.Trim()))
                                {
                                    dicItem.Add("deliv_method", strReq.Trim());
                                }
                                else
                                {
                                    throw new Exception("배송방법은(무료배송,선결제,착불,조건부배송,방문수령,퀵배송,일반우편,설치배송)중 입력하여야 합니다.");
                                }
                                break;
                            // Numeric fields: commas are removed, then every match of an optional
                            // minus sign and digits is removed, and anything left means a
                            // non-integer. For example "1,200" passes as 1200, while "12.5" leaves
                            // "." and fails.
                            case "count":
                            case "price":
                            case "deliv_price":
                            case "wprice1":
                            case "wprice2":
                                string dStrCnt = strReq.Replace(",", "");
                                if (string.IsNullOrEmpty(Regex.Replace(dStrCnt, "[-]?[0-9]+", "")) == false)
                                    throw new Exception(rItem.Table.Columns[i].ToString() + " -  숫자로 입력하여야 합니다.");
                                // Only wprice2 overwrites, because it is preset to "0". The other
                                // keys are absent unless master_code already set wprice1, which is
                                // then kept.
                                AddDic(dicItem, titleMapsA999[rItem.Table.Columns[i].ToString()], AppUtils.getInt(dStrCnt).ToString(), (titleMapsA999[rItem.Table.Columns[i].ToString()] == "wprice2" ? true : false));
                                break;
                            // An empty product code skips to the next column, leaving pcode as ""
                            // for the duplicate check; otherwise the code is stored in both pcode
                            // and pcode3.
                            case "pcode":
                                if (string.IsNullOrEmpty(strReq))
                                    continue;
                                AddDic(dicItem, "pcode", strReq, true);
                                AddDic(dicItem, "pcode3", strReq, true);
                                break;
                            // Product name is required; src_pname receives the same text.
                            case "pname":
                                if (string.IsNullOrEmpty(strReq))
                                {
                                    throw new Exception("상품명은 필수 값 입니다.");
                                }
                                dicItem.Add("pname", strReq);
                                dicItem.Add("src_pname", strReq);
                                // A raw value that differs from its trimmed form has surrounding
                                // whitespace, so it is queued in dic for the post-insert update.
                                // The popt, popt_plus and msg cases repeat this pattern.
                                if (dicItem["pname"] != dicItem["pname"].Trim())
                                {
                                    dic.Add("pname", strReq);
                                    dic.Add("src_pname", strReq);
                                }
                                break;
                            case "popt":
                                dicItem.Add("popt", strReq);
                                dicItem.Add("src_popt", strReq);
                                if (dicItem["popt"] != dicItem["popt"].Trim())
                                {
                                    dic.Add("popt", strReq);
                                    dic.Add("src_popt", strReq);

                                }
                                break;
                            case "gname":
                                if (string.IsNullOrEmpty(strReq))
                                {
                                    throw new Exception("수령자명은 필수 값 입니다.");
                                }
                                dicItem.Add("gname", strReq);
                                break;
                            // When given, the value without hyphens must be 13 digits, or P
                            // followed by 12 digits. For example "P123456789012" keeps its P after
                            // the first replace but is cleared by the second, so it passes. An
                            // empty value is stored as empty.
                            case "gprivate_no":
                                if (string.IsNullOrEmpty(strReq) == false)
                                {
                                    cs = Regex.Replace(strReq.Replace("-", "").Trim(), "[0-9]{13}", "");
                                    if (string.IsNullOrEmpty(cs) == false)
                                        cs = Regex.Replace(strReq.Replace("-", "").Trim(), "P[0-9]{12}", "");

                                    if (string.IsNullOrEmpty(cs) == false)
                                    {
                                        throw new Exception("주민번호(통관부호) 는 총 13자리 숫자 또는 총 13자리 P + 12자리 숫자 로만 입력 가능 합니다.");
                                    }
                                }
                                
                                dicItem.Add("gprivate_no", strReq);

                                break;
                            // A value starting with "T" is treated as a SenderData key and
                            // replaced by its mapped value. Any other value must equal one of the
                            // normalised carrier names and is stored as typed. An empty value
                            // stores an empty sender.
                            case "sender":
                                string senderConvertedCode = "";
                                //송장 번호가 없어도 운송사코드가 들어오는 경우가 있음.
                                if (string.IsNullOrEmpty(strReq) == false)
                                {
                                    if (strReq.StartsWith("T"))
                                    {
                                        if (AppData.User.SenderData.ContainsKey(strReq) == false)
                                        {
                                            throw new Exception("매칭되는 배송사명이 없습니다. 배송사 코드를 확인해주세요.");
                                        }
                                        else
                                            senderConvertedCode = AppData.User.SenderData[strReq];
                                    }
                                    else
                                    {
                                        if (senderDictValueHashSet.ContainsValue(strReq.Trim().ToUpper().Replace(" ", "")) == false)
                                        {
                                            throw new Exception("배송사 코드가 잘못되었거나, 정확히 일치하는 배송사명이 아닙니다. 배송사 필드를 확인해주세요.");
                                        }

                                        senderConvertedCode = strReq;
                                    }
                                }

                                dicItem.Add("sender", senderConvertedCode);
                                break;
                            // A non-empty user category is passed to AddOrderMyCate; a returned 0
                            // stores an empty tid, otherwise the returned number is stored.
                            case "tid":
                                strReq = strReq.Trim();
                                var orderMyCateNumber = strReq == "" ? 0 : AddOrderMyCate(m, strReq);

                                AddDic(dicItem, "tid", orderMyCateNumber == 0 ? "" : orderMyCateNumber.ToString(), true);
                                break;
                            case "popt_plus":
                                dicItem.Add("popt_plus", strReq);
                                dicItem.Add("src_popt_plus", strReq);
                                if (dicItem["popt_plus"] != dicItem["popt_plus"].Trim())
                                {
                                    dic.Add("popt_plus", strReq);
                                    dic.Add("src_popt_plus", strReq);

                                }
                                break;
                            case "msg":
                                dicItem.Add("msg", strReq);
                                dicItem.Add("src_msg", strReq);
                                if (dicItem["msg"] != dicItem["msg"].Trim())
                                {
                                    dic.Add("msg", strReq);
                                    dic.Add("src_msg", strReq);
                                }
                                break;
                            // Remaining mapped titles, for example 주문자, 주소 and 송장번호, are stored
                            // exactly as read.
                            default:
                                dicItem.Add(titleMapsA999[rItem.Table.Columns[i].ToString()], strReq);
                                break;
                        }
                    }
                    
                    // An order counts as a duplicate when one with the same order number, product
                    // code and option already exists for A999 and root; such rows fail without
                    // saving.
                    if (IsDuplicateOCode(m, 
                        "A999" 
                        , "root"
                        , "" // 스킵.
                        , Convert.ToString(dicItem["ocode"])
                        , Convert.ToString(dicItem["pcode"])
                        , Convert.ToString(dicItem["popt"])
                        ))
                    {
                        throw new Exception("[실패] 이미 등록된 주문입니다.\r\n\r\n- 중복기준은 [주문번호, 상품번호, 옵션] 내용이 모두 같은 주문입니다.");
                    }

                    // Saves in "COPY" mode. The result dictionary carries "result" as a boolean
                    // string and "__pk" as the new row number.
                    Dictionary<string, string> saveResult = EMP.OrderProcess.AddOrderDataNew(
                        m,
                        m2,
                        null,
                        "COPY",
                        dicItem,
                        tmpW5, 0, summaryTableName, false);
                    if (Convert.ToBoolean(saveResult["result"]) == true)
                    {
                        // The whitespace-preserving update runs only when a positive primary key
                        // came back.
                        if (dic.Count > 0 && Convert.ToInt32(saveResult["__pk"]) > 0)
                        {
                            m.Update(AppData.TB_Order, dic, string.Format("number={0}", saveResult["__pk"]));
                        }

                        successCount++;
                        // The success detail carries the database number for display.
                        revert.Add(new ResultDetail(orders, true, "DB번호:" + saveResult["__pk"]));
                    }
                    else
                        throw new Exception("주문 저장실패");
                }
                catch (Exception Ex)
                {
                    try
                    {
                        // The failure message goes into the RESULT cell of the current row, so the
                        // exported sheet shows it next to the input. A failure here is swallowed
                        // so one bad row cannot stop the import.
                        rItem["RESULT"] = Ex.Message;
                        revert.Add(new ResultDetail(orders, false, Ex.Message));
                    }
                    catch (Exception)
                    {
                    }
                }
            }


            // Exports the whole DataSet that holds OrderListData, including RESULT and any
            // generated order numbers, to a temporary .xls file; any failure leaves ResultFileName
            // unchanged.
            try
            {
                ExcelXmlWorkbook wb = ExcelXmlWorkbook.DataSetToWorkbook(OrderListData.DataSet);
                ExcelXmlWorksheet ws = wb[0];
                // The generated temp name is reduced to its base name and placed under
                // AppData.TempPath with an .xls extension.
                string resultFileName = AppData.TempPath + Path.GetFileNameWithoutExtension(AppUtils.GetTempFileName("xls"));
                resultFileName += ".xls";
                wb.Export(resultFileName);
                ResultFileName = resultFileName;
            }
            catch (Exception Ex)
            {

            }

            // The progress bar ends at 100 of 100 whatever the row outcomes were.
            if (progress != null)
            {
                progress.Maximum = 100;
                progress.Value = 100;
            }

            // For example, 10 non-blank rows with 7 saved gives "총 10건 중 7건 성공 / 3건 실패".
            ResultText = string.Format("총 {0}건 중 {1}건 성공 / {2}건 실패", cur, successCount, cur - successCount);
            // Clearing removes the rows from the caller's table after the export has been written.
            OrderListData.Clear();

            return revert;
        }
        /// <summary>
        /// Adds the key when it is absent. When it is present, the value is replaced only if
        /// overwrite is true; otherwise the existing value stays, so AddDic(d, "k", "2", false) on
        /// {k: "1"} leaves "1".
        /// </summary>
        public static void AddDic(Dictionary<string, string> dic, string key, string val, bool overwrite)
        {
            if (dic.ContainsKey(key))
            {
                dic[key] = overwrite ? val : dic[key];
            }
            else
            {
                dic.Add(key, val);
            }
        }
        /// <summary>
        /// Returns the skin row with the given number, or null when pk is not positive, no row
        /// matches or the query fails.
        /// </summary>
        public static DataRow GetSMSSkin(BeatMysql m, int pk)
        {
            if (pk <= 0)
                return null;
            try
            {
                string query = string.Format("select * from {0} where number={1}", AppData.TB_Skin, pk);
                var ds = m.GetDataSet(query, AppData.TB_Skin);
                return ds.Tables[0].Rows[0];
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Counts orders where any search field contains its value, with the conditions joined by
        /// OR; an empty dictionary returns 0 without a query. Each "*" becomes "_", the
        /// single-character LIKE wildcard, before quotes are escaped, so {oname: "김*수"} gives
        /// "oname like '%김_수%'". Keys are used as column names unchanged.
        /// </summary>
        public static int GetOrderSearchCount(BeatMysql m, Dictionary<string, string> search)
        {
            int count = 0;
            if (search.Count > 0)
            {
                List<string> WhereSearches = new List<string>();
                search.ForEach(o =>
                {
                    WhereSearches.Add(string.Format("{0} like '%{1}%'", o.Key, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(o.Value).Replace("*", "_"))));
                });

                string __query = string.Format(@"select count(*) from {0} where {1}",
                    AppData.TB_Order, string.Join(" or ", WhereSearches.ToArray()));

                count = m.SelectCountQuery(__query);
                WhereSearches = null; search = null;
            }
            return count;
        }
        /// <summary>
        /// Same count as the dictionary overload, for a ListDictionary whose entries are read as
        /// DictionaryEntry pairs.
        /// </summary>
        public static int GetOrderSearchCount(BeatMysql m, ListDictionary search)
        {
            int count = 0;
            if (search.Count > 0)
            {
                List<string> WhereSearches = new List<string>();

                search.Cast<DictionaryEntry>().ToList().ForEach(o =>
                {
                    WhereSearches.Add(string.Format("{0} like '%{1}%'", o.Key, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(o.Value).Replace("*", "_"))));
                });

                string __query = string.Format(@"select count(*) from {0} where {1}",
                    AppData.TB_Order, string.Join(" or ", WhereSearches.ToArray()));

                count = m.SelectCountQuery(__query);
                WhereSearches = null; search = null;
            }
            return count;
        }
        /// <summary>
        /// Sets the customer of one order. Only when the update reports success is a log line
        /// written, showing old and new customer names, with an empty code shown as "자체".
        /// orgCustomers is used only for this log text.
        /// </summary>
        public static void ChangeCustomer(BeatMysql m, string orgCustomers, string customer, string pk)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("customer", customer);
            if (m.Update(AppData.TB_Order, dic, string.Format("number = '{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(pk)))))
            {
                AddOrderLog(m, Convert.ToInt64(pk),
                    string.Format("거래처 : {0} => {1} 변경됨",
                    string.IsNullOrEmpty(orgCustomers) ? "자체" : AppData.GetCustomerName(orgCustomers),
                    string.IsNullOrEmpty(customer) ? "자체" : AppData.GetCustomerName(customer)));
            }
        }
        /// <summary>
        /// Deletes rows of TB_OrderWprice by a comma-separated list of numbers. Each item is
        /// trimmed of spaces and single quotes, escaped and re-quoted, so "1, '2'" becomes
        /// "'1','2'". Errors are ignored.
        /// </summary>
        public static void DeleteOrderWprice(BeatMysql m, string pks)
        {
            try
            {
                string pkList = string.Join(",", pks.Split(',')
                    .Select(p => "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(p.Trim().Trim('\'').Trim()) + "'")
                    .ToArray());
                m.Execute(string.Format("delete from {0} where number in({1})", AppData.TB_OrderWprice, pkList));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes wprice2 or wprice1 of the orders selected by OrderQuery using Rules, and
        /// returns the number of successful updates. A row can count more than once when several
        /// wprice1 rules update it. zeroUpdate limits changes to orders whose target field is 0,
        /// and isAutoAdjusting only changes the label in log messages. Any exception ends
        /// processing and returns the count reached so far.
        /// </summary>
        public static int SetWpriceMatch(BeatMysql m, string OrderQuery, IEnumerable<DataRow> Rules, ProgressBar progress,
            bool zeroUpdate, bool isAutoAdjusting)
        {
            int edited = 0;
            string title = isAutoAdjusting ? "(주문 수집 후 자동 적용)" : "(직접 수동 적용)";
            try
            {
                using (DataSet ds = m.GetDataSet(OrderQuery, "temp"))
                {
                    
                    if (ds.Tables["temp"].Rows.Count > 0 && progress != null)
                        progress.Maximum = ds.Tables["temp"].Rows.Count;

                    // edit only ever holds wprice2 and edit2 only wprice1, so each update writes
                    // just that one column. Both are reused across rows and overwritten before
                    // each use.
                    Dictionary<string, string> edit = new Dictionary<string, string>(), edit2 = new Dictionary<string, string>();
                    Dictionary<string, string> w1Pcodes = new Dictionary<string, string>();
                    
                   // Orders are grouped by site_code and site_id, and each group sees only the
                   // rules for that same pair.
                   ds.Tables["temp"].AsEnumerable().GroupBy(o => new { site_code = Convert.ToString(o["site_code"]), site_id = Convert.ToString(o["site_id"]) }).ToList().ForEach(rows =>
                   {
                       // OrderBy is stable, so the rules end up sorted by master_mode and then by
                       // type. This order decides which rule takes effect, because a row stops at
                       // its first wprice2 outcome.
                       var filteredRules = Rules.Where(r => r["site_code"].Equals(rows.Key.site_code) && r["site_id"].Equals(rows.Key.site_id)).OrderBy(o => o["type"]).OrderBy(o => o["master_mode"]).ToList();
                       if (filteredRules.Count() > 0)
                       {
                            // tax is the multiplier left after the commission percentage: tax 12
                            // gives (100 - 12) / 100 = 0.88. pcodes is the rule's comma-separated
                            // product code list, trimmed.
                            var filteredRuleObjects = filteredRules.Select(o => new
                            {
                                pcodes = Convert.ToString(o["pcode"]).Split(',').Select(p => p.Trim()).ToArray(),
                                tax = ((100 - Convert.ToDecimal(o["tax"])) / 100),
                                tax_src = Convert.ToDecimal(o["tax"]),
                                MasterMode = Convert.ToBoolean(o["master_mode"]),
                                adtype = Convert.ToString(o["adtype"]),
                                expression = Convert.ToString(o["expression"]),
                                adtiming = Convert.ToString(o["adtiming"]),
                                type = Convert.ToString(o["type"]),
                                addCount = Convert.ToBoolean(o["addCount"])
                            }).ToList();

                            // The site's cost table is loaded into w1Pcodes (pcode to wprice1)
                            // only when the group has a wprice1 rule; a later duplicate pcode
                            // replaces an earlier one.
                            if (filteredRuleObjects.Any(o => o.type == "wprice1"))
                            {
                                w1Pcodes = new Dictionary<string, string>();
                                using (DataSet _ = m.GetDataSet(string.Format("select pcode,wprice1 from {0} where site_code='{1}' and site_id='{2}'",
                                    AppData.TB_OrderWprice1,
                                    MySql.Data.MySqlClient.MySqlHelper.EscapeString(rows.Key.site_code),
                                    MySql.Data.MySqlClient.MySqlHelper.EscapeString(rows.Key.site_id)), AppData.TB_OrderWprice1, true))
                                {
                                    if (_.Tables[0].Rows.Count > 0)
                                    {
                                        _.Tables[0].AsEnumerable().ForEach(o => { w1Pcodes[Convert.ToString(o["pcode"])] = Convert.ToString(o["wprice1"]); });
                                    }
                                }
                            }


                            foreach (DataRow row in rows)
                            {
                                foreach (var rule in filteredRuleObjects)
                                {
                                    string adjust_info = "";
                                    if (rule.type == "wprice2")
                                    {

                                        // For two specific program codes, wprice1 is reread from
                                        // the order table before a wprice2 rule, so formulas using
                                        // 원가 see the stored value. For the first of them
                                        // zeroUpdate is forced off, and because the parameter
                                        // itself changes, it stays off for the rest of the call.
                                        if (AppData.User.ProgramCode == "sample_user01" || AppData.User.ProgramCode == "sample_user02")
                                        {
                                            string sql =  string.Format("select pcode,wprice1 from {0} where number='{1}'", AppData.TB_Order , row["number"]);
                                            using (DataSet _ = m.GetDataSet(sql, AppData.TB_Order, true))
                                            {
                                                if (_.Tables[0].Rows.Count > 0)
                                                {
                                                    row["wprice1"] = _.Tables[0].Rows[0]["wprice1"];
                                                }
                                            }
                                        }


                                        if (AppData.User.ProgramCode == "sample_user01")
                                        {
                                            zeroUpdate = false; // 무조건 수정기능임.
                                        }
                                        
                                        // With zeroUpdate, a nonzero wprice2 skips this rule and
                                        // moves on to the next one.
                                        if (zeroUpdate)
                                        {
                                            if (!Convert.ToInt64(row["wprice2"]).Equals(0))
                                            {
                                                continue;
                                            }
                                        }

                                        // Master-mode rules apply to every order of the site;
                                        // other rules apply only when the order's pcode is in
                                        // their list.
                                        if (rule.MasterMode)
                                        {
                                            // TAX: wprice2 is the ceiling of price times the
                                            // multiplier. Price 10000 with tax 12 gives 8800, and
                                            // 9999 gives ceiling(8799.12) = 8800.
                                            if (rule.adtype == "TAX")
                                            {
                                                edit["wprice2"] = Convert.ToString(Math.Ceiling(Convert.ToDecimal(row["price"]) * rule.tax));
                                                adjust_info = string.Format("(방식: 수수료 / 판매가({1})의 {0}% 제한 금액)", rule.tax_src, row["price"]);
                                            }
                                            else
                                            {
                                                // On a formula failure, the error is logged with
                                                // both the original and the substituted expression,
                                                // and the next rule is tried.
                                                string expression = rule.expression;
                                                try
                                                {
                                                    GetExpressionResult(ref expression, row, edit);
                                                }
                                                catch
                                                {
                                                    AddOrderLog(m, Convert.ToInt64(row["number"]), string.Format("공급가&원가 매니저{2} 수식 오류로 적용 불가: 수식({0} -> {1})", rule.expression, expression, title));
                                                    continue;
                                                }

                                                adjust_info = string.Format("(방식: 수식 / {0} => {1})", rule.expression, expression);
                                            }

                                            // An unchanged value or a failed update ends the rule
                                            // loop for this row, as does a successful update after
                                            // logging. So at most one wprice2 change is made per
                                            // row, and rules later in the order, including wprice1
                                            // rules, are not reached.
                                            if (edit["wprice2"].Equals(Convert.ToString(row["wprice2"])) || !m.Update(AppData.TB_Order, edit, string.Format("number='{0}'", row["number"])))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // The log shows the value read by OrderQuery as the
                                                // old price, since the DataRow itself is not
                                                // modified.
                                                AddOrderLog(m, Convert.ToInt64(row["number"]), string.Format("공급가&원가 매니저 기능{3}으로 공급가 {0}원 -> {1}원 변경됨 {2}", row["wprice2"], edit["wprice2"], adjust_info, title));
                                                edited++;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (!rule.pcodes.Contains(Convert.ToString(row["pcode"])))
                                            {
                                                continue;
                                            }

                                            // Same TAX and formula computation as the master-mode
                                            // branch, reached only for listed product codes.
                                            if (rule.adtype == "TAX")
                                            {
                                                edit["wprice2"] = Convert.ToString(Math.Ceiling(Convert.ToDecimal(row["price"]) * rule.tax));
                                                adjust_info = string.Format("(방식: 수수료 / 판매가({1})의 {0}% 제한 금액)", rule.tax_src, row["price"]);
                                            }
                                            else
                                            {
                                                string expression = rule.expression;
                                                try
                                                {
                                                    GetExpressionResult(ref expression, row, edit);
                                                }
                                                catch
                                                {
                                                    AddOrderLog(m, Convert.ToInt64(row["number"]), string.Format("공급가&원가 매니저{2} 수식 오류로 적용 불가: 수식({0} -> {1})", rule.expression, expression, title));
                                                    continue;
                                                }

                                                adjust_info = string.Format("(방식: 수식 / {0} => {1})", rule.expression, expression);
                                            }

                                            // Same stopping rule as in the master-mode branch.
                                            if (edit["wprice2"].Equals(Convert.ToString(row["wprice2"])) || !m.Update(AppData.TB_Order, edit, string.Format("number='{0}'", row["number"])))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                AddOrderLog(m, Convert.ToInt64(row["number"]), string.Format("공급가&원가 매니저 기능{3}으로 공급가 {0}원 -> {1}원 변경됨 {2}", row["wprice2"], edit["wprice2"], adjust_info, title));
                                                edited++;
                                                break;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // wprice1 rules: with zeroUpdate, a nonzero wprice1 skips
                                        // the rule.
                                        if (zeroUpdate)
                                        {
                                            if (!Convert.ToInt64(row["wprice1"]).Equals(0))
                                            {
                                                continue;
                                            }
                                        }

                                        // Orders whose pcode has no cost entry are left unchanged.
                                        // With addCount the unit cost is multiplied by the order
                                        // quantity, so "3000" with count 2 gives "6000"; otherwise
                                        // the stored cost is copied as is.
                                        if (w1Pcodes.ContainsKey(Convert.ToString(row["pcode"])))
                                        {
                                            edit2["wprice1"] = !rule.addCount ? w1Pcodes[Convert.ToString(row["pcode"])] : (Convert.ToInt32(w1Pcodes[Convert.ToString(row["pcode"])]) * Convert.ToInt32(row["count"])).ToString();
                                            // The update runs only when the new cost differs.
                                            // wprice1 changes do not end the rule loop, and their
                                            // log carries an empty method description.
                                            if (!edit2["wprice1"].Equals(Convert.ToString(row["wprice1"])) && m.Update(AppData.TB_Order, edit2, string.Format("number='{0}'", row["number"])))
                                            {
                                                AddOrderLog(m, Convert.ToInt64(row["number"]), string.Format("공급가&원가 매니저 기능{3}으로 원가 {0}원 -> {1}원 변경됨 {2}", row["wprice1"], edit2["wprice1"], adjust_info, title));
                                                edited++;
                                            }
                                        }
                                    }
                                }

                                // Progress moves one step per order in groups that have rules;
                                // DoEvents lets the form repaint during the long loop.
                                if (progress != null)
                                {
                                    progress.Value++;
                                    Application.DoEvents();
                                }

                            }
                        }
                   });
                }
            }
            catch (Exception Ex)
            {
                
            }

            return edited;
        }

        /// <summary>
        /// Replaces the Korean field names in exp with the row's values, evaluates the text with
        /// NCalc and stores the ceiling of the result as d["wprice2"]. exp is passed by ref so the
        /// caller can log the substituted expression; the return value is always null. An empty
        /// expression or an evaluation error throws, and callers treat that as an unusable rule.
        /// </summary>
        private static string GetExpressionResult(ref string exp, DataRow row, Dictionary<string, string> d)
        {
            if (string.IsNullOrEmpty(exp))
                throw new Exception("");
            // Example: "판매가*0.9" with price 10000 becomes "10000*0.9", which evaluates to 9000.
            exp = exp.Replace("공급가", Convert.ToString(row["wprice2"]));
            exp = exp.Replace("원가", Convert.ToString(row["wprice1"]));
            exp = exp.Replace("판매가", Convert.ToString(row["price"]));
            exp = exp.Replace("배송비", Convert.ToString(row["deliv_price"]));
            exp = exp.Replace("수량", Convert.ToString(row["count"]));
            NCalc.Expression r = new NCalc.Expression(exp);
            // Evaluate runs before HasErrors is checked, so a failure inside Evaluate or
            // Convert.ToDecimal throws here as well.
            d["wprice2"] = Convert.ToString(Math.Ceiling(Convert.ToDecimal(r.Evaluate())));
            if (r.HasErrors())
                throw new Exception("");
            return null;
        }
    }
}
