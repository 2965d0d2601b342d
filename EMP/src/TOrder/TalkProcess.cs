/*
 * Sends templated chat notifications for a table of orders and records the outcome against each
 * order. SendSync classifies each row by phone number, merges rows that share a group key into one
 * representative row, renders the template into a message per group, and checks the cost against
 * the balance the constructor fetched. It then posts the messages in one or more batches and
 * writes history or log entries through BeatMysql. Progress and completion are reported through
 * the two events, with message boxes for failures.
 */
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
using MoreLinq;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Yogesh.Extensions;

namespace EMP.TOrder
{
    /// <summary>
    /// Sending state is fixed at construction, so each instance is bound to one dataset and one
    /// template.
    /// </summary>
    class TalkProcess
    {
        public DataSet DataSet { get; set; }
        
        private string PlusFriendName { get; set; }
        private string TemplateName { get; set; }
        private string Template { get; set; }
        private bool UsingAlterSMS { get; set; }
        private TalkPrintType PrintType { get; set; }
        private string AltPhone { get; set; }

        private bool LoggingCS { get; set; }

        private bool ReplacedPrint { get; set; }

        /// <summary>
        /// Remaining send count fetched once in the constructor; it stays 0 when the response has
        /// no atalk_balance key.
        /// </summary>
        private int Balance { get; set; }

        /// <summary>
        /// Each row is stored as one of these in the phone_number_type column, and SendSync splits
        /// rows into three sets by it.
        /// </summary>
        enum PhoneNumberType
        {
            INVALID,
            EMPTY,
            NORMAL,
        }

        /// <summary>
        /// Allowed three-digit prefixes, compared against the hyphen-free number in
        /// CategorizeRowByPhoneNumber.
        /// </summary>
        static readonly string[] FrontNumber = new string[]
        {
            "010",
            "011",
            "016",
            "017",
            "018",
            "019",
            "070"
        };

        public event SetProgressChangeHandler ProgressChanged;
        public event AfterFinishSendHandler AfterFinishSend;


        public TalkProcess(string fromState, string toState)
        {

        }

        /// <summary>
        /// The balance is read synchronously here, so constructing an instance performs a web
        /// request.
        /// </summary>
        public TalkProcess(DataSet DataSet, string PlusFriendName, string TemplateName, string Template, TalkPrintType PrintType
            , bool LoggingCS = true, bool UsingAlterSMS = false, string AltPhone = "", bool replacedPrint = true)
        {
            this.DataSet = DataSet;
            this.PlusFriendName = PlusFriendName;
            this.TemplateName = TemplateName;
            this.Template = Template;
            this.LoggingCS = LoggingCS;
            this.PrintType = PrintType;
            this.UsingAlterSMS = UsingAlterSMS;
            this.AltPhone = AltPhone;
            ReplacedPrint = replacedPrint;

            // A response that isn't valid JSON makes JObject.Parse throw out of the constructor.
            var res = JObject.Parse(AppData.AmpWeb.GetTalkInfo(AppData.User.AMPKey));
            if (res != null && res["atalk_balance"] != null)
            {
                Balance = Convert.ToInt32(res["atalk_balance"]);
            }
        }

        /// <summary>
        /// Reports a missing setting by throwing, not by returning false; SendSync calls it first,
        /// so these exceptions end in its catch block.
        /// </summary>
        bool CheckReadyToSend()
        {
            if (this.DataSet == null || this.DataSet.Tables.Count == 0)
            {
                throw new Exception("TalkProcess::CheckReadyToSend Exception : DataSet이 설정되지 않았습니다.");
            }

            if (this.PlusFriendName.IsNullOrEmpty())
            {
                throw new Exception("TalkProcess::CheckReadyToSend Exception : PlusFriendName이 설정되지 않았습니다.");
            }

            if (this.TemplateName.IsNullOrEmpty())
            {
                throw new Exception("TalkProcess::CheckReadyToSend Exception : TemplateName이 설정되지 않았습니다.");
            }

            if (this.Template.IsNullOrEmpty())
            {
                throw new Exception("TalkProcess::CheckReadyToSend Exception : Template이 설정되지 않았습니다.");
            }

            // The alternate sender number is required only when the SMS fallback is on.
            if (this.UsingAlterSMS && this.AltPhone.IsNullOrEmpty())
            {
                throw new Exception("TalkProcess::CheckReadyToSend Exception : UsingAlterSMS는 참값이나, AltPhone이 설정되지 않았습니다.");
            }
            return true;
        }

