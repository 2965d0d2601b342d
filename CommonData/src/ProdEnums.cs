using System;

namespace CommonData
{
    /// <summary>
    /// 판매처별 상품 상태. 앞 11개는 shop_detail_mall.slave_state 컬럼(enum)과 같은 순서이므로
    /// slave_state 번호 = (int)상태 + 1 이다 (상품목록 검색).
    /// </summary>
    [Serializable]
    public enum ProdState
    {
        판매대기,
        판매중,
        수정대기,
        취소대기,
        판매취소,
        판매종료,
        판매제외,
        종료대기,
        일시품절,
        재고품절대기,
        승인대기,
        변경없음,

        // 작업/화면에서 쓰는 상태 이름
        대기,
        미등록,
        수동등록,
        수집완료,
        전송,
        전송중,
        이미지오류,
        품절,
        판매완료,
        타사마켓1,
        all,

        // 쇼핑몰 API 상태
        None,
        NONE,
        NONE_STATE,
        Unknown,
        Normal,
        idle,
        on,
        ready,
        Ready,
        READY,
        Waiting,
        DRAFT,
        BeforeRegist,
        AfterRegist,
        AfterRegistSoldOut,
        AfterRegistTempOut,
        Registed,
        REGISTERED,
        RegisterDone,
        UploadPending,
        ReviewRequest,
        Approve,
        Live,
        Selling,
        SELLING,
        販売中,
        修正待ち,
        Edit,
        Editing,
        EDIT_POSS,
        EDIT_IMPOSS,
        EDIT_ended,
        SYNC_end,
        SKU,
        Lock,
        Invalid,
        SoldOut,
        SoldOutReady,
        SOLDOUT,
        SALEOUT,
        PROCESSED,
        PROHIBIT,
        PROHIBIT2,
        UNPUBLISH,
        CLOSED
    }

    /// <summary>
    /// 판매처(온라인 몰)에 올라간 상품의 상태: shop_detail_mall.slave_state 컬럼(enum)의 값.
    /// </summary>
    [Serializable]
    public enum ProdStateOnLine
    {
        판매대기,
        판매중,
        수정대기,
        취소대기,
        판매취소,
        판매종료,
        판매제외,
        종료대기,
        일시품절,
        재고품절대기,
        승인대기
    }

    /// <summary>
    /// 상품 작업(등록/수정/동기화 ...) 한 건의 결과 상태.
    /// </summary>
    [Serializable]
    public enum DProdWorkingCompleteState
    {
        대기,
        진행중,
        성공,
        실패,
        취소,

        // 엔진이 적는 이름(Running/Success/Fail)과 완료처리가 읽는 이름(Ready/CancleReady, 진행중/성공/실패)은 같은 값
        Ready = 성공,
        CancleReady = 실패,
        Running = 진행중,
        Success = 성공,
        Fail = 실패,
        PartailFail = 10,
        Complete,
        COMPLETE,
        NOT_COMPLETE,
        PRODUCT_DELETE
    }
}
