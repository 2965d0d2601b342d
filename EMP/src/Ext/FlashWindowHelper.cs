namespace EMP.Ext
{
    /// <summary>작업 표시줄 창 깜빡임 도우미 (AppData.FlashWinHelper 로 하나를 둔다).</summary>
    public class FlashWindowHelper
    {
    }
}
