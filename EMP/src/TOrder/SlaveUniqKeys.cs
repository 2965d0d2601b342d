using System;

namespace EMP
{
    /// <summary>
    /// 판매처 상품 하나를 가리키는 키: 마스터 상품코드, 쇼핑몰 코드, 쇼핑몰 ID
    /// </summary>
    public class SlaveUniqKeys
    {
        public string code { get; private set; }
        public string site_code { get; private set; }
        public string site_id { get; private set; }

        public SlaveUniqKeys(string code, string site_code, string site_id)
        {
            this.code = code ?? "";
            this.site_code = site_code ?? "";
            this.site_id = site_id ?? "";
        }

        public override bool Equals(object obj)
        {
            var o = obj as SlaveUniqKeys;
            return o != null && o.code == code && o.site_code == site_code && o.site_id == site_id;
        }

        public override int GetHashCode()
        {
            return (code + "\u0001" + site_code + "\u0001" + site_id).GetHashCode();
        }
    }

    /// <summary>
    /// 지금 프로그램이 도는 PC (송장 출력 PC 별 처리에 씀)
    /// </summary>
    public static class RuntimeEnvironment
    {
        public static string MachineName
        {
            get
            {
                try { return Environment.MachineName; }
                catch { return "INVALID"; }
            }
        }
    }
}
