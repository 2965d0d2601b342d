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
using System.Security.Cryptography;
using System.Text;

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

        public enum OrderUpoadType
        {
            ADDORDER,
            ADDSHOPORDER,
            DELEVERY,
        }

        private readonly ProdUpoadByEXCELorXMLMode mode;
        private readonly OrderUpoadType type;
        private readonly bool ChangeState;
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
            if (fileName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || fileName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                local = AppUtils.GetTempFileName(xml ? "xml" : "xls");
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(fileName, local);
                }
            }
            if (!File.Exists(local))
            {
                throw new Exception("업로드 파일을 찾을 수 없습니다. (" + fileName + ")");
            }
            if (xml)
            {
                DataSet ds = new DataSet();
                ds.ReadXml(local);
                if (ds.Tables.Count == 0) throw new Exception("XML 에 자료가 없습니다.");
                return ds.Tables[0];
            }
            // 엑셀 읽기는 읽은 파일을 지우므로 사본을 넘긴다
            string copy = AppUtils.GetTempFileName(Path.GetExtension(local).TrimStart('.'));
            File.Copy(local, copy, true);
            DataTable dt = BaseShop.ExcelToDataTable(copy);
            if (dt == null || dt.Columns.Count == 0) throw new Exception("엑셀 파일을 읽을 수 없습니다.");
            return dt;
        }

        /// <summary>
        /// 결과(result, result_msg 컬럼)를 붙인 표를 임시폴더에 XML 로 남긴다
        /// </summary>
        public static string SaveResult(DataTable dt, string prefix)
        {
            string file = AppUtils.GetTempFileName("xml");
            DataTable copy = dt.Copy();
            if (string.IsNullOrEmpty(copy.TableName)) copy.TableName = "row";
            copy.WriteXml(file, XmlWriteMode.IgnoreSchema);
            return file;
        }

        private static string Get(DataRow r, string col)
        {
            return r.Table.Columns.Contains(col) && r[col] != DBNull.Value ? Convert.ToString(r[col]).Trim() : "";
        }

        protected override void Progress(int done)
        {
            base.Progress(done);
            if (worker != null && worker.WorkerReportsProgress && TotalCount > 0) worker.ReportProgress(done * 100 / TotalCount);
        }

        public void OrderUpoadByEXCELorXML()
        {
            Run(mode == ProdUpoadByEXCELorXMLMode.XML, startRow, type == OrderUpoadType.DELEVERY ? (SaveRowHandler)SaveDelivNo : SaveOrder,
                (r, saved) => saved && Get(r, "number") != "" ? Get(r, "number") : Get(r, "ocode"), "order_upload_result");
        }

        /// <summary>
        /// 송장 넣기. OverWrite 가 아니면 송장이 이미 있는 주문은 건너뛴다. ChangeState 면 송장입력 상태로.
        /// </summary>
        public bool SaveDelivNo(BeatMysql m, DataRow r, out string msg)
        {
            string sender = Get(r, "sender"), sendno = Get(r, "sendno");
            if (sendno == "")
            {
                msg = "송장번호 없음";
                return false;
            }
            string where;
            var param = new List<object> { "@sender", sender, "@sendno", sendno };
            if (Get(r, "number") != "")
            {
                where = "number=@number";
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
            if (!OverWrite) where += " and sendno=''";
            string set = "sender=@sender, sendno=@sendno" + (ChangeState ? ", state_old=state, state='송장입력', state_date=now()" : "");
            int n = DBQuery.Execute(m, string.Format("update {0} set {1} where {2}", AppData.TB_Order, set, where), param.ToArray());
            msg = n > 0 ? string.Format("{0}건 송장입력", n) : (OverWrite ? "해당 주문 없음" : "해당 주문 없음 또는 송장이 이미 있음");
            return n > 0;
        }

        /// <summary>
        /// 주문 한 줄 넣기 (같은 판매처/주문번호/상품/옵션은 uniq 로 막는다)
        /// </summary>
        public bool SaveOrder(BeatMysql m, DataRow r, out string msg)
        {
            string siteCode = type == OrderUpoadType.ADDORDER ? "A999" : Get(r, "site_code");
            string siteId = type == OrderUpoadType.ADDORDER ? (Get(r, "site_id") == "" ? AppData.User.UserID : Get(r, "site_id")) : Get(r, "site_id");
            if (siteCode == "" || Get(r, "ocode") == "" || Get(r, "pname") == "")
            {
                msg = "필수값(site_code, ocode, pname) 없음";
                return false;
            }
            string[] cols = new string[] { "ocode", "pcode", "pname", "popt", "count", "price", "deliv_price", "oname", "otel", "ohtel", "oemail", "gname", "gtel", "ghtel", "gzip", "gaddress", "msg", "sender", "sendno", "master_code", "customer" };
            var values = new Dictionary<string, object>
            {
                { "wid", AppData.User.UserID ?? "" }, { "site_code", siteCode }, { "site_id", siteId }, { "tid", "" },
                { "wdate", DateTime.Now }, { "odate", DateTime.Now }, { "state", "신규주문" },
                { "pname2", "" }, { "src_pname", Get(r, "pname") }, { "src_popt", Get(r, "popt") },
            };
            foreach (string c in cols)
            {
                string v = Get(r, c);
                if (c == "count" || c == "price" || c == "deliv_price") values[c] = AppUtils.getInt(v == "" ? "0" : v.Replace(",", ""));
                else values[c] = v;
            }
            if (Convert.ToInt32(values["count"]) <= 0) values["count"] = 1;
            values["uniq"] = Sha1(string.Join("|", new[] { siteCode, siteId, Get(r, "ocode"), Get(r, "pcode"), Get(r, "pname"), Get(r, "popt") }));

            var param = new List<object>();
            foreach (var kv in values) { param.Add("@" + kv.Key); param.Add(kv.Value); }
            try
            {
                DBQuery.Execute(m, string.Format("insert into {0} ({1}) values ({2})", AppData.TB_Order,
                    string.Join(",", values.Keys.Select(k => "`" + k + "`").ToArray()), string.Join(",", values.Keys.Select(k => "@" + k).ToArray())), param.ToArray());
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                msg = ex.Number == 1062 ? "이미 등록된 주문" : ex.Message;
                return false;
            }
            object pk = DBQuery.Scalar(m, "select LAST_INSERT_ID()");
            msg = string.Format("DB번호:{0}", pk);
            return true;
        }

        public static string Sha1(string s)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")).ToArray());
            }
        }
    }
}
