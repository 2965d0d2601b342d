namespace EMP
{
    /// <summary>
    /// 작업이력(로그DB work.type)의 작업 종류. 로컬 API GetWorkList 의 WorkType 조건 값.
    /// </summary>
    public enum WorkType
    {
        상품,
        주문,
        문의,
        API,
        스케쥴러,
        퀵작업,
        기타,
    }
}
