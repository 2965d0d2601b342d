using BRISANIX;
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace EMP.TCS.Excel
{
    /// <summary>
    /// 문의 답변 대량등록 (엑셀/XML). 한 줄 = 문의 하나: number(문의번호), asubject(답변제목), acontent(답변내용).
    /// OverWrite 가 아니면 이미 답변이 있는 문의는 건너뛴다.
    /// </summary>
    public class CSUploadProcess
    {
        public enum ProdUpoadByEXCELorXMLMode
        {
            EXCEL,
            XML,
        }

        public enum ProdUpoadType
        {
            REPLY,
        }

        private readonly ProdUpoadByEXCELorXMLMode mode;
        private readonly ProdUpoadType type;
        private readonly bool OverWrite;
        private readonly BackgroundWorker worker;
        private readonly VelnoVel.Excel.ProdUploadProcess.OnProgressHandler onProgress;

        public string SrcFileName { get; private set; }
        public string ResultFileName { get; set; }
        public int TotalCount { get; set; }
        public int FailedCount { get; set; }
        public List<ResultDetail> ResultData = new List<ResultDetail>();

        public CSUploadProcess(string FileName, ProdUpoadByEXCELorXMLMode mode, ProdUpoadType type, bool OverWrite, BackgroundWorker worker, VelnoVel.Excel.ProdUploadProcess.OnProgressHandler onProgress)
        {
            SrcFileName = FileName;
            this.mode = mode;
            this.type = type;
            this.OverWrite = OverWrite;
            this.worker = worker;
            this.onProgress = onProgress;
            ResultFileName = "";
        }

        public void CSUpoadByEXCELorXML()
        {
            DataTable dt = TOrder.Excel.OrderUploadProcess.LoadTable(SrcFileName, mode == ProdUpoadByEXCELorXMLMode.XML);
            TotalCount = dt.Rows.Count;
            FailedCount = 0;
            if (!dt.Columns.Contains("result")) dt.Columns.Add("result", typeof(string));
            if (!dt.Columns.Contains("result_msg")) dt.Columns.Add("result_msg", typeof(string));

            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                int done = 0;
                foreach (DataRow r in dt.Rows)
                {
                    if (worker != null && worker.CancellationPending) break;
                    string number = dt.Columns.Contains("number") ? Convert.ToString(r["number"]).Trim() : "";
                    string msg;
                    bool ok;
                    try
                    {
                        ok = SaveReply(m, r, out msg);
                    }
                    catch (Exception ex)
                    {
                        ok = false;
                        msg = ex.Message;
                    }
                    if (!ok) FailedCount++;
                    r["result"] = ok ? "성공" : "실패";
                    r["result_msg"] = msg;
                    ResultData.Add(new ResultDetail(number, ok, msg));
                    done++;
                    if (onProgress != null) onProgress(done, TotalCount);
                }
            }
            ResultFileName = TOrder.Excel.OrderUploadProcess.SaveResult(dt, "cs_reply_result");
        }

        /// <summary>
        /// 답변 한 줄 저장 (CSProcess.SaveCS: 답변 저장 후 신규 → 답변완료)
        /// </summary>
        public bool SaveReply(BeatMysql m, DataRow r, out string msg)
        {
            DataTable dt = r.Table;
            int pk = dt.Columns.Contains("number") ? AppUtils.getInt(Convert.ToString(r["number"]).Trim()) : 0;
            string subject = dt.Columns.Contains("asubject") ? Convert.ToString(r["asubject"]) : "";
            string content = dt.Columns.Contains("acontent") ? Convert.ToString(r["acontent"]) : "";
            if (pk <= 0)
            {
                msg = "문의번호(number) 없음";
                return false;
            }
            if (string.IsNullOrEmpty(content.Trim()))
            {
                msg = "답변내용(acontent) 없음";
                return false;
            }
            DataTable cur = DBQuery.Select(m, string.Format("select number, acontent from {0} where number=@pk", AppData.TB_CS), "@pk", pk);
            if (cur.Rows.Count == 0)
            {
                msg = "해당 문의 없음";
                return false;
            }
            if (!OverWrite && !string.IsNullOrEmpty(Convert.ToString(cur.Rows[0]["acontent"]).Trim()))
            {
                msg = "이미 답변이 있음";
                return false;
            }
            CSProcess.SaveCS(m, pk, subject, content, "ALL");
            msg = "답변등록";
            return true;
        }
    }
}
