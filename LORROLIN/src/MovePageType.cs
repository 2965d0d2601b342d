namespace LORROLIN
{
    /// <summary>
    /// SCM 로그인 후 이동할 페이지 (EMP의 AppData.StartSCM 에서 넘겨줌)
    /// </summary>
    public enum MovePageType
    {
        None,
        상품보기페이지,
        상품수정페이지,
        상품검색페이지,
        주문상세페이지,
        문의상세페이지,
        정산검색페이지,
        이동없음,
        상품페이지이동,
        SHOW_BROWSER_WINDOW,
        Payback,
        Order,
        Work
    }
}