        public void Send()
        {
            // Runs the whole send on a new thread and returns at once, so the events and message
            // boxes fire on that worker thread.
            Thread t = new Thread(this.SendSync);
            t.Start();
        }

        /// <summary>
        /// Adds columns, classifies and groups rows, renders and prices messages, sends them, then
        /// writes order history; any exception is turned into a message box in the catch block.
        /// </summary>
        public void SendSync()
        {
            try
            {
                CheckReadyToSend();
                var dt = DataSet.Tables[0];

                // These columns must not already exist: a second run over the same table throws a
                // duplicate-column exception, which the catch block reports.
                dt.Columns.Add("string_count", typeof(string));
                dt.Columns.Add("string_price", typeof(string));
                dt.Columns.Add("string_popt_price", typeof(string));
                dt.Columns.Add("string_cdate", typeof(string));
                dt.Columns.Add("string_deli_date", typeof(string));
                dt.Columns.Add("site_nickname", typeof(string));
                dt.Columns.Add("site_name", typeof(string));
                dt.Columns.Add("bcount", typeof(short));
                dt.Columns.Add("message", typeof(string));
                dt.Columns.Add("comment", typeof(string));
                dt.Columns.Add("grouped_orders", typeof(string));
                dt.Columns.Add("phone_number_type", typeof(PhoneNumberType));

                ProgressChanged(10);
                IEnumerable<DataRow> rows = dt.Rows.Cast<DataRow>();
                

                foreach (DataRow row in rows)
                {
                    var tel = "";
                    // The ohtel value is preferred, and otel is used only when ohtel is empty.
                    tel = Convert.ToString(row["ohtel"]);

                    if (string.IsNullOrEmpty(tel))
                    {
                        tel = Convert.ToString(row["otel"]);
                    }

                    // The EMPTY or INVALID reason text is kept in the comment column for the
                    // failure logs written later.
                    var ret = CategorizeRowByPhoneNumber(tel);
                    row["phone_number_type"] = ret.t1;
                    row["comment"] = ret.t2;
                    // The mall name and the account's nickname, as the order lists show them.
                    row["site_name"] = AppData.GetSiteName(Convert.ToString(row["site_code"]));
                    row["site_nickname"] = AppData.GetSiteNickName(Convert.ToString(row["site_code"]), Convert.ToString(row["site_id"]));
                }

                // Each key maps to at most one group, so each lookup below yields that group or an
                // empty sequence when no row has that type.
                var grouped = rows.GroupBy(row => (PhoneNumberType)row["phone_number_type"])
                           .Select(rows2 => rows2);

                IEnumerable<DataRow> target = grouped.Where(rows2 => rows2.Key == PhoneNumberType.NORMAL).FirstOrDefault() ?? Enumerable.Empty<DataRow>();
                IEnumerable<DataRow> except = grouped.Where(rows2 => rows2.Key == PhoneNumberType.INVALID).FirstOrDefault() ?? Enumerable.Empty<DataRow>();
                IEnumerable<DataRow> empty = grouped.Where(rows2 => rows2.Key == PhoneNumberType.EMPTY).FirstOrDefault() ?? Enumerable.Empty<DataRow>();

                // Only rows with usable numbers are merged; the result holds one representative
                // row per group key.
                List<DataRow> groupedRows = GroupByGroupKey(target, this.PrintType);

                ProgressChanged(30);

                double cdTotal = 0d;
                int cTotal = groupedRows.Count;
                int i = 0;
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();

                foreach (var row in groupedRows)
                {
                    // Each group's text goes into the message column so the history entries
                    // written later quote it.
                    string message = this.RenderTemplate(Template, row);
                    ProgressChanged(60);
                    var len = message.Length;

                    // Cost per message: 1 without the SMS fallback; with it, 2.5 above 80
                    // characters and 1.5 otherwise. For example, two short messages and one long
                    // one with the fallback cost 1.5 + 1.5 + 2.5 = 5.5.
                    string replaceType = "N";
                    if (!UsingAlterSMS)
                    {
                        replaceType = "N";
                        cdTotal = cdTotal + 1;
                    }
                    else if (len > 80)
                    {
                        replaceType = "L";
                        cdTotal = cdTotal + 2.5;
                    }
                    else
                    {
                        replaceType = "S";
                        cdTotal = cdTotal + 1.5;
                    }

                    String tel = "";
                    tel = Convert.ToString(row["ohtel"]);

                    if (tel == "")
                    {
                        tel = Convert.ToString(row["otel"]);
                    }

                    row["message"] = message;
                    Dictionary<string, string> dicQuery = new Dictionary<string, string>();
                    // tnum is the message's position in list, which matches its row's position in
                    // groupedRows; the batch filter below relies on that order.
                    dicQuery.Add("tnum", i.ToString());
                    dicQuery.Add("tel", tel);
                    // Line breaks are sent as a bare newline.
                    dicQuery.Add("content", message.Replace(Environment.NewLine, "\n"));
                    dicQuery.Add("onum", row["number"].ToString());
                    dicQuery.Add("replace_type", replaceType);
                    dicQuery.Add("from", this.AltPhone);

                    list.Add(dicQuery);
                    i++;

                }

                // Rounded up, so the 5.5 of the example needs a balance of 6.
                cdTotal = Math.Ceiling(cdTotal);

                // The balance is compared only when the SMS fallback is on; declining the charge
                // prompt still stops the send.
                if (UsingAlterSMS && (int)cdTotal > this.Balance)
                {
                    if (MessageBox.Show(string.Format("발송 가능한 잔여 건수가 부족합니다. 충전 후 다시 이용하여 주시길 바랍니다.", new object[0]), "알림톡 충전 알림", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        this.OpenChargePage();
                    }
                    return;
                }
                // Starts as every group and is narrowed only when a batch reports failure.
                List<DataRow> sentRows = groupedRows;
                // More than 100 messages go in batches of 50 with a 3-second pause after each; 120
                // messages make three calls covering 50, 50 and 20.
                if (list.Count > 100)
                {
                    List<Dictionary<string, string>> listStartCnt = new List<Dictionary<string, string>>();
                    for (int nLoop = 0; nLoop * 50 < list.Count; nLoop++)
                    {
                        var tmp = list.Skip(nLoop * 50).Take(50).ToList();
                        var strMessage = CommonData.AppUtils.JsonEncodeObject(tmp);
                        var result = CommonData.AppUtils.JsonDecode(AppData.AmpWeb.NewSendTalkAlt(AppData.User.AMPKey, this.PlusFriendName, strMessage, this.TemplateName, this.AltPhone));
                        listStartCnt.Add(result);
                        Thread.Sleep(3000);
                    }
                    // A failed batch does not stop the others; its rows are dropped from sentRows,
                    // and a row at index idx belongs to batch idx / 50, so row 75 is dropped when
                    // batch 1 fails.
                    if (listStartCnt.Any(result => result["code"] == "500"))
                    {
                        MessageBox.Show("발송이 실패되었습니다. 1:1문의 게시판으로 문의하여 주시길 바랍니다.", "알림톡 발송 실패");
                        sentRows = groupedRows.Where((r, idx) => !(listStartCnt[idx / 50]["code"] == "500")).ToList();
                    }
                }
                else
                {
                    var strMessage = CommonData.AppUtils.JsonEncodeObject(list);
                    var result = CommonData.AppUtils.JsonDecode(AppData.AmpWeb.NewSendTalkAlt(AppData.User.AMPKey, this.PlusFriendName, strMessage, this.TemplateName, this.AltPhone));
                    ProgressChanged(95);
                    // A single-call failure returns before any history or log is written.
                    if (result["code"] == "500")
                    {
                        MessageBox.Show("발송이 실패되었습니다. 1:1문의 게시판으로 문의하여 주시길 바랍니다.", "알림톡 발송 실패");
                        return;
                    }
             
                }

                // History is written for the orders whose send did not report code 500; the
                // single-call early return above leaves every order without a history entry.
                using (BeatMysql mySql = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    sentRows.ForEach(r =>
                    {
                        // grouped_orders holds the merged order numbers joined by "|", so each
                        // original order gets its own success entry with the number and text sent.
                        foreach (var number in r["grouped_orders"].ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                        {
                            OrderProcess.AddOrderCS(mySql, Convert.ToInt32(number), $"[알림톡 전송 성공] {((r["ohtel"].ToString() != "") ? r["ohtel"].ToString() : r["otel"].ToString())} {r["message"].ToString()}");
                        }
                    });
                    // Rows with an invalid number are logged with the reason text
                    // CategorizeRowByPhoneNumber produced.
                    except.ForEach(r =>
                    {
                        foreach (var number in r["grouped_orders"].ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                        {
                            OrderProcess.AddOrderLog(mySql, Convert.ToInt32(number), $"[알림톡 전송 실패]{r["comment"]}");
                        }
                        OrderProcess.AddOrderLog(mySql, Convert.ToInt32(r["number"]), $"[알림톡 전송 실패]{r["comment"]}");
                    });
                    // Rows with no number get a fixed failure log.
                    empty.ForEach(r =>
                    {
                        foreach (var number in r["grouped_orders"].ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                        {
                            OrderProcess.AddOrderLog(mySql, Convert.ToInt32(number), $"[알림톡 전송 실패] 주문 정보에 전화번호가 없습니다.");
                        }
                        OrderProcess.AddOrderLog(mySql, Convert.ToInt32(r["number"]), $"[알림톡 전송 실패] 주문 정보에 전화번호가 없습니다.");
                    });
                }

                // After a partial batch failure the summary and AfterFinishSend are skipped; the
                // history above has already been written.
                if (sentRows.Count < groupedRows.Count)
                {
                    return;
                }

                ProgressChanged(100);

                // Excluded counts come from the two rejected sets; the sendable count is the
                // number of merged groups, not of original orders.
                MessageBox.Show($"- 알림톡 발송 대상 건수 : {cTotal}건{Environment.NewLine}{Environment.NewLine}- 알림톡 발송 대상 불가 건수 : {except.Count() + empty.Count()}건(번호누락 : {empty.Count()}건, 지원불가번호 : {except.Count()}건){Environment.NewLine}{Environment.NewLine}- 알림톡 발송 가능 건수 : {groupedRows.Count()}건", "알림톡 발송 번호 유효 검사");

                AfterFinishSend();

              }
            catch (Exception ex)
            {
                // The exception message is matched by substring to pick a specific notice; any
                // other error is reported and shown with its message.
                if (ex.Message.Contains("발송자 멤버쉽 ID"))
                {
                    MessageBox.Show("발송자 멤버쉽 ID가 누락되었습니다.", "알림톡 전송 실패", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (ex.Message.Contains("발송가능한 건수"))
                {
                    MessageBox.Show("발송가능한 건수가 모자랍니다.", "알림톡 전송 실패", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                AppData.ErrorReport(ex, "발송 중 처리 에러", false, true);
                MessageBox.Show("발송중 오류가 발생했습니다.\n잠시 후 다시 시도해주세요." + ex.Message, "알림톡 전송 실패", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Merges rows that share a groupkey into the first row of each group, changing that row in
        /// the DataTable, and returns one row per group in the order the keys first appear.
        /// </summary>
        private List<DataRow> GroupByGroupKey(IEnumerable<DataRow> rows, TalkPrintType printType)
        {
            List<DataRow> returns = new List<DataRow>();

            foreach (var items in rows.GroupBy(row => row["groupkey"])
                                         .Select(grouped => grouped))
            {
                DataRow firstItem = null;

                // Sets drop repeated values, so a group whose counts are 1, 2 and 1 shows two
                // counts joined by " + " while bcount is still 3.
                HashSet<string> mallName = new HashSet<string>();
                HashSet<string> nickName = new HashSet<string>();
                HashSet<string> pName = new HashSet<string>();
                HashSet<string> popt = new HashSet<string>();
                HashSet<string> poptPlus = new HashSet<string>();
                HashSet<string> count = new HashSet<string>();
                HashSet<string> price = new HashSet<string>();
                HashSet<string> poptPrice = new HashSet<string>();
                HashSet<string> cdate = new HashSet<string>();
                HashSet<string> deliDate = new HashSet<string>();
                HashSet<string> bonus = new HashSet<string>();
                HashSet<string> number = new HashSet<string>();
                HashSet<string> ocode = new HashSet<string>();
                 
                DataRow[] copied = items.ToArray();
                int iRow = copied.Length;
                for (int idx = 0; idx < copied.Length; idx++)
                {
                    var row = copied[idx];
                    mallName.Add(row["site_name"].ToString());
                        nickName.Add(row["site_nickname"].ToString());
                        // An empty option is replaced by a fixed label before it is added.
                        popt.Add(row["popt"].ToString() == "" ? "단품" : row["popt"].ToString());
                        poptPlus.Add(row["popt_plus"].ToString() == "" ? "단품" : row["popt_plus"].ToString());
                        pName.Add(row["pname"].ToString());
                        count.Add(row["count"].ToString());
                        price.Add(row["price"].ToString());
                        poptPrice.Add(row["popt_price"].ToString());
                        // These casts require cdate and deli_date to hold MySqlDateTime values;
                        // any other type throws an invalid-cast exception, which SendSync catches.
                        MySqlDateTime dtCdate = (MySqlDateTime)row["cdate"];
                        MySqlDateTime dtDeli = (MySqlDateTime)row["deli_date"];

                        cdate.Add($"{dtCdate.Year}년 {dtCdate.Month}월 {dtCdate.Day}일");
                        deliDate.Add($"{dtDeli.Year}년 {dtDeli.Month}월 {dtDeli.Day}일");
                        bonus.Add(row["bonus"].ToString());
                        number.Add(row["number"].ToString());
                    ocode.Add(row["ocode"].ToString());
                }

                firstItem = copied.First();
                // bcount counts all rows in the group, duplicates included.
                firstItem["bcount"] = copied.Length;
                firstItem["string_count"] = string.Join(" + ", count.ToArray());
                firstItem["string_popt_price"] = string.Join(" + ", poptPrice.ToArray());
                firstItem["string_price"] = string.Join(" + ", price.ToArray());
                firstItem["site_name"] = string.Join(" , ", mallName.ToArray());
                firstItem["site_nickname"] = string.Join(" , ", nickName.ToArray());
                firstItem["ocode"] = string.Join(" , ", ocode.ToArray());
                firstItem["string_cdate"] = string.Join(" , ", cdate.ToArray());
                firstItem["string_deli_date"] = string.Join(" , ", deliDate.ToArray());
                // Read back in SendSync to write one history entry per merged order.
                firstItem["grouped_orders"] = string.Join("|", number.ToArray());
                firstItem["bonus"] = bonus.Count == 0 ? "해당 없음" : string.Join(" , ", bonus.ToArray());

                // REMAIN shows the first distinct value with the group's row count; ENTIRE joins
                // every distinct value. Any other print type leaves pname, popt and popt_plus as
                // they are on the first row.
                switch (printType)
                {
                    case TalkPrintType.REMAIN:
                        firstItem["pname"] = $"{pName.First()} 포함 {iRow}건";
                        firstItem["popt"] = $"{popt.First()} 포함 {iRow}건";
                        firstItem["popt_plus"] = $"{poptPlus.First()} 포함 {iRow}건";
                        break;
                    case TalkPrintType.ENTIRE:
                        firstItem["pname"] = string.Join(" + ", pName.ToArray());
                        firstItem["popt"] = string.Join(" + ", popt.ToArray());
                        firstItem["popt_plus"] = string.Join(" + ", poptPlus.ToArray());
                        break;
                }

                returns.Add(firstItem);
            }

            return returns;
        }

        /// <summary>
        /// Fills named placeholders from the row's columns, including the joined ones set by
        /// GroupByGroupKey. A placeholder not in this list stays in the text unchanged.
        /// </summary>
        private string RenderTemplate(string template, DataRow row)
        {
            // Builds from the Template property with carriage returns removed and outer whitespace
            // trimmed, so each line ends with a bare newline.
            StringBuilder sb = new StringBuilder(this.Template.Replace("\r", "").Trim());

            sb.Replace("#{묶음주문개수}", row["bcount"].ToString());
            sb.Replace("#{사이트}", row["site_name"].ToString());
            sb.Replace("#{수령자}", row["gname"].ToString());
            sb.Replace("#{주문자}", row["oname"].ToString());
            sb.Replace("#{배송사}", row["sender"].ToString());
            sb.Replace("#{상품명}", row["pname"].ToString());
            sb.Replace("#{송장번호}", row["sendno"].ToString());
            sb.Replace("#{옵션}", row["popt"].ToString());
            sb.Replace("#{주문번호}", row["ocode"].ToString());
            sb.Replace("#{배송비}", row["deliv_price"].ToString());
            sb.Replace("#{결제일}", row["string_cdate"].ToString());
            sb.Replace("#{송장전송일}", row["string_deli_date"].ToString());
            sb.Replace("#{별칭}", row["site_nickname"].ToString());
            sb.Replace("#{추가구매옵션}", row["popt_plus"].ToString());
            sb.Replace("#{수량}", row["string_count"].ToString());
            sb.Replace("#{판매가}", row["string_price"].ToString());
            sb.Replace("#{옵션가격}", row["popt_price"].ToString());
            sb.Replace("#{사은품}", row["bonus"].ToString());
            sb.Replace("#{배송방법}", row["deliv_method"].ToString());
            sb.Replace("#{배송예정일}", row["ddate"].ToString());
            sb.Replace("#{주소}", row["gaddress"].ToString());

            return sb.ToString();
        }

        /// <summary>
        /// Opens the charge page except for users of one account level, who get nothing.
        /// </summary>
        private void OpenChargePage()
        {
            if (AppData.User.AMPUserLevel == "거래처")
            {
                return;
            }
            AppData.OpenWebInn("talkPay");
        }

        /// <summary>
        /// Checks run in order and the first failure wins. "010-2345-6789" becomes "01023456789"
        /// and passes, while "01012345678" fails on its fourth digit.
        /// </summary>
        private RioTuple<PhoneNumberType, string> CategorizeRowByPhoneNumber(string tel)
        {
            // Hyphens are removed first, so they count toward neither the length nor the digit
            // check.
            tel = tel.Replace("-", "");

            if (tel == "")
            {
                return new RioTuple<PhoneNumberType, string>(PhoneNumberType.EMPTY, "[실패] 주문건에 전화 번호가 없습니다. 이 건은 발송에서 제외되고 정상적인 건들은 처리됩니다.");
            }

            // The test runs on the number with hyphens already removed, so any character other
            // than a digit makes it INVALID.
            if (Regex.IsMatch(tel, "[^0-9-]"))
            {
                return new RioTuple<PhoneNumberType, string>(PhoneNumberType.INVALID, "[실패] 전화번호는 숫자만 입력 가능합니다.");
            }

            if (tel.Length > 12)
            {
                return new RioTuple<PhoneNumberType, string>(PhoneNumberType.INVALID, "[실패] 전화번호 길이가 너무 깁니다.");
            }

            if (tel.Length < 10)
            {
                return new RioTuple<PhoneNumberType, string>(PhoneNumberType.INVALID, "[실패] 전화번호 길이가 너무 짧습니다.");
            }

            if (tel.StartsWith("050"))
            {
                return new RioTuple<PhoneNumberType, string>(PhoneNumberType.INVALID, "[실패] 안심번호로는 카카오톡을 전송할 수 없습니다.");
            }

            // Safe to take three characters because the length is at least 10 here.
            if (!FrontNumber.Contains(tel.Substring(0, 3)))
            {
                return new RioTuple<PhoneNumberType, string>(PhoneNumberType.INVALID, "[실패] 앞 번호가 비정상적입니다.");
            }

            if (tel.StartsWith("010"))
            {
                // 010 numbers must be exactly 11 digits, and their fourth digit may not be 0 or 1.
                if (tel[3] == '1' || tel[3] == '0' || tel.Length != 11)
                {
                    return new RioTuple<PhoneNumberType, string>(PhoneNumberType.INVALID, "[실패] 010 비정상 번호");
                }
            }

            return new RioTuple<PhoneNumberType, string>(PhoneNumberType.NORMAL, "");
        }
    }
}
