namespace CommonLib
{
    /// <summary>목록 SQL 을 만들 때의 조회 방식 (페이지 단위 / 전체 / 건수 / 내보내기)</summary>
    public enum SQLSelectType
    {
        페이징,
        None페이징,
        카운팅,
        카운팅_셀렉트,
        카운팅_상품상태별건수,
        EXPORT,
    }
}
