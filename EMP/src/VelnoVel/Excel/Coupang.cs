namespace EMP.VelnoVel.Excel
{
    /// <summary>
    /// 쿠팡판매
    /// </summary>
    public class Coupang
    {
        /// <summary>
        /// 쿠팡카테고리
        /// </summary>
        public string cate_code { get; set; }
        /// <summary>
        /// 카드혜택할인제외
        /// </summary>
        public string misc1 { get; set; }
        /// <summary>
        /// 쇼핑몰상품노출여부
        /// </summary>
        public string misc2 { get; set; }

        /// <summary>
        /// Fields start as empty strings rather than null, so readers can append or compare them
        /// without null checks.
        /// </summary>
        public Coupang()
        {
            cate_code = "";
            misc1 = "";
            misc2 = "";
        }
    }
}
