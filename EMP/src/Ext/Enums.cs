// 여러 화면이 함께 쓰는 열거형 (멤버는 코드가 부르는 이름 그대로)
namespace EMP
{
    /// <summary>옵션 편집 화면의 대상 (기본 옵션 / 사이트별 옵션 ...)</summary>
    public enum TabOPTMode
    {
        기본,
        일반,
        Qoo10,
        Naver,
        optSlave,
    }

    /// <summary>옵션 그리드의 쓰임새</summary>
    public enum TabOPTGridMode
    {
        일반용,
        템플릿용,
        템플릿복사용,
    }

    /// <summary>주문 출력/내려받기 방식</summary>
    public enum OutputType
    {
        송장인쇄,
        인쇄,
        피킹리스트,
        EXCEL다운로드,
        /// <summary>EXCEL다운로드 와 같은 값 (양식 코드가 부르는 다른 이름)</summary>
        EXCEL = EXCEL다운로드,
        EXCEL다운로드후포장리스트인쇄,
    }

    /// <summary>통계 묶음 기준</summary>
    public enum StatsType
    {
        판매처별,
        상품별,
        상품판매처별,
    }

    /// <summary>통계 날짜 단위</summary>
    public enum StatsDate
    {
        일별,
        월별,
    }

    /// <summary>통계 금액 단위</summary>
    public enum StatsUnit
    {
        원단위,
        천단위,
    }

    /// <summary>연락처 목록의 쓰임 (메일 주소 / 전화번호)</summary>
    public enum ContactsMode
    {
        EMAIL,
        TEL,
    }

    /// <summary>ESM 1.0 사이트코드 (AppData.GetESM2_0SiteCode 로 2.0 코드와 짝지음)</summary>
    public enum ESM1_0ShopCode
    {
        A001,
        A006,
        A112,
    }

    /// <summary>ESM 2.0 사이트코드</summary>
    public enum ESM2_0ShopCode
    {
        A522,
        A523,
        A113,
    }

    /// <summary>주문 탭의 일괄 작업 종류</summary>
    public enum OrderWorkType
    {
        주문가져오기,
        주문보내기,
        주문출고지보내기,
        ERP보내기,
        전체보내기,
    }

    /// <summary>AppData.ConfirmDownload 의 선택</summary>
    public enum DownloadConfirmResultType
    {
        취소,
        저장,
        다른이름으로저장,
        열기,
        보기,
    }
}

namespace EMP.Common
{
    /// <summary>사이트/아이디 트리의 쓰임새</summary>
    public enum TreeViewType
    {
        Order,
        Prod,
        Work,
        Cs,
        Beldaro,
        PayBack,
        Content,
        TMContent,
        ContentSlave,
        ContentSlave2,
        OptSlave,
        HSShopProd,
        MultiSelectProd,
        MultiSelectOrder,
        MultiSelectCS,
        MultiSelectBeldaro,
        MultiSelectALL,
    }
}

namespace EMP.TOrder
{
    /// <summary>알림톡 상품명 출력 방식 (전체 / 대표상품 / 대표상품 외 나머지 건수)</summary>
    public enum TalkPrintType
    {
        ENTIRE,
        REPRESENT,
        REMAIN,
    }
}

namespace EMP
{
    /// <summary>갤러리를 쓰는 판매처 (IconDefine "Gallery" 아이콘의 이름)</summary>
    public enum ProdGallery
    {
        A001,
        A006,
        A027,
        A112,
        A077,
    }
}
