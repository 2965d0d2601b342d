using System.Data;
using EMP.Common;

namespace EMP.Common.Detail
{
    /// <summary>
    /// 조합형 옵션 편집기가 옵션 템플릿을 받는다 (템플릿 옵션 표를 불러온다)
    /// </summary>
    public partial class TabProdOpt1 : IOptTempleteData
    {
        public TabOPTMode GetOptMode()
        {
            return optMode;
        }

        public void LoadData(string code, string type, string opt_data, string opt_type_select, DataSet tplDataSet)
        {
            this.CurrentType = type;
            LoadData(code, tplDataSet);
        }
    }

    /// <summary>
    /// 독립형 옵션 편집기가 옵션 템플릿을 받는다
    /// </summary>
    public partial class TabProdOpt4 : IOptTempleteData
    {
        public TabOPTMode GetOptMode()
        {
            return optMode;
        }

        public void LoadData(string code, string type, string opt_data, string opt_type_select, DataSet tplDataSet)
        {
            this.CurrentType = type;
            LoadData(code, tplDataSet);
        }
    }
}
