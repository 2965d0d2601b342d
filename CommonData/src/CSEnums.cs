namespace CommonData
{
    /// <summary>
    /// 문의(CS) 상태. 앞의 다섯은 cs 테이블 state 컬럼 enum('신규','답변완료','전송완료','보류','확인완료') 의 값
    /// (이름 그대로 저장/조회), 나머지는 작업/서비스 쪽에서 부르는 이름.
    /// </summary>
    public enum CSState
    {
        신규,
        답변완료,
        전송완료,
        보류,
        확인완료,
        답변,
        None,
        BeforeReg,
        Registered,
        Answered,
        AutoAnswered,
    }

    /// <summary>주문 목록 검색 날짜 기준</summary>
    public enum SearchOrderType
    {
        수집일,
        상태변경일,
        BY_ORDER,
    }
}
