namespace LORROLIN
{
    /// <summary>
    /// 로그인 버튼 처리방법 (MallTable 의 login_ax_must)
    /// </summary>
    public enum LoginActionMethod
    {
        JAVASCRIPT실행,
        ID객체클릭,
        버튼객체클릭,
        ALERT알림
    }
}
