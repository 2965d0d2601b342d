/*
 * Reads an uploaded Excel or XML order file, one order per row, and either writes invoices into
 * existing orders or saves each row as a new order. OrderUpoadByEXCELorXML hands
 * UploadProcessBase.Run the saver picked by the upload type: SaveDelivNo for DELEVERY, SaveOrder
 * otherwise. It also passes a key function for the result list. Run then calls LoadTable, the
 * saver once per row and SaveResult. The mode, type, ChangeState, OverWrite and startRow given to
 * the constructor stay fixed and steer every row.
 */
using BRISANIX;
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;

namespace EMP.TOrder.Excel
{
    /// <summary>
    /// 주문 엑셀/XML 업로드 (로컬 API 와 벨다로 API 가 쓴다).
    /// 파일의 한 줄이 주문 한 건이고 컬럼 이름은 order_master 컬럼 이름이다.
    /// DELEVERY: 주문번호(number 또는 site_code+site_id+ocode)에 송장(sender, sendno)을 넣는다.
    /// ADDORDER: 직접입력 주문(A999)으로 넣는다. ADDSHOPORDER: 줄의 판매처(site_code, site_id) 주문으로 넣는다.
    /// </summary>
    public class OrderUploadProcess : UploadProcessBase
    {
        public enum ProdUpoadByEXCELorXMLMode
        {
            EXCEL,
            XML,
        }

        /// <summary>
        /// DELEVERY selects SaveDelivNo; ADDORDER and ADDSHOPORDER both use SaveOrder and differ
        /// only in which site the order is saved under.
        /// </summary>
        public enum OrderUpoadType
        {
            ADDORDER,
            ADDSHOPORDER,
            DELEVERY,
        }

        private readonly ProdUpoadByEXCELorXMLMode mode;
        private readonly OrderUpoadType type;
        /// <summary>
        /// When true, an order that gets an invoice is also moved to 송장입력.
        /// </summary>
        private readonly bool ChangeState;
        /// <summary>
        /// When false, orders that already have a sendno are not matched, so their invoice is kept.
        /// </summary>
        private readonly bool OverWrite;
        private readonly int startRow;

        /// <param name="startRow">건너뛸 앞 줄 수</param>
        public OrderUploadProcess(string FileName, ProdUpoadByEXCELorXMLMode mode, OrderUpoadType type, bool ChangeState, bool OverWrite, int startRow, BackgroundWorker worker, VelnoVel.Excel.ProdUploadProcess.OnProgressHandler onProgress)
            : base(FileName, worker, onProgress)
        {
            this.mode = mode;
            this.type = type;
            this.ChangeState = ChangeState;
            this.OverWrite = OverWrite;
            this.startRow = startRow;
        }

        /// <summary>
        /// 업로드 파일(주소 또는 경로)을 표로 읽는다
        /// </summary>
        public static DataTable LoadTable(string fileName, bool xml)
        {
            string local = fileName;
            // An http or https address is first downloaded to a temp file with an xml or xls
            // extension; a local path is used as given.
            if (fileName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || fileName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                local = AppUtils.GetTempFileName(xml ? "xml" : "xls");
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(fileName, local);
                }
            }
            // If the file is missing, the exception message names the original address or path.
            if (!File.Exists(local))
            {
                throw new Exception("업로드 파일을 찾을 수 없습니다. (" + fileName + ")");
            }
            if (xml)
            {
                DataSet ds = new DataSet();
                // Only the first table read from the XML is used.
                ds.ReadXml(local);
                if (ds.Tables.Count == 0) throw new Exception("XML 에 자료가 없습니다.");
                return ds.Tables[0];
            }
            // 엑셀 읽기는 읽은 파일을 지우므로 사본을 넘긴다
            string copy = AppUtils.GetTempFileName(Path.GetExtension(local).TrimStart('.'));
            File.Copy(local, copy, true);
            DataTable dt = BaseShop.ExcelToDataTable(copy);
            // A null table or one with no columns is treated as unreadable.
            if (dt == null || dt.Columns.Count == 0) throw new Exception("엑셀 파일을 읽을 수 없습니다.");
            return dt;
        }

        /// <summary>
        /// 결과(result, result_msg 컬럼)를 붙인 표를 임시폴더에 XML 로 남긴다
        /// </summary>
        public static string SaveResult(DataTable dt, string prefix)
        {
            // Works on a copy so the caller's table is untouched; an unnamed table is named row
            // because WriteXml cannot write a table without a name.
            string file = AppUtils.GetTempFileName("xml");
            DataTable copy = dt.Copy();
            if (string.IsNullOrEmpty(copy.TableName)) copy.TableName = "row";
            // IgnoreSchema writes only the row data, including the added result and result_msg
            // columns.
            copy.WriteXml(file, XmlWriteMode.IgnoreSchema);
            return file;
        }

        private static string Get(DataRow r, string col)
        {
            // A missing column or DBNull reads as "", other values are trimmed; the savers treat
            // "" as absent.
            return r.Table.Columns.Contains(col) && r[col] != DBNull.Value ? Convert.ToString(r[col]).Trim() : "";
        }

        protected override void Progress(int done)
        {
            // Besides the base callback, reports a percentage to the worker; e.g. 3 of 12 rows
            // gives 3*100/12 = 25. A zero total skips this to avoid dividing by zero.
            base.Progress(done);
            if (worker != null && worker.WorkerReportsProgress && TotalCount > 0) worker.ReportProgress(done * 100 / TotalCount);
        }

