using System.Collections.Generic;

namespace EMP.Common.Excel
{
    /// <summary>
    /// 판매처 선택창(TabTreeSiteId)이 선택한 판매처를 돌려주는 대상
    /// </summary>
    public interface ISelectMall
    {
        void SetSelectMalls(List<CommonData.DMall> malls);
    }
}
