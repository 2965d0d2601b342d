using System;

namespace CommonData
{
    /// <summary>
    /// 주문 상태. 앞 15개는 order_master.state 컬럼(enum)과 같은 순서이며,
    /// 숫자값 2 미만(신규주문, 송장출력)은 송장 입력 전 상태로 쓰인다 (주문상세의 송장 입력 처리).
    /// </summary>
    [Serializable]
    public enum OrderState
    {
        신규주문,
        송장출력,
        송장입력,
        출고,
        배송중,
        수취확인,
        정산완료,
        주문확인,
        보류,
        취소,
        취소마감,
        반품요청,
        교환요청,
        반품마감,
        교환마감,
        변경없음,

        // 쇼핑몰/화면에서 쓰는 상태 이름
        신규,
        입금대기,
        결제완료,
        배송준비중,
        배송전,
        배송완료,
        발송요청,
        출고요청,
        취소요청,
        취소요청전송,
        반품,
        교환회수전송,
        작업요청,
        주문중복,
        미분류,
        하자,
        준비,
        입력,
        출력,
        전체,
        전체보기,

        // 쇼핑몰 API 상태
        None,
        NONE,
        Default,
        BeforeReg,
        Order,
        NewOrder,
        New01,
        IsOrdered,
        PreShipping02,
        Scanned03,
        WayBillWait,
        PackingReady,
        PackingComplete,
        SendDone,
        Delivery,
        Completed,
        Cancel,
        Cancel_Failure,
        Cancel_Finished,
        Cancel_Finished_Failure,
        Ready_Return,
        Returned,
        Exchanged
    }

    /// <summary>
    /// 결제수단. order_master.pay_method 컬럼(enum)과 같은 순서.
    /// </summary>
    [Serializable]
    public enum OrderPayMethod
    {
        현금,
        카드,
        이머니,
        알수없음
    }

    /// <summary>
    /// 배송비 지불 조건 (0:무료, 1:착불, 그외:배송금액추가).
    /// </summary>
    [Serializable]
    public enum OrderDelivMethod
    {
        무료배송,
        착불,
        선결제,
        조건부배송,
        퀵배송,
        방문수령,
        일반우편,
        설치배송,
        기타,
        미설정,
        택배,
        택배선결제,
        택배착불,
        Free,
        Unknown,
        NONE_OR_NOTMATCH
    }

    /// <summary>
    /// 주문취소여부(플래그). order_master.cancel_flag 컬럼(enum)과 같은 순서.
    /// </summary>
    [Serializable]
    public enum OrderCancelFlag
    {
        없음,
        취소,
        교환,
        반품
    }

    /// <summary>
    /// 주문번호(ocode)로 주문을 찾는 방법. 기본값(Nomal, 곧 Equal검색)은 ocode='값' 검색.
    /// </summary>
    [Serializable]
    public enum OcodeSearchFlag
    {
        Nomal,
        Equal검색 = Nomal,
        LITERAL,
        LEFT_LIKE
    }
}
