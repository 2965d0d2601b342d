using System;

namespace LORROLIN
{
    /// <summary>
    /// 새 창 이동시 넘어오는 URL 상태값
    /// </summary>
    [Flags]
    internal enum UrlContext
    {
    }

    /// <summary>
    /// 브라우저 명령(뒤로/앞으로 등) 사용가능 상태값
    /// </summary>
    [Flags]
    internal enum BrowserCommands
    {
    }
}
