using System;

namespace CommonData
{
    /// <summary>
    /// 작업서버가 판매처 아이디별로 보관하는 로그인 쿠키. 엔진(BaseShop.GetLogined)은 login_time 부터
    /// 세션시간이 지나지 않은 동안만 cookie를 다시 쓴다.
    /// </summary>
    [Serializable]
    public class DMallLogined
    {
        public string cookie { get; set; }
        public DateTime login_time { get; set; }

        public DMallLogined()
        {
            cookie = "";
            login_time = DateTime.MinValue;
        }
    }
}
