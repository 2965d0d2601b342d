/*
 * Runs the privacy-masking job as a DBWorkForm: Start asks for confirmation before anything runs.
 * DoWork then opens its own connection, makes sure the per-shop retention settings are loaded and
 * counts privacy=1 orders. It calls OrderProcess.UpdateOrderMasking, counts again and builds the
 * result message from both counts.
 */
using CommonLib;
using System;
using System.ComponentModel;

namespace EMP
{
    /// <summary>
    /// 개인정보 암호화(복면) 실행: 판매처별 보관기간(AppData.ShopOrderMaskingInfo)이 지난 주문의 이름/연락처/주소를 가린다 (OrderProcess.UpdateOrderMasking).
    /// </summary>
    public class TabOrderUpdatePricacy : DBWorkForm
    {
        public TabOrderUpdatePricacy()
        {
            Text = "개인정보 암호화";
            infoLabel.Text = "판매처별 개인정보 보관기간이 지난 주문의 주문자/수령자 이름, 연락처, 주소를 가립니다.\n가린 개인정보는 되돌릴 수 없습니다.";
        }

        /// <summary>
        /// 가려진(privacy=1) 주문 수
        /// </summary>
        public static int CountMasked(BeatMysql m)
        {
            return Convert.ToInt32(DBQuery.Scalar(m, string.Format("select count(*) from {0} where privacy=1", AppData.TB_Order)));
        }

        public override void Start()
        {
            // Declining the prompt returns before base.Start, so no work begins.
            if (!AppData.DoConfirm("보관기간이 지난 주문의 개인정보를 가립니다. 계속하시겠습니까?")) return;
            base.Start();
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                Report(10, 100, "판매처별 보관기간을 읽고 있습니다...");
                if (AppData.ShopOrderMaskingInfo == null || AppData.ShopOrderMaskingInfo.Count == 0)
                {
                    // The settings are fetched from the web service only when the cached
                    // dictionary is null or empty.
                    AppData.ShopOrderMaskingInfo = CommonData.AppUtils.JsonDecodeObject2(AppData.AmpWeb.GetOrderMaskingInfo("EMP"));
                }
                int before = CountMasked(m);
                Report(30, 100, "개인정보를 가리고 있습니다...");
                OrderProcess.UpdateOrderMasking(m);
                int after = CountMasked(m);
                // Newly masked is after minus before. For example, 1,200 masked before and 1,350
                // after report 150 new and 1,350 in total.
                ResultMessage = string.Format("개인정보 암호화가 끝났습니다. (새로 가린 주문 {0:N0}건, 전체 {1:N0}건)", after - before, after);
            }
        }
    }
}
