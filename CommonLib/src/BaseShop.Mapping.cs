using System;
using System.Data;
using System.Web;
using CommonData;

namespace CommonLib
{
    public partial class BaseShop : IDisposable
    {
        /// <summary>갤러리 서버 주소 (EMP 의 Program.Setting.buGallery 와 같은 곳)</summary>
        public static string GalleryURL { get; set; }

        /// <summary>
        /// 등록/수정 전 상품 한 건 매핑: 상세설명(content)에 세트 상단/하단 문구, 갤러리,
        /// 상품정보제공고시 표를 붙여 쇼핑몰에 보낼 상세설명으로 바꾼다.
        /// </summary>
        public void MappingProd(DShopInfo info, DataRow row, DataRow setrow)
        {
            string content = MappingContentHTML(info.site_code, info.id, AMPProgramCode, row, setrow, info.ConfigExData);
            if (authData.Count > 0)
            {
                content = ContentWithAuth(content, authData, row, setrow);
            }
            row["content"] = content;
        }

        /// <summary>
        /// 상세설명에 넣을 갤러리 코드 (갤러리 서버의 preview_gallery 페이지를 높이 Height 로 보여주는 iframe).
        /// DefaultPart 가 있으면(숫자로 시작하는 실제 사이트코드) 그 코드로 연다.
        /// </summary>
        public static string MappingGallerySource(string ProgramCode, string SiteCode, string SiteID, string Height, string Version, string DefaultPart)
        {
            string url = string.Format("{0}/preview_gallery.php?Code={1}&SiteCode={2}&SiteID={3}&Ver={4}",
                GalleryURL, HttpUtility.UrlEncode(ProgramCode), HttpUtility.UrlEncode(string.IsNullOrEmpty(DefaultPart) ? SiteCode : DefaultPart),
                HttpUtility.UrlEncode(SiteID), HttpUtility.UrlEncode(Version));
            return string.Format("<iframe src=\"{0}\" width=\"100%\" height=\"{1}\" frameborder=\"0\" scrolling=\"no\"></iframe>", url, Height);
        }
    }
}
