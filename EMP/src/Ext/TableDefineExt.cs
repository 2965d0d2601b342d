namespace EMP
{
    /// <summary>열 이름 → 화면 이름 (TableDefine) 을 글에 바로 붙여 쓰는 형태</summary>
    static class TableDefineExt
    {
        public static string GetProdName(this string field_name)
        {
            return Ext.TableDefine.GetProdName(field_name);
        }

        public static string GetStatsProductAndStoreName(this string field_name)
        {
            return Ext.TableDefine.GetStatsProductAndStoreName(field_name);
        }
    }
}
