using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace CommonLib
{
    /// <summary>상품 이미지 받기 (상품 DB 의 이미지 이름 → 웹 주소 → 임시 파일)</summary>
    public static partial class DBFile
    {
        /// <summary>저장된 이미지 이름을 웹 주소로 바꾸는 방법 (프로그램이 정한다; 없으면 이름 그대로)</summary>
        public static Func<string, string> ImageUrl = o => o;

        static string CacheDir
        {
            get
            {
                string dir = Path.Combine(Path.GetTempPath(), "emp_img_cache");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        static string Download(string img, string cacheKey)
        {
            string url = ImageUrl(img);
            if (File.Exists(url)) return url;
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)) return null;
            string file = Path.Combine(CacheDir, string.Format("{0}.{1}", (cacheKey ?? Guid.NewGuid().ToString("N")).Replace('/', '_').Replace('\\', '_'), WebFile.GetImageMimeString(url)));
            if (!File.Exists(file))
            {
                using (var wc = new WebClient())
                    wc.DownloadFile(url, file);
            }
            return file;
        }

        /// <summary>이미지(이름 또는 주소)를 cacheKey 로 받아 둔 파일에서 읽는다. 못 읽으면 null.</summary>
        public static Image GetImage(BeatMysql m, string img, string cacheKey)
        {
            if (string.IsNullOrEmpty(img)) return null;
            string file = Download(img, cacheKey);
            if (file == null) return null;
            using (var fs = File.OpenRead(file))
                return new Bitmap(Image.FromStream(fs));
        }

        /// <summary>
        /// 상품(code)의 이미지 번호 imgNo 를 임시 폴더에 받아 그 파일 경로를 준다 (이미지가 없으면 null).
        /// saveName 이 있으면 그 이름, size 가 0 보다 크면 size x size 썸네일로 저장한다.
        /// </summary>
        public static string GetImageFile(BeatMysql m, string code, int imgNo, string saveName, int size, bool overwrite)
        {
            string img;
            m.CheckAndReconnect(true);
            using (var cmd = new MySql.Data.MySqlClient.MySqlCommand(string.Format("select img{0} from shop_detail where code=@code", imgNo), m.conn))
            {
                cmd.Parameters.AddWithValue("@code", code ?? "");
                img = Convert.ToString(cmd.ExecuteScalar());
            }
            if (string.IsNullOrEmpty(img)) return null;
            string cached = Download(img, string.Format("{0}_{1}", code, imgNo));
            if (cached == null) return null;
            string target = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(saveName) ? string.Format("{0}_{1}{2}", code, imgNo, Path.GetExtension(cached)) : saveName);
            if (File.Exists(target) && !overwrite) return target;
            if (size > 0)
            {
                using (var src = Image.FromFile(cached))
                using (var thumb = GetThumnailShopImg(src, size, null))
                    thumb.Save(target);
            }
            else
                File.Copy(cached, target, true);
            return target;
        }
    }
}
