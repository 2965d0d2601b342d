namespace EMP.TOrder
{
    /// <summary>알림톡 전송 진행률(0~100)</summary>
    public delegate void SetProgressChangeHandler(int percent);

    /// <summary>알림톡 전송이 끝난 뒤</summary>
    public delegate void AfterFinishSendHandler();
}
