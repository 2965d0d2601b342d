/*
 * Shared driver for row-by-row uploads. Run reads the file and calls a subclass-supplied saver on
 * each row, with all rows sharing one database connection. It writes a result and message into
 * every processed row and then saves the annotated table. TotalCount, FailedCount, ResultData and
 * ResultFileName are filled by Run and read by callers afterwards. Progress is the hook that
 * subclasses override to add their own reporting.
 */
using BRISANIX;
using CommonLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace EMP.TOrder.Excel
{
    /// <summary>
    /// 줄 단위 엑셀/XML 업로드(OrderUploadProcess, TCS.Excel.CSUploadProcess)의 공통 부분:
    /// 파일을 읽어 줄마다 저장하고, result/result_msg 컬럼과 ResultData 를 채운 뒤 결과 파일을 남긴다.
    /// </summary>
    public abstract class UploadProcessBase
    {
        /// <summary>
        /// A saver returns success and sets msg, which becomes the row's result_msg.
        /// </summary>
        protected delegate bool SaveRowHandler(BeatMysql m, DataRow r, out string msg);

        protected readonly BackgroundWorker worker;
        protected readonly VelnoVel.Excel.ProdUploadProcess.OnProgressHandler onProgress;

        public string SrcFileName { get; private set; }
        public string ResultFileName { get; set; }
        public int TotalCount { get; set; }
        public int FailedCount { get; set; }
        /// <summary>
        /// Gets one entry per processed row; Run does not clear it.
        /// </summary>
        public List<ResultDetail> ResultData = new List<ResultDetail>();

        protected UploadProcessBase(string FileName, BackgroundWorker worker, VelnoVel.Excel.ProdUploadProcess.OnProgressHandler onProgress)
        {
            SrcFileName = FileName;
            this.worker = worker;
            this.onProgress = onProgress;
            ResultFileName = "";
        }

        protected virtual void Progress(int done)
        {
            if (onProgress != null) onProgress(done, TotalCount);
        }

        /// <param name="startRow">건너뛸 앞 줄 수</param>
        /// <param name="code">결과의 구분값 (두번째 값: save 가 예외 없이 끝났는가)</param>
        protected void Run(bool xml, int startRow, SaveRowHandler save, Func<DataRow, bool, string> code, string prefix)
        {
            DataTable dt = OrderUploadProcess.LoadTable(SrcFileName, xml);
            // startRow rows are dropped before counting, so TotalCount covers only the rows meant
            // for saving.
            List<DataRow> rows = dt.Rows.Cast<DataRow>().Skip(startRow).ToList();
            TotalCount = rows.Count;
            FailedCount = 0;
            // The result columns are added only when missing; existing ones are overwritten row by
            // row.
            if (!dt.Columns.Contains("result")) dt.Columns.Add("result", typeof(string));
            if (!dt.Columns.Contains("result_msg")) dt.Columns.Add("result_msg", typeof(string));

            // One connection is shared by all rows and disposed after the loop.
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                int done = 0;
                foreach (DataRow r in rows)
                {
                    // Cancellation stops before the next row; rows not reached get no result, but
                    // the result file is still written.
                    if (worker != null && worker.CancellationPending) break;
                    // The key is computed before saving so a row whose save throws still has one.
                    string key = code(r, false);
                    string msg;
                    bool ok;
                    try
                    {
                        ok = save(m, r, out msg);
                        key = code(r, true);
                    }
                    catch (Exception ex)
                    {
                        ok = false;
                        msg = ex.Message;
                    }
                    if (!ok) FailedCount++;
                    r["result"] = ok ? "성공" : "실패";
                    r["result_msg"] = msg;
                    ResultData.Add(new ResultDetail(key, ok, msg));
                    // Progress receives the count of finished rows, starting at 1.
                    Progress(++done);
                }
            }
            ResultFileName = OrderUploadProcess.SaveResult(dt, prefix);
        }
    }
}
