using System;

namespace CommonData
{
    /// <summary>
    /// 판매처 계정의 값 (AMP 의 사용자 판매처 목록 한 줄): 판매처 코드/이름, 계정(ID, ID2, 비밀번호, 추가값 Etc1~6),
    /// 자동 작업 설정(Auto*, "1" 이면 켜짐), 상태 변경 설정(State*, CopyState*).
    /// </summary>
    public partial class DMall
    {
        public int PK { get; set; }
        public string Code { get; set; } = "";
        /// <summary>
        /// Copied to dll_code by ToDShopInfo, separately from Code, which goes to site_code.
        /// </summary>
        public string DLLCode { get; set; } = "";
        public string Name { get; set; } = "";
        public string Cate { get; set; } = "";
        public string NickName { get; set; } = "";
        public string ID { get; set; } = "";
        public string ID2 { get; set; } = "";
        public string Password { get; set; } = "";
        /// <summary>
        /// Etc1 maps to the target's etc field with no digit, while Etc2 to Etc6 map to etc2 to
        /// etc6 with the same number.
        /// </summary>
        public string Etc1 { get; set; } = "";
        public string Etc2 { get; set; } = "";
        public string Etc3 { get; set; } = "";
        public string Etc4 { get; set; } = "";
        public string Etc5 { get; set; } = "";
        public string Etc6 { get; set; } = "";
        /// <summary>
        /// Passed on as text unchanged; nothing here checks that it holds a Y/N value.
        /// </summary>
        public string GlobalYN { get; set; } = "";
        public string SingleYN { get; set; } = "";
        public string service_mode { get; set; } = "";
        public string Currency { get; set; } = "";
        /// <summary>판매처 목록의 정렬 순서</summary>
        public int SiteIdRid { get; set; }
        /// <summary>"1" 이면 무료 판매처 (주문 수집 목록에서 뺀다)</summary>
        public string FreeSite { get; set; } = "0";
        /// <summary>
        /// Both flags are copied as they stand by ToDShopInfo.
        /// </summary>
        public bool isErp { get; set; }
        public bool isLeaders { get; set; }
        /// <summary>작업마다 쓰는 덧붙임 값 (예: 정산 수집의 입금일)</summary>
        public object dummy1 { get; set; }

        /// <summary>
        /// Kept as text, not bool, and not copied into DShopInfo.
        /// </summary>
        public string AutoOrder { get; set; } = "0";
        public string AutoOrderHalf { get; set; } = "0";
        public string AutoProd { get; set; } = "0";
        public string AutoGetProd { get; set; } = "0";
        public string AutoCs { get; set; } = "0";
        public string AutoGallery { get; set; } = "0";
        public string AutoCate { get; set; } = "0";
        public string AutoPay { get; set; } = "0";
        public string AutoPayHalf { get; set; } = "0";
        public string AutoPayRemit { get; set; } = "0";

        /// <summary>
        /// Each State* and CopyState* value is copied under the same name, so adding one here means
        /// adding it to ToDShopInfo too.
        /// </summary>
        public string StateRegist { get; set; } = "";
        public string StateEdit { get; set; } = "";
        public string StateRegistre { get; set; } = "";
        public string StateExtent { get; set; } = "";
        public string StateRestore { get; set; } = "";
        public string CopyStateRefund { get; set; } = "";
        public string CopyStateCancel { get; set; } = "";
        public string CopyStateExchange { get; set; } = "";

        /// <summary>작업 서버에 넘길 판매처 정보 (계정과 상태 설정을 옮긴다; 작업/사용자 값은 부르는 쪽이 채운다)</summary>
        public DShopInfo ToDShopInfo()
        {
            // A new object on each call, so changes to the result do not reach this account.
            DShopInfo info = new DShopInfo();
            info.site_code = Code;
            info.dll_code = DLLCode;
            info.site_name = Name;
            info.id = ID;
            info.id2 = ID2;
            info.pw = Password;
            info.etc = Etc1;
            info.etc2 = Etc2;
            info.etc3 = Etc3;
            info.etc4 = Etc4;
            info.etc5 = Etc5;
            info.etc6 = Etc6;
            info.global_yn = GlobalYN;
            info.single_yn = SingleYN;
            info.service_mode = service_mode;
            info.isErp = isErp;
            info.isLeaders = isLeaders;
            info.StateRegist = StateRegist;
            info.StateEdit = StateEdit;
            info.StateRegistre = StateRegistre;
            info.StateExtent = StateExtent;
            info.StateRestore = StateRestore;
            info.CopyStateRefund = CopyStateRefund;
            info.CopyStateCancel = CopyStateCancel;
            info.CopyStateExchange = CopyStateExchange;
            return info;
        }
    }
}
