/*
 * Builds Excel-ready order sheets, syncs cancelled orders against stored rows, pages through the
 * order table and supplies a fixed Excel form layout, all as static members of OrderProcess.
 * GetAdjustExcelOptDataTable enriches the rows of Tables[0] in place, then emits a summary sheet
 * and a detail sheet per group key. GetOrderDataWhere builds the shared filter text that
 * GetOrderDataListPage and both GetOrderDataList overloads append to their SQL. CancelOrderSync
 * reads and changes the static OrderChangeRule2 lists, and those changes persist into later calls.
 * Most methods catch every exception and return a default such as 0, an empty DataSet or "1".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using CommonData;
using CommonLib;
using MoreLinq;
using EMP;

using LORROLIN;
using EMPServer;
using MySql.Data.MySqlClient;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// Returns one entry per distinct GetGrFieldToString key. Each entry holds two sheets: one
        /// row per group_number first, then every detail row. Every pass copies only the rows of
        /// Tables[0] in that key's group.
        /// </summary>
        public static List<DataTable[]> GetAdjustExcelOptDataTable(DataSet SrcDataSet)
        {
            DataRow row;
            DataSet ds=SrcDataSet;
            DataTable tb, tb2;
            List<DataTable[]> result = new List<DataTable[]>();
            // Every derived column is added only when absent, so later assignments into these
            // names cannot fail and a DataSet that already carries them keeps their types.
            if (!ds.Tables[0].Columns.Contains("record_per_page"))
            {
                ds.Tables[0].Columns.Add("record_per_page", typeof(int));
            }
            if (!ds.Tables[0].Columns.Contains("record_page"))
            {
                ds.Tables[0].Columns.Add("record_page", typeof(int));
            }
            if (!ds.Tables[0].Columns.Contains("record_page_total"))
            {
                ds.Tables[0].Columns.Add("record_page_total", typeof(int));
            }
            if (!ds.Tables[0].Columns.Contains("sum_items_total"))
            {
                ds.Tables[0].Columns.Add("sum_items_total", typeof(int));
            }
            if (!ds.Tables[0].Columns.Contains("sum_qty_total"))
            {
                ds.Tables[0].Columns.Add("sum_qty_total", typeof(int));
            }
            if (!ds.Tables[0].Columns.Contains("sum_price_total"))
            {
                ds.Tables[0].Columns.Add("sum_price_total", typeof(double));
            }
            if (!ds.Tables[0].Columns.Contains("sum_pname_full"))
            {
                ds.Tables[0].Columns.Add("sum_pname_full", typeof(string));
            }
            if (!ds.Tables[0].Columns.Contains("sum_popt"))
            {
                ds.Tables[0].Columns.Add("sum_popt", typeof(string));
            }
            if (!ds.Tables[0].Columns.Contains("pname_full"))
            {
                ds.Tables[0].Columns.Add("pname_full", typeof(string));
            }
            if (!ds.Tables[0].Columns.Contains("gname_secure"))
            {
                ds.Tables[0].Columns.Add("gname_secure", typeof(string));
            }
            if (!ds.Tables[0].Columns.Contains("ginfo_secure"))
            {
                ds.Tables[0].Columns.Add("ginfo_secure", typeof(string));
            }
            if (!ds.Tables[0].Columns.Contains("gtel_secure"))
            {
                ds.Tables[0].Columns.Add("gtel_secure", typeof(string));
            }
            if (!ds.Tables[0].Columns.Contains("ghtel_secure"))
            {
                ds.Tables[0].Columns.Add("ghtel_secure", typeof(string));
            }
            // Enriches each row in place; an exception in one row is swallowed, so that row keeps
            // whatever values it had reached and the loop goes on.
            foreach (var o in ds.Tables[0].AsEnumerable())
            {
                try
                {
                    // The mall code is the part of site_code before the first '-', with every 'Z'
                    // turned into 'A'; for example "Z112-01" becomes "A112".
                    var code = o["site_code"].ToString().Split('-')[0].Replace("Z", "A");

                    // A non-empty popt_plus is appended after " / ", so popt "Red" with popt_plus
                    // "Gift" becomes "Red / Gift"; with an empty popt_plus popt is kept as it is.
                    o["popt"] = o["popt_plus"].ToString() == "" ? o["popt"] : o["popt"] + " / " + o["popt_plus"];

                    // 쿠팡추가구성품은 상품명을 표시하지않음.
                    string pname_full = "";
                    if (code == "A112" && Convert.ToString(o["pname"]).Contains("ㄴ(추가상품)"))
                    {
                        pname_full = "옵션: " + Convert.ToString(o["popt"]) + " - " + Convert.ToString(o["count"]) + "개";
                    }
                    else
                    {
                        // Other rows get a two-line label, name then option and count, split by
                        // "\n".
                        pname_full = "품명: " + Convert.ToString(o["pname"]) + "\n옵션: " + Convert.ToString(o["popt"]) + " - " + Convert.ToString(o["count"]) + "개";
                    }
                    o["pname_full"] = pname_full;

                    // The *_secure columns start as plain copies of the recipient name, phones and
                    // info.
                    o["gname_secure"] = o["gname"];
                    o["ghtel_secure"] = o["ghtel"];
                    o["gtel_secure"] = o["gtel"];
                    o["ginfo_secure"] = o["ginfo"];
                }
                catch { }
            }

            // One output entry is produced per distinct GetGrFieldToString key, in first-seen
            // order of the keys.
            foreach (var gr in ds.Tables[0].AsEnumerable().GroupBy(o => GetGrFieldToString(null, o)))
            {
                gr.First();

                try
                {
                    // The reformat runs over every row of Tables[0], not only this group's rows; a
                    // parse failure stops it and is swallowed.
                    ds.Tables[0].AsEnumerable().ForEach(o => o["wdate"] = AppUtils.StrToTime(Convert.ToString(o["wdate"])).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                catch { }

                // CopyToDataTable gives a new table, so the totals written below land in tb and
                // not in the source DataSet.
                tb = gr.CopyToDataTable();

                int idx = 0;
                // Within one output group, totals are worked out per group_number so every row of
                // a bundle carries the same figures.
                foreach (var grr in tb.AsEnumerable().GroupBy(o => Convert.ToString(o["group_number"])))
                {
                    idx = 0;
                    // With a batch size of 1000000, a group_number with fewer rows than that forms
                    // a single batch, so record_page is 1 and record_page_total is 1.
                    var grr2 = grr.Batch(1000000);
                    grr2.ForEach(o =>
                    {
                        ++idx;
                        o.ForEach(o2 =>
                        {
                            o2["record_per_page"] = 1000000;
                            o2["record_page_total"] = grr2.Count();
                            o2["record_page"] = idx;

                            // The sums run over the whole group_number group, not the batch: three
                            // rows priced 1000, 2000 and 500 with counts 1, 2 and 1 give
                            // sum_price_total 3500, sum_qty_total 4 and sum_items_total 3 on each
                            // row.
                            o2["sum_price_total"] = grr.Sum(ox => Convert.ToDouble(ox["price"]));
                            o2["sum_qty_total"] = grr.Sum(ox => Convert.ToInt32(ox["count"]));
                            o2["sum_items_total"] = grr.Count();

                            // Labels and options of the group's rows are joined with CRLF so a
                            // bundle shows as one multi-line cell.
                            o2["sum_pname_full"] = string.Join("\r\n", grr.Select(ox => Convert.ToString(ox["pname_full"])).ToArray());
                            o2["sum_popt"] = string.Join("\r\n", grr.Select(ox => Convert.ToString(ox["popt"])).ToArray());
                        });
                    });
                }

                // Clone copies only the schema, giving an empty table with the same columns as tb.
                tb2 = tb.Clone();
                foreach (var gr2 in tb.AsEnumerable().GroupBy(o => Convert.ToString(o["group_number"])))
                {
                    // The first row of each group_number stands for the bundle; since it already
                    // holds the totals, the summary sheet shows one row per bundle.
                    row = tb2.NewRow();
                    row.ItemArray = gr2.First().ItemArray;
                    tb2.Rows.Add(row);
                }

                // ToTable returns a separate copy named "OrderData".
                var tb_proc = new DataView(tb2).ToTable("OrderData");

                List<DataTable> sheet = new List<DataTable>();
                sheet.Add(tb_proc);
                sheet.Add(tb);

                // Each entry is ordered summary sheet first, detail sheet second.
                result.Add(sheet.ToArray());
            }

            return result;
        }

        public static void CancelOrderSync(BeatMysql m, List<Dictionary<string, string>> data, string site_code, string site_id)
        {
            // An empty list returns at once; data[0] is read below, so at least one entry is
            // needed.
            if (data.Count == 0) return;

            try
            {
                
                // The key columns come only from the first entry's UniqGroupKey, a comma-separated
                // list of column names, so all entries are taken to share it.
                var uniqKeys = data[0]["UniqGroupKey"].Split(',');

                // Only the key columns are selected, from orders of this mall and account already
                // in the cancelled state; ocode must be among the keys because each row's ocode is
                // read below.
                using (var orderDs = m.GetDataSet($"select {data[0]["UniqGroupKey"]} from {AppData.TB_Order} where site_code='{EscapeSqlValue(site_code)}' and site_id='{EscapeSqlValue(site_id)}' and state='취소'", AppData.TB_Order))
                {
                    if (orderDs.Tables[AppData.TB_Order].Rows.Count == 0) return;

                    // Incoming records are grouped by site_code, site_id and ocode so each stored
                    // row can find its matching records.
                    var dataGr = data.GroupBy(o => $"{site_code}_{site_id}_{o["ocode"]}");
                    var addWhereData = new Dictionary<string, object>();

                    var tcode = "";
                    var change_order_state = "";
                    var amp_state_end_order = "";

                    
                    // These state lists are the ones that gain or lose "정산완료" below.
                    var plus_state = new string[] { "취소", "수취확인", "반품요청", "반품마감", "교환요청", "교환마감", "취소마감" };


                    orderDs.Tables[AppData.TB_Order].AsEnumerable().ForEach(o =>
                    {
                        try
                        {

                            // First throws when no incoming group matches the stored row; the
                            // catch then skips that row.
                            dataGr.First(d => $"{site_code}_{site_id}_{o["ocode"]}" == d.Key).ForEach(d =>
                            {
                                addWhereData = new Dictionary<string, object>();

                                var run = true;
                                // A record matches only when every key column agrees as text; the
                                // first mismatch stops the loop and the record is skipped, while
                                // matched pairs become extra WHERE conditions.
                                foreach (var key in uniqKeys)
                                {
                                    if (Convert.ToString(d[key]).Equals(Convert.ToString(o[key])))
                                    {
                                        addWhereData.Add(key, d[key]);
                                    }
                                    else
                                    {
                                        run = false;
                                        break;
                                    }
                                }


                                if (run) {
                                    
                                    // site_code does not change within a call, so this block runs
                                    // once, on the first matching record, and tcode and
                                    // change_order_state are reused after that.
                                    if (tcode != site_code.Split('-')[0])
                                    {
                                        tcode = site_code.Split('-')[0];            //쇼핑몰 코드 세팅..
                                        
                                        // 상품정산 몰처리
                                        if (tcode == "A116")
                                        {
                                            // The check on the "취소" list keeps "정산완료" from being
                                            // added twice across calls; otherwise it is added to
                                            // every list in plus_state.
                                            if (!OrderChangeRule2["취소"].Contains("정산완료"))
                                            {
                                                plus_state.ToList()
                                                    .ForEach(p =>
                                                    {
                                                        OrderChangeRule2[p.ToString()].Add("정산완료");
                                                    });
                                            } 
                                        }
                                        else
                                        {
                                            // For any other mall "정산완료" is removed from the same
                                            // lists; because OrderChangeRule2 is shared, this
                                            // undoes an earlier A116 call.
                                            plus_state.ToList()
                                                .ForEach(p =>
                                                {
                                                    OrderChangeRule2[p.ToString()].Remove("정산완료");
                                                });
                                        }
                                        
                                        // Rows.Find needs a primary key on MallTable; a missing
                                        // mall code yields null, and the exception is swallowed.
                                        amp_state_end_order = AppData.MallTable.Rows.Find(tcode)["amp_state_end_order"].ToString();
                                        if (!string.IsNullOrEmpty(amp_state_end_order.Trim()))
                                        {
                                            // States named in the mall's amp_state_end_order
                                            // setting are dropped from the allowed list before
                                            // quoting; for example rules X,Y,Z with setting "Y,"
                                            // give "'X','Z'".
                                            change_order_state = string.Join(",", OrderChangeRule2[Convert.ToString(OrderState.취소)].ToArray().Except(amp_state_end_order.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries)).Select(p => "'" + p.ToString() + "'").ToArray());
                                        }
                                        else
                                        {
                                            change_order_state = string.Join(",", OrderChangeRule2[Convert.ToString(OrderState.취소)].Select(p => "'" + p.ToString() + "'").ToArray());
                                        }
                                    }
                                    // Each matching record asks for a change to the cancelled
                                    // state, limited by addWhereData and by the quoted list of
                                    // states the change may come from.
                                    ChangeStateEX(m, site_code, site_id, d["ocode"], OrderState.취소, "주문 동기화", null, addWhereData, default(OcodeSearchFlag), change_order_state, null);
                                }
                            });
                        }
                        catch { }
                    });

                    dataGr = null;
                    addWhereData = null;
                }

                uniqKeys = null;
            }
            catch { }
        }

        public static void DeleteWprice1Rule(BeatMysql m, string pks)
        {
            try
            {
                // pks is put into the IN list as given, so it must be a comma-separated list of
                // numbers; any failure is swallowed.
                m.Execute($"delete from {AppData.TB_OrderWprice1} where number in({pks})", false, 1, 500, false);
            }
            catch { }
        }

        public static int GetOrderDataListPage(BeatMysql m, List<DMall> malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate)
        {
            try
            {
                var whereQuery = GetOrderDataWhere(malls, SearchType, States, StartDate, EndDate);

                // Returns the total count of matching rows, not a page count, and 0 if anything
                // throws.
                return m.SelectCountQuery($"select count(*) from {AppData.TB_Order} where {whereQuery}");
            }
            catch { }

            return 0;
        }

        public static DataSet GetOrderDataList(BeatMysql m, List<DMall> malls, OrderState[] States, string StartDate, string EndDate, bool ChangeState, int Page, int Count)
        {
            try
            {
                // Uses the wdate date type for searching; ChangeState is passed through.
                return GetOrderDataList(m, malls, SearchOrderType.수집일, States, StartDate, EndDate, ChangeState, Page, Count);
            }
            catch { }

            return new DataSet();
        }

        public static DataSet GetOrderDataList(BeatMysql m, List<DMall> malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate, bool ChangeState, int Page, int Count)
        {
            try
            {
                // Zero page or count falls back to page 1 and 100 rows; page 3 with count 100
                // gives "limit 200,100".
                Page = Page == 0 ? 1 : Page;
                Count = Count == 0 ? 100 : Count;

                // DECODE with AppData.SecureDBKey turns gprivate_no back into text, and the cast
                // keeps at most 13 characters in the gprivate_no2 column.
                var sql = $@"select *,cast(DECODE(gprivate_no,'{AppData.SecureDBKey}') as char(13)) as gprivate_no2 from {AppData.TB_Order} where {GetOrderDataWhere(malls, SearchType, States, StartDate, EndDate)} limit {(Page - 1) * Count},{Count}";

                GetOutputDataSet(m, sql);

                var ds = m.GetDataSet(sql, AppData.TB_Order);

                // 고객 전용 설정일 때는 조회된 건에 대해서 api 동기화는 처리하지 않도록함.

                if (AppData.User.beldaroCustom)
                {
                    // Row numbers are sent 100 at a time to set api_call=1; a failed chunk is
                    // skipped and the other chunks still run.
                    AppUtils.getArrayChunk(ds.Tables[0].AsEnumerable().Select(row => Convert.ToString(row["number"])).ToArray(), 100).ForEach(pks =>
                    {
                        try
                        {
                            sql = $"update {AppData.TB_Order} set api_call=1 where number in ({string.Join(",", pks)})";
                            m.Execute(sql, false, 1, 500, false);
                        }
                        catch
                        {

                        }
                    });
                }

                if (AppData.User.MemberID == "sample_member")
                {
                    ds.Tables[0].AsEnumerable().ToList().ForEach(row =>
                    {
                        // For this member, each fetched row gets an order log entry.
                        AddOrderLog(m, Convert.ToInt64(row["number"]), "API 주문검색 호출");
                    });
                }

                return ds;
            }
            catch {
            }

            return new DataSet();
        }

        public static string GetOrderDataWhere(List<DMall> malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate)
        {
            try
            {
                // The date column is wdate for one search type and state_date for the other; for
                // any other type it stays empty.
                var DateStr = SearchType == SearchOrderType.수집일 ? "wdate" : "";
                DateStr = SearchType == SearchOrderType.상태변경일 ? "state_date" : DateStr;

                string WhereX;

                // Missing dates default to the last seven days through today.
                StartDate = !string.IsNullOrEmpty(StartDate) ? StartDate : DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
                EndDate = !string.IsNullOrEmpty(EndDate) ? EndDate : DateTime.Now.ToString("yyyy-MM-dd");

                {

                    WhereX = "";
                    // Only StartDate is checked; a value holding a space and a colon, such as "...
                    // 09:30", gets ":00" or ":59" seconds appended, and EndDate must use the same
                    // form.
                    if (StartDate.Contains(" ") && StartDate.Contains(":"))
                    {
                        WhereX = $"{DateStr} between '{EscapeSqlValue(StartDate)}:00' and '{EscapeSqlValue(EndDate)}:59'";
                    }
                    else
                    {
                        // Plain day values are widened to cover the whole day, from 00:00:00 to
                        // 23:59:59.
                        WhereX = $"{DateStr} between '{EscapeSqlValue(StartDate)} 00:00:00' and '{EscapeSqlValue(EndDate)} 23:59:59'";
                    }
                }

                if (malls != null && malls.Count > 0)
                {
                    // Mall filtering uses a row constructor, matching each (site_code, site_id)
                    // pair together rather than each column on its own.
                    WhereX += $" and (site_code, site_id) IN ({string.Join(",", malls.Select(o => $"('{EscapeSqlValue(o.Code)}','{EscapeSqlValue(o.ID)}')").ToArray())})";
                }

                if (States != null && States.Length > 0)
                {
                    // States are written by their enum names in quotes.
                    WhereX += $" and state IN ({string.Join(",", States.Select(o => $"'{o}'").ToArray())})";
                }

                return WhereX;
            }
            catch { }

            // On any failure "1" is returned, which as a WHERE clause matches every row.
            return "1";
        }

        public static DataSet MakeExcelInfo()
        {
            DataRowCollection rows;

            DataSet Result = new DataSet();
            // FormInfo holds one row of export settings, filled in column order below.
            Result.Tables.Add("FormInfo");
            Result.Tables["FormInfo"].Columns.AddRange(
                new DataColumn[] {
                    new DataColumn("sheet_name", typeof(string)),
                    new DataColumn("deliv_word_free", typeof(string)),
                    new DataColumn("deliv_word_after", typeof(string)),
                    new DataColumn("deliv_word_before", typeof(string)),
                    new DataColumn("group_deliv_opt2", typeof(string)),
                    new DataColumn("group_deliv_opt3", typeof(string)),
                    new DataColumn("deliv_free_over_check", typeof(string)),
                    new DataColumn("deliv_free_over_price", typeof(string))
                }
            );

            rows = Result.Tables["FormInfo"].Rows;
            // Values line up with the eight columns above: sheet name empty, three delivery words,
            // "multi" and "sum" grouping options, "N" for the free-over check and an empty
            // threshold price.
            var formValues = new string[] { "", "무료배송", "착불", "선결제", "multi", "sum", "N", "" };
            rows.Add(formValues);

            using (var TempDataSet = new DataSet())
            {
                #region 상변경 액셀 양식정보
                // Each excel_form entry maps an order column (field) to its header label (value);
                // the otel entry has no rvalue or fixed element, so those columns stay null for
                // it.
                var xml = @"<DocumentElement><excel_form><field>number</field><value>주문고유번호</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>site_name</field><value>판매사이트명</value><rvalue /><fixed>True</fixed></excel_form><excel_form><field>site_code</field>
<value>판매사이트코드</value><rvalue /><fixed>True</fixed></excel_form><excel_form><field>site_id</field><value>판매자ID</value>
<rvalue /><fixed>True</fixed></excel_form><excel_form><field>wid</field><value>주문수집자ID</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>wdate</field><value>수집일</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>odate</field><value>주문일</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>cdate</field><value>결제일</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>state_date</field><value>상태변경일</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>deli_date</field><value>송장전송일</value><rvalue /><fixed>True</fixed></excel_form>                
<excel_form><field>state</field><value>상태</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>ocode</field><value>판매사이트 주문번호</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>pcode</field><value>판매사이트 상품코드</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>pname</field><value>상품명</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>pname2</field><value>상품명-홍보문구</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>popt</field><value>주문선택사항</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>popt_price</field><value>주문선택사항금액</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>popt_plus</field><value>추가구매옵션</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>popt_plus_price</field><value>추가구매옵션금액</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>wprice1</field><value>원가</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>wprice2</field><value>공급가</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>price</field><value>판매가</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>sum_price</field><value>총판매가(묶음후)</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>count</field><value>주문수량</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>sum_count</field><value>총주문수량(묶음후)</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>deliv_method</field><value>배송방법(원본)</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>sum_deliv_method</field><value>배송방법(묶음/조건적용후)</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>sum_deliv_method_reason</field><value>배송방법 자동적용 사유</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>deliv_price</field><value>배송비금액</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>sum_deliv_price</field><value>총배송비금액(묶음후)</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>oaid</field><value>구매자ID</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>oname</field><value>구매자명</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>otel</field><value>구매자전화번호</value></excel_form>
<excel_form><field>ohtel</field><value>구매자휴대폰번호</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>gname</field><value>수령자명</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>gtel</field><value>수령자전화번호</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>ghtel</field><value>수령자휴대폰번호</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>gzip</field><value>배송지우편번호</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>gaddress</field><value>배송지주소</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>msg</field><value>배송메세지</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>sender</field><value>배송사명</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>sendno</field><value>송장번호</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>master_code</field><value>마스터상품코드</value><rvalue /><fixed>True</fixed></excel_form>
<excel_form><field>notice_msg</field><value>주의메세지</value><rvalue /><fixed>True</fixed></excel_form></DocumentElement>";


                using (StringReader sr1 = new StringReader(xml))
                {
                    // ReadXml infers a table named after the repeated excel_form element, so
                    // AppData.TB_ExcelForm must name that table for the lookup below.
                    TempDataSet.ReadXml(sr1);
                }
                // AcceptChanges marks the loaded rows unchanged so they do not count as pending
                // additions.
                TempDataSet.Tables[AppData.TB_ExcelForm].AcceptChanges();

                // A copy is added because a DataTable can belong to only one DataSet, and
                // TempDataSet is disposed when this block ends.
                Result.Tables.Add(TempDataSet.Tables[AppData.TB_ExcelForm].Copy());
                #endregion
            }
            return Result;
        }

    }
}
