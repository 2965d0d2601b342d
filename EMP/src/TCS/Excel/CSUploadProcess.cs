/*
 * Bulk-registers answers to customer inquiries from an Excel or XML sheet, one row per inquiry.
 * CSUpoadByEXCELorXML hands the sheet to the base class Run and passes SaveReply as the per-row
 * handler. SaveReply checks the row, looks the inquiry up in the CS table and passes the answer to
 * CSProcess.SaveCS. The OverWrite flag set at construction decides whether existing answers are
 * replaced or the row is skipped with a message.
 */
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
    public class CSUploadProcess : TOrder.Excel.UploadProcessBase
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

        public CSUploadProcess(string FileName, ProdUpoadByEXCELorXMLMode mode, ProdUpoadType type, bool OverWrite, BackgroundWorker worker, VelnoVel.Excel.ProdUploadProcess.OnProgressHandler onProgress)
            : base(FileName, worker, onProgress)
        {
            this.mode = mode;
            this.type = type;
            this.OverWrite = OverWrite;
        }

        public void CSUpoadByEXCELorXML()
        {
            // The key lambda gives each row's trimmed number, or an empty string when the sheet
            // has no number column.
            Run(mode == ProdUpoadByEXCELorXMLMode.XML, 0, SaveReply,
                (r, saved) => r.Table.Columns.Contains("number") ? Convert.ToString(r["number"]).Trim() : "", "cs_reply_result");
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
            // Checks run in this order: number, then content, then the database lookup, then the
            // existing-answer rule. Each failure returns false with a message before anything is
            // written. A missing number column yields 0 and fails here.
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
            // A stored answer made only of whitespace counts as empty, so such an inquiry is
            // answered even when OverWrite is off.
            if (!OverWrite && !string.IsNullOrEmpty(Convert.ToString(cur.Rows[0]["acontent"]).Trim()))
            {
                msg = "이미 답변이 있음";
                return false;
            }
            // The subject may be empty, and neither subject nor content is trimmed before saving.
            CSProcess.SaveCS(m, pk, subject, content, "ALL");
            msg = "답변등록";
            return true;
        }
    }
}