        public void OrderUpoadByEXCELorXML()
        {
            // Before saving, saved is false so the key is ocode; after a save that didn't throw, a
            // non-empty number column becomes the key instead.
            Run(mode == ProdUpoadByEXCELorXMLMode.XML, startRow, type == OrderUpoadType.DELEVERY ? (SaveRowHandler)SaveDelivNo : SaveOrder,
                (r, saved) => saved && Get(r, "number") != "" ? Get(r, "number") : Get(r, "ocode"), "order_upload_result");
        }

        /// <summary>
        /// 송장 넣기. OverWrite 가 아니면 송장이 이미 있는 주문은 건너뛴다. ChangeState 면 송장입력 상태로.
        /// </summary>
        public bool SaveDelivNo(BeatMysql m, DataRow r, out string msg)
        {
            string sender = Get(r, "sender"), sendno = Get(r, "sendno");
            // An empty invoice number fails the row before any query runs.
            if (sendno == "")
            {
                msg = "송장번호 없음";
                return false;
            }
            string where;
            var param = new List<object>();
            // Matches by number when given; otherwise ocode and site_code must both be non-empty,
            // and an empty site_id is matched as ''.
            if (Get(r, "number") != "")
            {
                where = "number=@number";
                // The param list alternates a placeholder name and its value.
                param.Add("@number"); param.Add(Get(r, "number"));
            }
            else if (Get(r, "ocode") != "" && Get(r, "site_code") != "")
            {
                where = "site_code=@site_code and site_id=@site_id and ocode=@ocode";
                param.AddRange(new object[] { "@site_code", Get(r, "site_code"), "@site_id", Get(r, "site_id"), "@ocode", Get(r, "ocode") });
            }
            else
            {
                msg = "주문 구분값(number 또는 site_code, site_id, ocode) 없음";
                return false;
            }
            // Without OverWrite only orders with an empty sendno match.
            if (!OverWrite) where += " and sendno=''";
            int n = 0;
            using (var ds = DBQuery.GetDataSet(m, string.Format("select number from {0} where {1}", AppData.TB_Order, where), AppData.TB_Order, param.ToArray()))
            {
                // Every matching order is updated, so the site triple can hit several orders; n
                // counts those SaveSendInfo accepted.
                foreach (DataRow o in ds.Tables[0].Rows)
                {
                    if (SaveSendInfo(m, Convert.ToInt64(o["number"]), sender, sendno, ChangeState)) n++;
                }
            }
            // Example: two matches with one accepted gives "1건 송장입력" and success; zero gives a
            // failure message that depends on OverWrite.
            msg = n > 0 ? string.Format("{0}건 송장입력", n) : (OverWrite ? "해당 주문 없음" : "해당 주문 없음 또는 송장이 이미 있음");
            return n > 0;
        }

        /// <summary>
        /// 송장 업로드(API, 송장EXCEL업로드) 한 건: 배송사/송장번호를 넣고 (OrderProcess.UpdateSendInfo),
        /// changeState 면 신규주문/송장출력 주문을 송장입력으로 바꾼다 (OrderProcess.ChangeState).
        /// </summary>
        public static bool SaveSendInfo(BeatMysql m, long pk, string sender, string sendno, bool changeState)
        {
            // Returns false as soon as UpdateSendInfo fails, so no state change is attempted.
            if (!OrderProcess.UpdateSendInfo(m, pk.ToString(), sender, sendno, "송장EXCEL업로드", false, false)) return false;
            // The change is requested only from 신규주문 or 송장출력; its result isn't checked, so true is
            // returned once the invoice is stored.
            if (changeState) OrderProcess.ChangeState(m, pk, OrderState.송장입력, "송장EXCEL업로드", new[] { OrderState.신규주문, OrderState.송장출력 });
            return true;
        }

        /// <summary>
        /// 주문 한 줄 넣기: 줄의 컬럼을 주문(DOrderData)으로 옮겨 수집한 주문과 같이 넣는다
        /// (WorkBackGround.CompleteScrapOrderDetail: 매칭, 블랙/화이트리스트, 도서산간, OrderProcess.AddOrderDataNew).
        /// </summary>
        public bool SaveOrder(BeatMysql m, DataRow r, out string msg)
        {
            var data = new DOrderData();
            // Every writable DOrderData property is filled from the column of the same name
            // through Get.
            foreach (var p in typeof(DOrderData).GetProperties())
            {
                string v = Get(r, p.Name);
                Type t = p.PropertyType;
                // Empty cells skip non-string properties, which keep their defaults, while string
                // properties receive "".
                if (!p.CanWrite || (v == "" && t != typeof(string))) continue;
                // Enums are parsed by name; other types have commas removed first, e.g. "12,000"
                // becomes 12000. A bad value throws, and Run records that as the row's failure.
                p.SetValue(data, t.IsEnum ? Enum.Parse(t, v) : Convert.ChangeType(t == typeof(string) ? v : v.Replace(",", ""), t), null);
            }
            // ADDORDER forces site A999 and, if site_id is empty, the current user id;
            // ADDSHOPORDER keeps the row's own site_code and site_id.
            if (type == OrderUpoadType.ADDORDER)
            {
                data.site_code = "A999";
                if (string.IsNullOrEmpty(data.site_id)) data.site_id = AppData.User.UserID;
            }
            // One order is passed with source "API" and only the first result dictionary is read.
            var result = WorkBackGround.CompleteScrapOrderDetail(m, new List<DOrderData> { data }, data.site_code ?? "", data.site_id ?? "", "API").FirstOrDefault();
            // Success needs result to be the string "True"; the message then shows the stored pk
            // from __pk, otherwise result_msg or a fallback text.
            bool ok = result != null && result.ContainsKey("result") && result["result"] == "True";
            msg = ok ? string.Format("DB번호:{0}", result["__pk"]) : (result != null && result.ContainsKey("result_msg") ? result["result_msg"] : "주문 저장실패");
            return ok;
        }
    }
}
