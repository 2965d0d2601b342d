using System;

namespace CommonData
{
    /// <summary>
    /// 사용자가 등록한 판매처(쇼핑몰) 계정 하나.
    /// </summary>
    [Serializable]
    public partial class DMall
    {
    }
}
