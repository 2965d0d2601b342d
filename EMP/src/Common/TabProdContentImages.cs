using System.Collections.Generic;

namespace EMP.Common
{
    /// <summary>
    /// 판매처별 본문 이미지 1~10 칸 (알달릭스 B851 몰별상세). 칸 처리는 상품 이미지 칸과 같다.
    /// </summary>
    public class TabProdContentImages : EMP.VelnoVel.Qoo10.TabProdImages
    {
        public string site_code { get; set; }
        public string site_id { get; set; }

        /// <summary>
        /// ci 에 img{n}(현재 서버파일)과 img{n}_new(새 로컬파일)를 채운다
        /// </summary>
        public void SetImageData(Dictionary<string, string> ci)
        {
            foreach (var kv in SetImageData())
            {
                ci[kv.Key] = kv.Value["img"];
                ci[kv.Key + "_new"] = kv.Value["image_new"];
            }
        }
    }
}
