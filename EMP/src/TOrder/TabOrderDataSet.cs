using System.ComponentModel;
using System.Data;

namespace EMP.TOrder
{
    /// <summary>
    /// 주문 CS/전화CS/알달릭스 목록 폼의 디자이너가 두는 데이터셋.
    /// 목록 자료는 각 그리드가 직접 채우므로 여기에는 스키마가 없다.
    /// </summary>
    [DesignerCategory("code")]
    public class TabOrderDataSet : DataSet
    {
        public TabOrderDataSet()
        {
            this.DataSetName = "TabOrderDataSet";
        }
    }
}
