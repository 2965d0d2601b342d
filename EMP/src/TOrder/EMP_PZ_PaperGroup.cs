using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 인쇄 양식 한 장에 모을 주문 묶음들 (OrderProcess.LoadPrintData 가 씀): 묶음키 하나에 한 장 분량의 주문들을 돌려준다.
    /// </summary>
    public class EMP_PZ_PaperGroup
    {
        /// <summary>
        /// 인쇄 양식 정보 (paper_name 등)
        /// </summary>
        public DataRow FormInfo { get; set; }
        /// <summary>
        /// 한 묶음이 여러 장에 걸칠 때 장마다 묶음번호에 _1, _2 를 붙인다
        /// </summary>
        public bool UseMultiPagePrint { get; set; }
        /// <summary>
        /// 한 장에 찍는 주문 수 (0 이면 제한 없음)
        /// </summary>
        public int MaxPerGroup { get; set; }
        /// <summary>
        /// 묶음키별 주문들
        /// </summary>
        public readonly Dictionary<string, List<DataRow>> groups = new Dictionary<string, List<DataRow>>();

        /// <summary>
        /// 묶음키 key 의 주문들 (한 장 분량: MaxPerGroup 가 있으면 그 수까지). total 은 함께 찍는 묶음 수.
        /// </summary>
        public static IEnumerable<DataRow> GetQooCutPrint(string key, int total, EMP_PZ_PaperGroup fen)
        {
            List<DataRow> rows;
            if (fen == null || key == null || !fen.groups.TryGetValue(key, out rows)) return Enumerable.Empty<DataRow>();
            return fen.MaxPerGroup > 0 ? rows.Take(fen.MaxPerGroup).ToList() : rows.ToList();
        }
    }

    /// <summary>
    /// 주문서 인쇄(V2) 의 알림
    /// </summary>
    public static class FormEMPPrintOrderV2
    {
        public static class DM
        {
            /// <summary>
            /// 작업 결과를 알린다 (메인 창이 있으면 상태줄에도 남긴다)
            /// </summary>
            public static void ShowNotification(string msg, bool isSuccess = true)
            {
                try
                {
                    AppData.SetStatusMsg("order", msg);
                }
                catch { }
                Action show = () => MessageBox.Show(msg, isSuccess ? "알림" : "실패", MessageBoxButtons.OK, isSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                if (Program.mf != null && Program.mf.IsHandleCreated && Program.mf.InvokeRequired) Program.mf.BeginInvoke(show);
                else show();
            }
        }
    }
}
