namespace EMP.Common
{
    /// <summary>
    /// 상품 필드명 → 화면 이름 (변경 내역 문구용)
    /// </summary>
    public static class ProdNameExt
    {
        public static string GetProdMultiName(this string field_name)
        {
            return EMP.Ext.TableDefine.GetProdMultiName(field_name);
        }
    }
}
