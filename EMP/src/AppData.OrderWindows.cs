using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 주문 새창(TabOrderSimpleWindow) 띄우기: 주문 DB번호들, 키워드(주문자/수령자/아이디), 또는 조건(필드=값, "__NULL__"=조건식)
    /// </summary>
    public sealed partial class AppData
    {
        /// <summary>
        /// 주문 DB번호(또는 주문번호)들로 새창 멀티검색
        /// </summary>
        public static void ShowOrderMultiSearchWindow(string[] pks)
        {
            if (pks == null || pks.Length == 0) return;
            ShowOrderWindow(() => new TabOrderSimpleWindow(pks));
        }

        /// <summary>
        /// 주문자/수령자/아이디 키워드 (최근 1년), ocode/oaid 가 있으면 그 주문번호/아이디도
        /// </summary>
        public static void ShowOrderMultiSearchWindow(string keyword, string ocode = "", string oaid = "")
        {
            if (string.IsNullOrEmpty(keyword) && string.IsNullOrEmpty(ocode) && string.IsNullOrEmpty(oaid)) return;
            ShowOrderWindow(() => new TabOrderSimpleWindow(keyword ?? "", ocode, oaid));
        }

        /// <summary>
        /// 조건으로 새창 검색. mode "CTI" 는 전화 수신 창에서 연 것 (통화 상태바를 쓴다)
        /// </summary>
        public static void ShowOrderMultiSearchWindow(Dictionary<string, string> where, string mode = "")
        {
            if (where == null || where.Count == 0) return;
            ShowOrderWindow(() => new TabOrderSimpleWindow(where, mode));
        }

        /// <summary>
        /// 작업 스레드(작업 완료 처리 등)에서 불려도 창은 메인 창의 UI 스레드에서 만든다
        /// </summary>
        private static void ShowOrderWindow(Func<Form> make)
        {
            Action show = () =>
            {
                try
                {
                    var f = make();
                    f.StartPosition = FormStartPosition.CenterScreen;
                    f.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "주문 새창", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            if (Program.mf != null && Program.mf.IsHandleCreated && Program.mf.InvokeRequired)
            {
                Program.mf.BeginInvoke(show);
            }
            else
            {
                show();
            }
        }
    }
}
