/*
 * Creates copies of order rows, checks for duplicate order codes, formats an order as clipboard
 * text, and imports two kinds of uploaded data. CopyOrder builds one INSERT ... SELECT that
 * re-reads the source order row and replaces chosen columns with new values or negated
 * expressions. After the insert it logs the new row and, when stock matching is on, clones the
 * source's inventory-match rows. UploadExcelSmartChange turns the first sheet of an Excel file of
 * text-replacement rules into batched inserts and updates on the replace table. UploadOrderCopy
 * sends a table of orders through the mall parser as tab-separated text, saves the parsed orders,
 * and writes a per-row result column and an .xls result file. The duplicate checks and the rule
 * import escape embedded text with EscapeSqlValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using CommonLib;
using CommonData;
using System.Text.RegularExpressions;
using System.Net.Json;
using C1.Win.C1Command;
using System.IO;
using BRISANIX;
using Yogesh.Extensions;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// 주문복사
        /// </summary>
        /// <param name="msg">주문번호 char type split(@)</param>
        /// <param name="orderstate"></param>        
        public static long CopyOrder(BeatMysql m, long pk, string msg, OrderState orderstate, DataRow orow, long numbering = 0)
        {
            // groupkey is placed verbatim in the SELECT list. The default "groupkey" is the column
            // name, so a copy keeps the source row's group key unless the "|||" message supplies
            // one.
            string groupkey = "0"; // 그룹키
            string msg1 = "";
            string multi_msg = "";
            // 주문복사 + 동일주문 + 도매몰 주문수집 반복 (저장된 수만큼)
            if ((AppData.User.shillait || AppData.CheckEAS("m0101")) && msg.Contains("|||"))
            {
                // Needs at least four parts: message, group key, count override and log suffix.
                // For example "주문복사|||G1|||3|||2" gives msg "주문복사", groupkey "G1", msg1 "3" and
                // multi_msg "/2". Fewer parts throw on the index.
                string[] msgs = msg.Split(new string[] { "|||" }, StringSplitOptions.None);
                msg = msgs[0];
                groupkey = msgs[1];
                msg1 = msgs[2];
                multi_msg = "/" + msgs[3];
            }
            else
            {
                groupkey = "groupkey";
            }
            
            if (orow == null)
            {
                // Callers may pass the row they already hold. Otherwise it is fetched by key,
                // because price, count, srcno and inven_match are all read from it below.
                orow = OrderProcess.GetOrder(m, pk);
            }

            // A row with a positive srcno is itself a copy. It is copied again only for exchange,
            // return or cancel closing messages; otherwise 0 is returned and nothing is inserted.
            // msg still carries any "@" suffix here because it is split further down.
            if (Convert.ToInt32(orow["srcno"]) > 0 && !msg.Contains("@교환마감") && !msg.Contains("@반품마감") && !msg.Contains("@취소마감"))
            {                
                return 0;
            }            

            bool stock_check = false;

            // 재고관리가 되고 있는지 체크하여 사본에도 넣어준다(02.10)
            // 마켓직접발주의 경우도 있을 수 있어서 주문수량의 주문재고관리는 FALSE로 하고
            // 상품의 재고관리가 되고 있으면 물처리만 하도록 함. 03.27
            if (AppData.User.OrderStock)
            {
                // The source's inven_match flag is read only when order stock is enabled. It
                // decides whether inventory-match rows are cloned after the insert.
                stock_check = Convert.ToBoolean(orow["inven_match"]);
            }
            
            bool bMinus = false; // 환불 여부 체크하여 masterOpt 에 재고 반영

            // The new order code is a SQL expression. It appends "_C" and four uppercase
            // characters from a random file name to the source ocode, so "A100" becomes "A100_C"
            // plus four random letters or digits. The "동일주문복사" path replaces this with a fixed
            // suffix.
            string ocode = string.Format("CONCAT(ocode,'_C{0}')", System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetRandomFileName()).Substring(0, 4).ToUpper());
            string qstr = ""; // 쿼리스트링 조합
            string state_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // These defaults remain only for plain "주문복사": site id 'root', the manual site code,
            // and srcno 0, so the copy is not linked to its source.
            string site_id_str = "'root'";
            string ocode_src_no = "'0'";
            string site_code_str = string.Format("'{0}'", AppData.ManualSiteCode);

            #region AMP_회수 맞교환 시 site_code 값 다르게 체크하기
            // Every other message copies site_id and site_code from the source and stores the
            // source's number as srcno. "동일주문복사" takes the source site columns below but keeps
            // srcno at '0'.
            if (msg != "주문복사" && msg != "동일주문복사")
            {
                //AMP_회수 맞교환 시 다른 site_code일 수 있으니 삽입 시 체크하기
                site_id_str = "site_id";
                ocode_src_no = "number";                
                site_code_str = "site_code";
            }
            #endregion

            string state_num = orderstate.ToString();
            // Money values are read from the row as text and inlined unquoted into the SELECT. The
            // negating branch below replaces them with column expressions.
            string price = orow["price"].ToString();
            string price1 = orow["price1"].ToString();
            string wprice1 = orow["wprice1"].ToString();
            string wprice2 = orow["wprice2"].ToString();
            // A count passed through the "|||" message overrides the source count. An empty
            // override falls back to the source row's count.
            string count = msg1;

            if (count == "")
                count = orow["count"].ToString();

            string deliv_price = "deliv_price";

            #region amperp-1289 리더스 프로그램 버전일때는 리더스 판매가도 사본 생성함.
            string src_leaders_price = AppData.User.ProgramVersion.Equals("EMP LEADERS") ? orow["leaders_price"].ToString() : "";
            #endregion

            string pname_str = "pname";
            string src_pname_str = "src_pname";
            string customer_str = "''";

            // Default uniq is the md5 of the highest existing number plus one, evaluated inside
            // the INSERT. This gives a value tied to the next key instead of repeating the
            // source's uniq.
            string uniq_value_str = string.Format("md5((select number+1 from {0} order by number desc limit 1))", AppData.TB_Order); // 맞교환에서 unique 값 오류 방지

            string src_name_str = ""; // 원주문 상품명 및 옵션명 
            string common_str = ""; // 공통 scrap필드
            string insert_str = ""; // 컬럼을 제외한 조합

            // The SmartWMS, LEADERS and aldalix blocks each assign src_name_str and common_str
            // outright, so when several are on, only the last one applies. The two strings must
            // stay the same length so the column list and the value list line up.
            if (AppData.User.SmartWMS)
            {
                // Carries the two WMS columns over from the source unchanged, since the same names
                // appear in the column list and the value list.
                src_name_str = string.Format(",sendWMS,style_number");
                common_str = string.Format(",sendWMS,style_number");
            }

            #region amperp-1289 리더스 프로그램 버전일때는 리더스 판매가도 사본 생성함.
            if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
            {
                // The source's status and extra delivery price are copied as columns. The LEADERS
                // price goes in as the literal value read earlier.
                src_name_str = string.Format(",leaders_status,add_deliv_price,leaders_price");
                // src_leaders_price is read from the row before negation, so this block inlines
                // the positive value. The negation block below rebuilds common_str with the negated expression.
                common_str = string.Format(",leaders_status,add_deliv_price,{0}", src_leaders_price);
            }
            #endregion

            #region 티몬 사본
            // This test runs against msg before the "@" split below, so the closing suffix is
            // still visible here.
            if (AppData.User.aldalixCustom)
            {
                src_name_str = string.Format(",aldalix_state");
                common_str = string.Format(",'미출고'");

                // Cancel or return closing copies get '출고제외'. Every other aldalix copy starts as
                // '미출고'.
                if (msg.Contains("@취소마감") || msg.Contains("@반품마감"))
                    common_str = string.Format(", '출고제외'");
            }
            #endregion

            if (msg == "동일주문복사")
            {
                if (numbering > 0)
                {
                    // numbering 2 turns "A100" into "A100_복사주문_2", so several same-order copies of
                    // one source get distinct codes. Zero or less gives "A100_복사주문".
                    ocode = $"CONCAT(ocode,'_복사주문_{numbering}')";
                }
                else
                {
                    ocode = string.Format("CONCAT(ocode,'_복사주문')");
                }                

                site_id_str = "site_id";
                site_code_str = "site_code";
                // For this message the product names get the prefix "[사본-동일주문복사#<pk>] ", which
                // links the copy to its source key by name.
                pname_str = "CONCAT('[사본-" + msg + "#" + pk + "] ',pname)";
                src_pname_str = "CONCAT('[사본-" + msg + "#" + pk + "] ',src_pname)";
            }
            
            if (msg.Contains("@"))
            {
                // Splitting on '@' here gives at least two parts, so msgs[1] is the label after
                // the first '@'. msg keeps only the part before it, and that part is used in the
                // log text.
                string[] msgs = msg.Split('@');
                msg = msgs[0];

                // For swap-exchange creation the label is forced to "맞교환". This keeps the default
                // uniq expression and skips negation below.
                if (msg == "맞교환주문 생성")
                {
                    // @뒤에가 존재하지 않으면 "맞교환"으로 치환
                    msgs[1] = "맞교환";
                }
                else
                {
                    // Other "@" copies derive uniq from the source row's own uniq and number,
                    // evaluated against the source row in the SELECT.
                    uniq_value_str = "md5(concat(uniq, number))";
                }

                // The product-name prefix shows the label and the source key, for example
                // "[사본-취소마감#123] ".
                pname_str = "CONCAT('[사본-" + msgs[1] + "#" + pk + "] ',pname)";
                src_pname_str = "CONCAT('[사본-" + msgs[1] + "#" + pk + "] ',src_pname)";

                // state별 마이너스 체크
                if (!(msgs[1] == "교환마감" || msgs[1] == "반품요청" || msgs[1] == "맞교환"))
                {
                    // Labels other than exchange close, return request and swap exchange become
                    // the copy's state, and money, count and delivery price are negated so the
                    // copy offsets the original. For example, "@취소마감" on a row with price 10000
                    // and count 2 gives state "취소마감", price -10000 and count -2.
                    state_num = msgs[1];
                    price = "price * (-1)";
                    price1 = "price1 * (-1)";
                    wprice1 = "wprice1 * (-1)";
                    wprice2 = "wprice2 * (-1)";
                    count = "count * (-1)";
                    deliv_price = "deliv_price * (-1)";

                    #region amperp-1289 리더스 프로그램 버전일때는 리더스 판매가도 사본 생성함.
                    src_leaders_price = "leaders_price * (-1)";
                    // Skipped for aldalix so its single state value stays in common_str, matching
                    // the aldalix column in src_name_str. Rebuilding it here would give three
                    // values for one column.
                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS") && !AppData.User.aldalixCustom)
                        common_str = string.Format(",leaders_status,add_deliv_price,{0}", src_leaders_price);
                    #endregion

                    // bMinus selects the log wording and the negative stock quantities for the
                    // cloned inventory rows.
                    bMinus = true;
                }

                // Only "@" copies carry the source customer. All other copies store an empty
                // customer.
                customer_str = "customer";
            }

            // The columns here pair one-to-one with the values in insert_str. Adding a column
            // means adding its value at the same place, including inven_match, which both sides
            // include only when order stock is on.
            string scrap_colum = "number,wdate,ocode,wid,site_code,site_id,tid," +
                "odate,cdate,ddate,state_date,deli_date,remit_date,state,state_old,state_msg," +
                "pay_method,pcode,pcode2,pname,pname2,src_pname,popt,src_popt,wprice1,wprice2,price,price1,count,deliv_method,deliv_price," +
                "oaid,oname,otel,ohtel,oemail,gname,gtel,ghtel,gzip,gaddress,msg,src_msg,msg2,msg3,fee,tax_doc,sender,sendno,"
                + "master_code,master_sdate,master_edate,master_stock_check,master_etc1,master_etc2,master_etc3,cancel_flag,popt_plus,src_popt_plus,popt_plus_price,notice_msg,"
                + (AppData.User.OrderStock ? "inven_match," : "")
                + "misc1,misc2,misc3,misc4,misc5,misc6,misc7,misc8,misc9,misc10,groupkey,star,white,black,airpost,outskirts,misc11,misc12,misc13,misc14,misc15,misc16,misc17,misc18,misc19,misc20,popt_price,note,uniq,srcno,customer,sku_code,qxpress,currency,uniqKey,gprivate_no,gname_eng,bonus" + src_name_str
                ;

            // The values form a SELECT list evaluated against the source row, so bare column names
            // copy the source value. The fixed overrides are: number 0, fresh write and state
            // dates, placeholder deli and remit dates, state_old equal to state, and cleared
            // state_msg, msg3, sender and sendno.
            insert_str = 
                string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}",
                    string.Format("0,'{0}',{1},'{2}',{3},{4},tid,odate,cdate,ddate,NOW(),'0001-01-01','0000-00-00','{5}','{5}','',",
                                        state_date, // 주문수집일
                                        ocode, // 주문고유번호
                                        AppData.User.UserID, // 아이디
                                        site_code_str, // 쇼핑몰 코드
                                        site_id_str, // 쇼핑몰ID
                                        state_num),
                    string.Format("pay_method,pcode,pcode2,{0},pname2,{1},popt,src_popt,{2},{3},{4},{5},{6},deliv_method,{7},",
                                        pname_str,
                                        src_pname_str,
                                        wprice1,
                                        wprice2,
                                        price,
                                        price1,
                                        count,
                                        deliv_price),
                    "oaid,oname,otel,ohtel,oemail,gname,gtel,ghtel,gzip,gaddress,msg,src_msg,msg2,'',fee,tax_doc,'','',",                                                        
                    "master_code,master_sdate,master_edate,master_stock_check,master_etc1,master_etc2,master_etc3,cancel_flag,popt_plus,src_popt_plus,popt_plus_price,notice_msg," + 
                        (AppData.User.OrderStock ? "inven_match," : ""),
                    string.Format("misc1,misc2,misc3,misc4,misc5,misc6,misc7,misc8,misc9,misc10,{3},star,white,black,airpost,outskirts,misc11,misc12,misc13,misc14,misc15,misc16,misc17,misc18,misc19,misc20,popt_price,note,{0},{1},{2},sku_code,qxpress,currency,uniqKey,gprivate_no,gname_eng,bonus",
                                        uniq_value_str, // unique 값(md5값)
                                        ocode_src_no,  // 원주문번호
                                        customer_str, // 구매자아이디
                                        groupkey), // 그룹키
                    common_str // 공통 scrap필드
                );

            // The WHERE on number = pk copies at most one row. A missing source inserts nothing.
            qstr =
                string.Format("INSERT INTO {0}({1}) SELECT {2} from {0} where number='{3}'",
                    AppData.TB_Order, // 쿼리 테이블명
                    scrap_colum, // 입력한 scrap 컬럼
                    insert_str, // 입력 값
                    pk // where 조건
                );
            m.Execute(qstr, false);

            // The insert id is read on the same connection right after the insert. A value of 0 or
            // less skips the log and the inventory cloning.
            long newPK = m.MysqlInsertID();

            if (newPK > 0)
            {
                // The log text names the message plus any "|||" suffix, for example "주문복사/2", and
                // the source key.
                AddOrderLog(m, newPK, string.Format("{0} 기능으로 최초 등록 하였습니다. (원 주문DB: {1})", msg + multi_msg, pk));

                if (AppData.User.OrderStock)
                {
                    if (stock_check)
                    {
                        // 물처리 테이블 insert                                
                        using (BeatMysql m1 = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError)))
                        {
                            // 물처리 테이블 select
                            using (DataSet ds = m.GetDataSet(string.Format("select * from {0} where order_pk='{1}'", AppData.TB_OrderInven, pk), AppData.TB_OrderInven))
                            {
                                // Each inventory-match row of the source becomes one new match row
                                // pointing at the new order key, keeping its master and SKU codes.
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    Dictionary<string, string> info = new Dictionary<string, string>();
                                    info.Add("type", "SYSTEM");
                                    info.Add("add_msg", bMinus ? "마감처리로 인한 사본생성" : "매칭된 주문복사");
                                    info.Add("order_pk", newPK.ToString());
                                    info.Add("matchYN", "Y");
                                    info.Add("master_code", dr["master_code"].ToString());
                                    info.Add("sku_code", dr["sku_code"].ToString());
                                    // Closing copies store the stock with a leading minus, so
                                    // stock 3 becomes "-3" and offsets the source's match.
                                    info.Add("stock_match", bMinus ? string.Format("-{0}", dr["stock"]) : dr["stock"].ToString());

                                    OrderStockProcess.InsertOptInvenData(m, m1, info);
                                }
                            }
                        }
                    }
                }
            }

            // Returns the new key, or 0 when a source that is already a copy was skipped.
            return newPK;
        }

        /// <summary>
        /// Escapes a value for a single-quoted MySQL literal. A null value becomes an empty string
        /// first.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value) ?? "");
        }

        /// <summary>
        /// Counts orders with the same site code, site id and order code.
        /// </summary>
        public static bool IsDuplicateOCode(BeatMysql m, string site_code, string site_id, string ocode)
{            
            try
{
                return (m.SelectCountQuery(string.Format("select count(*) from {0} where site_code='{1}' and site_id='{2}' and ocode='{3}'",
                    AppData.TB_Order,
                    EscapeSqlValue(site_code),
                    EscapeSqlValue(site_id),
                    EscapeSqlValue(ocode)
                    )) > 0) ? true: false;
            }
            catch
            {
            }
            // Any exception in the count falls through to here, so a failed check is reported as a
            // duplicate.
            return true;
        }

        /// <summary>
        /// Compares against uniq, the SHA1 that MySQL computes from site code, site id, trimmed
        /// order code, trimmed product code and option.
        /// </summary>
        public static bool IsDuplicateOCode(BeatMysql m, string site_code, string site_id, string number, string ocode, string pcode, string popt)
        {
            try
            {
                var md5 = string.Format("SHA1(CONCAT('{0}','{1}','{2}','{3}','{4}'))", EscapeSqlValue(site_code), EscapeSqlValue(site_id), EscapeSqlValue(ocode.Trim()), EscapeSqlValue(pcode.Trim()), EscapeSqlValue(popt));
                // The row whose number is given is excluded, so an order being saved again does
                // not match itself.
                var sql = $"select count(number) from {AppData.TB_Order} where number != '{EscapeSqlValue(number)}' and uniq = {md5}";

                return (m.SelectCountQuery(sql) > 0) ? true : false;
            }
            catch
            {
            }

            // As in the other overload, any error is reported as a duplicate.
            return true;
        }

        /// <summary>
        /// Reads the order by key and formats its codes, mall name, buyer, recipient, address,
        /// message, product, option, add-on, count and price into a fixed text block. The mall name
        /// comes from AppData.GetSiteName.
        /// </summary>
        public static string GetClipText(BeatMysql m, long pk)
        {
            try
            {
                string strClip = "";

                string sql = string.Format("select * from {0} where number='{1}'", AppData.TB_Order, pk);

                using (DataSet ds = m.GetDataSet(sql, AppData.TB_Order))
                {
                    ds.AcceptChanges();

                    DataRow dr = ds.Tables[0].Rows[0];

                    // count and price use N0 grouping, so 12000 renders as "12,000" under a
                    // culture with comma separators.
                    strClip = string.Format(@"============================================================================================================
주문번호: {0}       DB번호: {1}     
마스터상품코드: {2}     사이트상품코드: {3}     판매자상품코드: {4}
주문쇼핑몰: {5}     판매자ID: {6}
============================================================================================================
주문자명: {7}       연락처: {8}     핸드폰: {9}
============================================================================================================
수령자명: {10}       연락처: {11}     핸드폰: {12}
우편번호: {13}      주소: {14}
배송메세지: {15}
============================================================================================================
상품명: {16}
옵션: {17}
추가구매: {18}
수량: {19:N0}개
금액: {20:N0}원
============================================================================================================
", dr["ocode"], dr["number"], dr["master_code"], dr["pcode"], dr["pcode2"], AppData.GetSiteName(Convert.ToString(dr["site_code"])), dr["site_id"],
 dr["oname"], dr["otel"], dr["ohtel"], dr["gname"], dr["gtel"], dr["ghtel"], dr["gzip"], dr["gaddress"], dr["msg"],
 dr["pname"], dr["popt"], dr["popt_plus"], dr["count"], dr["price"]);
                }

                return strClip;
            }
            catch (Exception)
            {
            }

            // Any failure, including no row for the key, returns an empty string instead of
            // throwing.
            return "";

        }

        /// <summary>
        /// Imports replacement rules from the first sheet of an Excel file. It returns a summary of
        /// added and updated counts, "" when a required title is missing, or a failure text when
        /// nothing was executed.
        /// </summary>
        public static string UploadExcelSmartChange(BeatMysql m, string Filename)
        {
            using (OleExcelReader orsSrc = new OleExcelReader())
            {
                orsSrc.Filename = Filename;
                orsSrc.HasHeaders = true;
                orsSrc.KeepConnectionOpen = false;

                // Only the first sheet is read. A null name list and an empty name list each throw
                // with their own message.
                string[] sheetNames = orsSrc.GetExcelSheetNames();
                string selectSheetName = "";

                if (sheetNames == null)
                {
                    throw new Exception("업로드 하신 파일에서 시트이름을 추출할 수 없습니다.\n첫번째 시트만 남기고 모두 삭제 후 다시 시도하여 주십시오.");
                }
                else
                {
                    if (sheetNames.Length < 1)
                    {
                        throw new Exception("업로드 하신 EXCEL파일에 적어도 한개 이상의 Sheet가 있어야 합니다.");
                    }
                    else
                    {
                        selectSheetName = sheetNames[0];
                    }
                }

                orsSrc.SheetName = new String[] { selectSheetName };

                using (DataSet ds = orsSrc.GetDataSet())
                {
                    DataTable dt = ds.Tables[selectSheetName];

                    if (dt.Rows.Count <= 0)
                    {
                        throw new Exception(string.Format("분석할 자료가 없는 EXCEL 파일 입니다."));
                    }

                    int headerRowIndex = 0;

                    // The first table row is treated as the title row. All six required titles
                    // must appear in it, otherwise a message box is shown and "" is returned.
                    DataRow headerRow = dt.Rows[headerRowIndex];
                    int totcol = Convert.ToInt32(headerRow.ItemArray.Count());

                    if (!headerRow.ItemArray.Contains("고유키"))
                    {
                        MessageBox.Show("필수 타이틀명이 존재하지 않습니다.(고유키,검색조건,적용범위,변경방법,검색할문자열,바꿔넣을문자열)");
                        return "";
                    }


                    if (!headerRow.ItemArray.Contains("검색조건"))
                    {
                        MessageBox.Show("필수 타이틀명이 존재하지 않습니다.(고유키,검색조건,적용범위,변경방법,검색할문자열,바꿔넣을문자열)");
                        return "";
                    }

                    if (!headerRow.ItemArray.Contains("적용범위"))
                    {
                        MessageBox.Show("필수 타이틀명이 존재하지 않습니다.(고유키,검색조건,적용범위,변경방법,검색할문자열,바꿔넣을문자열)");
                        return "";
                    }

                    if (!headerRow.ItemArray.Contains("변경방법"))
                    {
                        MessageBox.Show("필수 타이틀명이 존재하지 않습니다.(고유키,검색조건,적용범위,변경방법,검색할문자열,바꿔넣을문자열)");
                        return "";
                    }

                    if (!headerRow.ItemArray.Contains("검색할문자열"))
                    {
                        MessageBox.Show("필수 타이틀명이 존재하지 않습니다.(고유키,검색조건,적용범위,변경방법,검색할문자열,바꿔넣을문자열)");
                        return "";
                    }

                    if (!headerRow.ItemArray.Contains("바꿔넣을문자열"))
                    {
                        MessageBox.Show("필수 타이틀명이 존재하지 않습니다.(고유키,검색조건,적용범위,변경방법,검색할문자열,바꿔넣을문자열)");
                        return "";
                    }

                    // The placeholder 1000 is always overwritten by the title scan below, because
                    // all six titles were confirmed present.
                    int _findScope = 1000;
                    int _type = 1000;
                    int _method = 1000;
                    int _searchWord = 1000;
                    int _replaceWord = 1000;
                    int _key = 1000;

                    //변경방법(단어치환/문자열치환), 변경타입(상품명.옵션.배송메세지), 원문, 변경문, 등록일
                    for (int i = 0; i < totcol; i++)
                    {
                        // If a title appears more than once, the last matching column wins.
                        if (headerRow.ItemArray[i].ToString() == "검색조건")
                            _findScope = i;

                        if (headerRow.ItemArray[i].ToString() == "적용범위")
                            _type = i;

                        if (headerRow.ItemArray[i].ToString() == "변경방법")
                            _method = i;

                        if (headerRow.ItemArray[i].ToString() == "검색할문자열")
                            _searchWord = i;

                        if (headerRow.ItemArray[i].ToString() == "바꿔넣을문자열")
                            _replaceWord = i;
                        
                        if (headerRow.ItemArray[i].ToString() == "고유키")
                            _key = i;
                    }

                    string insertData = "";
                    string updateData = "";

                    int total = 0;
                    // headerRowIndex becomes 1, and total counts every row including the title
                    // row, so only rows after the first are converted.
                    headerRowIndex++;

                    foreach (DataRow drow in dt.Rows)
                    {
                        total++;

                        if (total > headerRowIndex)
                        {
                            // A row that throws while being read or checked is skipped without a
                            // message. It still counts in total.
                            try
                            {
                                string change_method = "";

                                // Known labels map to numbered forms such as "1.단어치환" or "2.전체치환".
                                // Anything else is stored trimmed as written. Scope and type below
                                // follow the same rule.
                                if (drow.ItemArray[_method].ToString().Trim() == "단어치환")
                                {
                                    change_method = "1.단어치환";
                                }
                                else if (drow.ItemArray[_method].ToString().Trim() == "전체치환")
                                {
                                    change_method = "2.전체치환";
                                }
                                else
                                {
                                    change_method = drow.ItemArray[_method].ToString().Trim();
                                }

                                string findScope = "";

                                if (drow.ItemArray[_findScope].ToString().Trim() == "부분일치")
                                {
                                    findScope = "1.부분일치";
                                }
                                else if (drow.ItemArray[_findScope].ToString().Trim() == "완전일치")
                                {
                                    findScope = "2.완전일치";
                                }
                                else
                                {
                                    findScope = drow.ItemArray[_findScope].ToString().Trim();
                                }

                                string change_type = "";

                                // The four types map to "1.상품명" through "4.추가구매옵션". Unknown text
                                // passes through trimmed.
                                if (drow.ItemArray[_type].ToString().Trim() == "상품명")
                                {
                                    change_type = "1.상품명";
                                }
                                else if (drow.ItemArray[_type].ToString().Trim() == "옵션")
                                {
                                    change_type = "2.옵션";
                                }
                                else if (drow.ItemArray[_type].ToString().Trim() == "배송메세지")
                                {
                                    change_type = "3.배송메세지";
                                }
                                else if (drow.ItemArray[_type].ToString().Trim() == "추가구매옵션")
                                {
                                    change_type = "4.추가구매옵션";
                                }
                                else
                                {
                                    change_type = drow.ItemArray[_type].ToString().Trim();
                                }

                                // A filled key that matches an existing rule number becomes an
                                // UPDATE. A key that is not found, or an empty key, becomes an
                                // INSERT, and the database assigns the number.
                                if (!string.IsNullOrEmpty(drow.ItemArray[_key].ToString().Trim()))
                                {
                                    if (m.SelectCountQuery($"select count(*) from {AppData.TB_OrderReplace} where `number` = '{EscapeSqlValue(drow.ItemArray[_key])}'") > 0)
                                    {
                                        updateData += $"update {AppData.TB_OrderReplace} set `method`='{EscapeSqlValue(change_method)}', `type`='{EscapeSqlValue(change_type)}', `src_word`='{EscapeSqlValue(drow.ItemArray[_searchWord])}', `dec_word`='{EscapeSqlValue(drow.ItemArray[_replaceWord])}', `scope`='{EscapeSqlValue(findScope)}' where `number`='{EscapeSqlValue(drow.ItemArray[_key])}' ; ";
                                    }
                                    else
                                    {
                                        // Inside this interpolated string '{1}' yields '1', so new
                                        // rules always have regist 1. wdate_ymd is today's date as
                                        // yyyymmdd.
                                        insertData += $"insert into {AppData.TB_OrderReplace} (`wdate`,`wdate_ymd`,`wid`,`type`, `method`, `src_word`, `dec_word`,`regist`,`scope`) values ({"NOW()"},{"DATE_FORMAT(now(),'%Y%m%d')"},'{AppData.User.UserID}','{EscapeSqlValue(change_type)}','{EscapeSqlValue(change_method)}','{EscapeSqlValue(drow.ItemArray[_searchWord])}','{EscapeSqlValue(drow.ItemArray[_replaceWord])}','{1}','{EscapeSqlValue(findScope)}') ;";
                                    }
                                }
                                else
                                {
                                    insertData += $"insert into {AppData.TB_OrderReplace} (`wdate`,`wdate_ymd`,`wid`,`type`, `method`, `src_word`, `dec_word`,`regist`,`scope`) values ({"NOW()"},{"DATE_FORMAT(now(),'%Y%m%d')"},'{AppData.User.UserID}','{EscapeSqlValue(change_type)}','{EscapeSqlValue(change_method)}','{EscapeSqlValue(drow.ItemArray[_searchWord])}','{EscapeSqlValue(drow.ItemArray[_replaceWord])}','{1}','{EscapeSqlValue(findScope)}') ;";
                                }

                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // All inserts run as one batch, then all updates as another. Their Execute
                    // results are reported as the added and updated counts.
                    int sResult = m.Execute(insertData, false);
                    int uResult = m.Execute(updateData, false);

                    int tResult = sResult + uResult;

                    string message = "";

                    if (tResult > 0)
                    {
                        // total - 1 drops the title row, so a sheet with one title row and five
                        // rules reports 5.
                        int totalCount = total - 1;
                        message = "결과 : " + totalCount + "건중 " + sResult + "건 등록/" + uResult + "건 수정 성공";
                        return message;
                    }
                    else
                    {
                        // When neither batch reports an affected row, only this failure text is
                        // returned.
                        message = "결과 : 입력 실패";
                        return message;
                    }
                }
            }
        }

        /// <summary>
        /// Parses an order table for one mall and saves the orders. Results come back through
        /// ResultText, ResultFileName, the RESULT column and the optional ResultData list, and the
        /// return value is an empty string.
        /// </summary>
        public static string UploadOrderCopy(BeatMysql m, string SiteCode, string SiteId, ProgressBar progress, ref string ResultText, ref string ResultFileName, DataTable OrderListData, string InputType, List<ResultDetail> ResultData = null)
        {
            int success = 0, total = 0;

            if (progress != null)
            {
                // The progress bar starts at 20 while the file is built and parsed. Its maximum is
                // reset after parsing.
                progress.Value = 20;
            }

            try
            {

                // Mall code "A999" is handed to UploadOrderCopyA999 with an extra connection. The
                // rest of this method covers every other mall.
                if (SiteCode.Equals("A999"))
                {
                    using (BeatMysql authm = new BeatMysql(AppData.User.UserConnProd))
                    {
                        OrderProcess.UploadOrderCopyA999(m, authm, progress, ref ResultText, ref ResultFileName, OrderListData);
                    }
                }
                else
                {
                    // The mall entry must match both the site code and the site id the caller
                    // chose.
                    DShopInfo si = AppData.User.Malls.Where(o => o.Code.Equals(SiteCode) && o.ID.Equals(SiteId)).FirstOrDefault().ToDShopInfo();

                    BaseShop shop = new BaseShop();
                    shop.wc = new BeatHttp();
                    shop.AMPProgramHomeDir = AppData.User.ProgramData["homedir"];
                    shop.AMPProgramHomeUrl = AppData.User.ProgramData["homeurl"];
                    shop.AMPProgramHomeUrlRead = AppData.User.ProgramData["homeurl_read"];
                    shop.AMPProgramCode = AppData.User.ProgramCode;

                    List<string> oricsv = new List<string>();

                    if (InputType == "COPY" || InputType == "API")
                    {                       
                        string[] startrow = Convert.ToString(AppData.MallTable.Rows.Find(SiteCode)["data_normal"]).Split('\n').ToArray().Where(o => o.Contains("start_row=")).FirstOrDefault().Split('=');

                        if (!string.IsNullOrEmpty(startrow.Last()))
                        {
                            for (int i = Convert.ToInt32(startrow.Last()); i > 1; i--)
                            {
                                oricsv.Add(InputType);
                            }
                        }
                    }

                    List<string> stolist = new List<string>();
                    foreach (DataColumn cols in OrderListData.Columns)
                    {
                        stolist.Add(cols.ToString());
                    }

                    oricsv.Add(String.Join("\t", stolist.ToArray()));

                    foreach (DataRow dr in OrderListData.Rows)
                    {
                        List<string> rolist = new List<string>();

                        foreach (var item in dr.ItemArray)
                        {
                            // Carriage returns are removed, and tabs and newlines inside cells
                            // become spaces, so each order stays on one tab-separated line.
                            rolist.Add(Regex.Replace(item.ToString().Replace("\r", ""), @"\t|\n", " "));
                        }

                        oricsv.Add(String.Join("\t", rolist.ToArray()));
                    }

                    string origin = String.Join("\n", oricsv.ToArray());

                    // The text and a temporary .csv name go to FileDownload. The path it returns
                    // is what gets uploaded next.
                    string filename = shop.wc.FileDownload(origin, AppUtils.GetTempFileName("order", "csv"));

                    // The parser is given the mall's dll_code when one is set, otherwise the site
                    // code.
                    string sitecode = string.IsNullOrEmpty(si.dll_code) ? SiteCode : si.dll_code;
                    // The site id is sent as its bytes written in decimal one after another, so
                    // "ab" becomes "9798".
                    byte[] siteidbyte = System.Text.Encoding.Default.GetBytes(SiteId);
                    string siteid = "";
                    foreach (var i in siteidbyte)
                    {
                        siteid += Convert.ToString(i);
                    }

                    string upFile = shop.UploadWebFile(SiteCode, siteid, filename);

                    string xmlString = AppData.AmpEnt.GetOrderXMLFromCSV(AppData.User.AMPKey, AppData.User.ProgramCode, "", SiteCode, SiteId, upFile, "", "", sitecode);

                    // COPY and API input use the common copy format. Every other input type uses
                    // the universal format.
                    List<DOrderData> scrapOrderData = shop.GetScrapOrderDataByCSV(si, InputType.Equals("COPY") || InputType.Equals("API") ? ScrapOrderType.COPY_공통 : ScrapOrderType.COPY_유니버셜, xmlString);

                    if (scrapOrderData.Count < 1)
                    {
                        // An empty parse clears the input table before throwing. The outer catch
                        // adds the "[실패] " prefix.
                        OrderListData.Clear();
                        throw new Exception("주문 엑셀 데이터 분석 실패. 엑셀정보가 올바른지 확인하여 주시기 바랍니다.");
                    }

                    // A112의 경우 (추가상품) 명칭을 보고 pcode 처리
                    // amperp-1157
                    string mpcode = "";
                    // Every parsed order is tagged with the chosen site id. For A112, a row whose
                    // name lacks "(추가상품)" sets mpcode, and add-on rows inherit it in pcode3. So a
                    // main item P1 followed by two add-ons gives pcode3 P1 on all three, while a
                    // leading add-on gets "".
                    foreach (DOrderData odata in scrapOrderData)
                    {
                        odata.site_id = SiteId;

                        if (SiteCode.Equals("A112"))
                        {
                            if (!odata.pname.Contains("(추가상품)"))
                            {
                                mpcode = odata.pcode;
                                odata.pcode3 = mpcode;
                            }
                            else
                            {
                                odata.pcode3 = mpcode;
                            }
                        }
                    }

                    if (progress != null)
                    {
                        progress.Value = 0;
                        // The progress maximum is set to the row count plus 20.
                        progress.Maximum = OrderListData.Rows.Count + 20;
                    }

                    total = 0;

                    // Saves the parsed orders. Each result dictionary carries result, ocode, __pk
                    // and an optional result_msg.
                    var dResult = WorkBackGround.CompleteScrapOrderDetail(m, scrapOrderData, SiteCode, SiteId, InputType.Equals("API") ? "API" : "COPY");

                    OrderListData.Columns.Add("RESULT", typeof(string));

                    // Results are written to table rows by position: the n-th result marks the
                    // n-th input row. total counts results.
                    dResult.ForEach(o =>
                    {
                        if(Convert.ToBoolean(o["result"]))
                        {
                            if (ResultData != null)
                            {
                                ResultData.Add(new ResultDetail(Convert.ToString(o["ocode"]), true, string.Format("DB번호:{0}", Convert.ToInt32(o["__pk"]))));
                            }
                            OrderListData.Rows[total]["RESULT"] = "성공";
                            success++;
                        }
                        else
                        {
                            if (ResultData != null)
                            {
                                var msg = "주문저장 실패";
                                if (o.ContainsKey("result_msg"))
                                {
                                    msg = Convert.ToString(o["result_msg"]);
                                }
                                ResultData.Add(new ResultDetail(Convert.ToString(o["ocode"]), true, msg));
                            }
                            OrderListData.Rows[total]["RESULT"] = "주문저장 실패 ("+ (o.ContainsKey("result_msg") ? Convert.ToString(o["result_msg"]) : "") +")";
                            // A failed order is also written to the local log with the first
                            // column of its row.
                            AppData.InsertlocalLog(DateTime.Now.ToShortTimeString() + " => " + OrderListData.Rows[total].ItemArray[0].ToString() + " 해당 주문번호에 주문수집이 실패하였습니다.", "orderCollect", false);
                        }

                        total++;
                    });

                    // 엑셀으로 결과 파일 만들어서 처리 results에 입력하기
                    try
                    {
                        // Exports the table's DataSet to an .xls file under the temp path. The
                        // file's path is returned through ResultFileName, and an export error
                        // leaves ResultFileName unchanged.
                        Yogesh.ExcelXml.ExcelXmlWorkbook wb = Yogesh.ExcelXml.ExcelXmlWorkbook.DataSetToWorkbook(OrderListData.DataSet);
                        Yogesh.ExcelXml.ExcelXmlWorksheet ws = wb[0];
                        string directory = AppData.TempPath + Path.GetFileNameWithoutExtension(AppUtils.GetTempFileName("xls"));

                        directory = directory + ".xls";
                        wb.Export(directory);

                        ResultFileName = directory;
                    }
                    catch(Exception)
                    {
                    }

                    if (progress != null)
                    {
                        progress.Maximum = 100;
                        progress.Value = 100;
                    }

                    // Ten results with eight successes give "총 10건 중 8건 성공 / 2건 실패".
                    ResultText = string.Format("총 {0}건 중 {1}건 성공 / {2}건 실패", total, success, total - success);

                    // The rows are cleared after the result file is written, so the caller's table
                    // comes back empty.
                    OrderListData.Clear();
                }
            }
            catch (Exception ex)
            {
                // Every error is rethrown as a new exception whose message is the original one
                // with "[실패] " in front.
                throw new Exception("[실패] " + ex.Message);
            }

            // The return value is always an empty string. Results reach the caller through the ref
            // parameters and ResultData.
            return "";
        }
        
    }
}
