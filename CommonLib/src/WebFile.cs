using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace CommonLib
{
    /// <summary>
    /// 웹 파일서버(AMP homeurl/tmpurl) 올리기/지우기와 이미지 내려받기.
    /// 파일서버에는 HTTP PUT 으로 올리고 DELETE 로 지운다 ({서버}{폴더}/{파일}).
    /// </summary>
    public static class WebFile
    {
        /// <summary>주소의 확장자로 본 이미지 형식 (jpg, png, gif, bmp). 모르면 jpg.</summary>
        public static string GetImageMimeString(string url)
        {
            string ext = Path.GetExtension(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url.Split('?')[0]).TrimStart('.').ToLower();
            switch (ext)
            {
                case "png":
                case "gif":
                case "bmp":
                    return ext;
                default:
                    return "jpg";
            }
        }

        /// <summary>url 을 filename 으로 내려받고 그 경로를 돌려줌</summary>
        public static string DownloadImage(string url, string filename)
        {
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(url, filename);
            }
            return filename;
        }

        /// <summary>
        /// LocalFilePath 를 {HomeUrl}{TargetDir}/{SaveName}.{확장자} 로 올리고 올린 파일이름을 돌려줌.
        /// 확장자가 AllowExts 에 없으면 올리지 않고 예외.
        /// </summary>
        public static string SaveFile(string HomeUrl, string TargetDir, string LocalFilePath, string SaveName, List<string> AllowExts)
        {
            string ext = Path.GetExtension(LocalFilePath).TrimStart('.').ToLower();
            if (AllowExts != null && !AllowExts.Contains(ext))
            {
                throw new Exception(string.Format("업로드 할 수 없는 파일 형식입니다. ({0})", ext));
            }
            string filename = string.Format("{0}.{1}", SaveName, ext);
            using (WebClient wc = new WebClient())
            {
                wc.UploadFile(string.Format("{0}{1}/{2}", HomeUrl.TrimEnd('/'), TargetDir, filename), "PUT", LocalFilePath);
            }
            return filename;
        }

        /// <summary>{HomeUrl}/file/{ProgramCode}_up/{DirName}/{FileName} 를 지움</summary>
        public static void DelImage(string ProgramCode, string HomeUrl, string FileName, string DirName)
        {
            WebRequest req = WebRequest.Create(string.Format("{0}/file/{1}_up/{2}/{3}", HomeUrl.TrimEnd('/'), ProgramCode, DirName, FileName));
            req.Method = "DELETE";
            using (req.GetResponse())
            {
            }
        }
    }
}
