namespace CommonLib
{
    /// <summary>WatiN 입력방식: TypeText 는 타이핑, Value 는 값 직접 설정</summary>
    public enum TextInsertType
    {
        TypeText,
        Value
    }

    /// <summary>SELECT 선택방식: Value 는 option 값, Text 는 보이는 글자로 선택</summary>
    public enum SelectFindMode
    {
        Value,
        Text
    }

    /// <summary>폼 값 수집시 같은 이름의 값 처리 (중복값수정: 있던 값을 바꿈)</summary>
    public enum ListingType
    {
        중복값수정
    }

    /// <summary>LoadWait 에서 찾는 위치</summary>
    public enum FindCase
    {
        위치에서찾기,
        HTML내용에서찾기
    }

    /// <summary>주문수집 XML 의 입력형식</summary>
    public enum ScrapOrderType
    {
        COPY_공통,
        COPY_유니버셜
    }

    /// <summary>MiPlatform XML 의 record 사용여부</summary>
    public enum XmlRecord
    {
        Record
    }
}
