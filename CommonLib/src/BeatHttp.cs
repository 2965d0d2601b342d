/*
 * BeatHttp sends every HTTP request through one private Request loop, which applies the shared
 * headers, merges cookies and follows redirects itself. The public SendUrl overloads flatten their
 * parameters into an ordered key/value list and pass it to Send. Send turns that list into a query
 * string, a JSON body or a form body, adds an entry to requestInfos, and reads the response as
 * text. Timeout, Referer, BeatHeader, the default encoding and the cookie container belong to the
 * instance and carry over between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using CommonData;
using Newtonsoft.Json;

namespace CommonLib
{
    /// <summary>
    /// 엔진/프로그램 공용 HTTP 클라이언트. 쿠키(setCookie 로 준 값 + 응답 Set-Cookie)를 유지하고,
    /// 리다이렉트를 따라가며, 보낸 요청 기록(requestInfos)을 남긴다.
    /// </summary>
    public class BeatHttp : IDisposable
    {
        /// <summary>
        /// Request sends method.ToString() as the HTTP verb, so each member's name must be a valid
        /// verb.
        /// </summary>
        public enum Method
        {
            GET,
            POST,
            PUT,
            PATCH
        }

        /// <summary>
        /// Milliseconds; Request uses it for both Timeout and ReadWriteTimeout. The default of
        /// 100000 is 100 seconds.
        /// </summary>
        public int Timeout { get; set; }
        public string Referer { get; set; }
        /// <summary>요청마다 붙는 헤더 (setCookie 값은 Cookie 로 들어감)</summary>
        public WebHeaderCollection BeatHeader { get; private set; }
        /// <summary>보낸 요청 기록 (url, method, params, status, date)</summary>
        public List<Dictionary<string, string>> requestInfos = new List<Dictionary<string, string>>();

        /// <summary>
        /// Used by the overloads that take no Encoding, and as the fallback when a response names
        /// no charset.
        /// </summary>
        private Encoding encoding = Encoding.UTF8;
        /// <summary>
        /// Filled from Set-Cookie headers on every hop; Dispose does not reset it, so cookies
        /// persist across calls.
        /// </summary>
        private CookieContainer cookies = new CookieContainer();

        public BeatHttp()
        {
            Timeout = 100000;
            BeatHeader = new WebHeaderCollection();
        }

        public void setEncoding(string enc)
        {
            // Null or empty restores UTF-8; an unknown name makes Encoding.GetEncoding throw.
            encoding = string.IsNullOrEmpty(enc) ? Encoding.UTF8 : Encoding.GetEncoding(enc);
        }

        public void setCookie(string cookie)
        {
            // This value is sent on every request, placed before any cookies from the container.
            if (string.IsNullOrEmpty(cookie)) BeatHeader.Remove("Cookie");
            else BeatHeader["Cookie"] = cookie;
        }

        /// <summary>host(또는 주소)로 보낼 쿠키 문자열</summary>
        public string GetCookieString(string host)
        {
            return cookies.GetCookieHeader(new Uri(host.Contains("://") ? host : "http://" + host));
        }

        public string SendUrl(string url, Method method)
        {
            // The cast selects the NameValueCollection overload.
            return SendUrl(url, method, (NameValueCollection)null, "", encoding);
        }

        public string SendUrl(string url, Method method, NameValueCollection param)
        {
            return SendUrl(url, method, param, "", encoding);
        }

        public string SendUrl(string url, Method method, NameValueCollection param, string type)
        {
            return SendUrl(url, method, param, type, encoding);
        }

        public string SendUrl(string url, Method method, NameValueCollection param, string type, Encoding enc)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            // Each value of a repeated key becomes its own pair, in order; a key whose values are
            // null adds nothing.
            if (param != null)
                foreach (string k in param.AllKeys)
                    foreach (string v in param.GetValues(k) ?? new string[0])
                        list.Add(new KeyValuePair<string, string>(k, v));
            return Send(url, method, list, type, null, enc);
        }

        /// <summary>type 이 "json" 이면 값들을 JSON 본문으로, 그 밖에는 폼(urlencoded)으로 보낸다.</summary>
        public string SendUrl(string url, Method method, parameterSet ps, string type = "", Dictionary<string, string> header = null)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            if (ps != null)
                foreach (var p in ps)
                    foreach (string v in p.Value)
                        list.Add(new KeyValuePair<string, string>(p.Key, v));
            return Send(url, method, list, type, header, encoding);
        }

        /// <summary>응답 객체를 그대로 돌려줌 (ContentLength 확인 등). 로컬 파일 경로도 받는다.</summary>
        public WebResponse _SendUrl(string url, Method method)
        {
            // Without "://" the text is treated as a file path relative to the current directory.
            // It is read through a file WebRequest, with no headers or cookies and no requestInfos
            // entry.
            if (!url.Contains("://"))
                return WebRequest.Create(new Uri(Path.GetFullPath(url))).GetResponse();
            // The caller owns the returned response and must close it.
            return Request(url, method, null, null, null);
        }

        /// <summary>url 의 내용을 fileName 으로 저장하고 fileName 을 돌려줌. 주소가 아니면 그 글 자체를 저장 (주문/정산 붙여넣기의 CSV)</summary>
        public string FileDownload(string url, string fileName)
        {
            // The text itself becomes the file content; File.WriteAllText overwrites any existing
            // file.
            if (!url.Contains("://"))
            {
                File.WriteAllText(fileName, url);
                return fileName;
            }
            // This goes through Request, so cookies and redirects apply, but no requestInfos entry
            // is added.
            using (WebResponse res = Request(url, Method.GET, null, null, null))
            using (Stream s = res.GetResponseStream())
            using (FileStream fs = File.Create(fileName))
            {
                s.CopyTo(fs);
            }
            return fileName;
        }

        private string Send(string url, Method method, List<KeyValuePair<string, string>> list, string type, Dictionary<string, string> header, Encoding enc)
        {
            byte[] body = null;
            string contentType = null;
            // For GET the pairs are appended to the URL and no body is sent. For example, "a?x=1"
            // with (k,"v w") becomes "a?x=1&k=v+w".
            if (method == Method.GET)
            {
                string q = string.Join("&", list.Select(o => HttpUtility.UrlEncode(o.Key, enc) + "=" + HttpUtility.UrlEncode(o.Value, enc)).ToArray());
                if (q != "") url += (url.Contains("?") ? "&" : "?") + q;
            }
            else if ((type ?? "").ToLower() == "json")
            {
                // Repeated keys collapse to their last value, and every value is a string. For
                // example, k=1 and k=2 give {"k":"2"}.
                body = enc.GetBytes(JsonConvert.SerializeObject(list.GroupBy(o => o.Key).ToDictionary(o => o.Key, o => o.Last().Value)));
                contentType = "application/json; charset=" + enc.WebName;
            }
            else
            {
                // URL-encoding leaves only ASCII characters, so ASCII bytes are exact; non-ASCII
                // text is percent-encoded from its bytes in enc.
                body = Encoding.ASCII.GetBytes(string.Join("&", list.Select(o => HttpUtility.UrlEncode(o.Key, enc) + "=" + HttpUtility.UrlEncode(o.Value, enc)).ToArray()));
                contentType = "application/x-www-form-urlencoded; charset=" + enc.WebName;
            }

            // The entry is added before sending, so failed requests are logged too.
            Dictionary<string, string> info = new Dictionary<string, string>();
            info["date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            info["method"] = method.ToString();
            info["url"] = url;
            // Logged without URL-encoding.
            info["params"] = string.Join("&", list.Select(o => o.Key + "=" + o.Value).ToArray());
            requestInfos.Add(info);

            try
            {
                using (HttpWebResponse res = (HttpWebResponse)Request(url, method, body, contentType, header))
                using (StreamReader sr = new StreamReader(res.GetResponseStream(), GetEncoding(res.ContentType, enc)))
                {
                    // Statuses of 400 and above raise WebException and never reach this line. A
                    // 3xx reaches it only after the redirect limit is used up.
                    info["status"] = ((int)res.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // The message is stored and the exception is rethrown unchanged; other exception
                // types leave "status" unset.
                info["status"] = ex.Message;
                throw;
            }
        }

        private WebResponse Request(string url, Method method, byte[] body, string contentType, Dictionary<string, string> header)
        {
            Uri uri = new Uri(url);
            string m = method.ToString();
            // At most 10 redirects are followed; a further 3xx is returned as it is.
            for (int hop = 0; ; hop++)
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
                req.Method = m;
                req.Timeout = Timeout;
                req.ReadWriteTimeout = Timeout;
                // Redirects are handled by hand so that Set-Cookie from every hop is stored and
                // sent on the next hop.
                req.AllowAutoRedirect = false;
                req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                req.UserAgent = "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/6.0)";
                if (!string.IsNullOrEmpty(Referer)) req.Referer = Referer;
                // Cookie is skipped here because it is merged with the container's cookies below.
                foreach (string k in BeatHeader.AllKeys.Where(o => !o.Equals("Cookie", StringComparison.OrdinalIgnoreCase)))
                    req.Headers[k] = BeatHeader[k];
                if (header != null)
                    foreach (var h in header)
                    {
                        // These headers cannot be set through the Headers indexer, so they go to
                        // properties instead. The Content-Type override replaces the computed
                        // value for this hop and all later hops.
                        if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
                        else if (h.Key.Equals("User-Agent", StringComparison.OrdinalIgnoreCase)) req.UserAgent = h.Value;
                        else if (h.Key.Equals("Referer", StringComparison.OrdinalIgnoreCase)) req.Referer = h.Value;
                        else if (h.Key.Equals("Accept", StringComparison.OrdinalIgnoreCase)) req.Accept = h.Value;
                        else req.Headers[h.Key] = h.Value;
                    }
                // Rebuilt on each hop. For example, setCookie "a=1" with "b=2" stored for this URI
                // sends "a=1; b=2".
                string cookie = string.Join("; ", new[] { BeatHeader["Cookie"], cookies.GetCookieHeader(uri) }.Where(o => !string.IsNullOrEmpty(o)).ToArray());
                if (cookie != "") req.Headers["Cookie"] = cookie;
                // After a redirect that switches to GET, body is null and nothing is written.
                if (body != null)
                {
                    req.ContentType = contentType;
                    req.ContentLength = body.Length;
                    using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                }

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                if (!string.IsNullOrEmpty(res.Headers["Set-Cookie"]))
                {
                    try
                    {
                        // Cookies are stored against this hop's URI; a malformed header is
                        // ignored.
                        cookies.SetCookies(uri, res.Headers["Set-Cookie"]);
                    }
                    catch (CookieException)
                    {
                    }
                }
                int status = (int)res.StatusCode;
                if (status >= 300 && status < 400 && !string.IsNullOrEmpty(res.Headers["Location"]) && hop < 10)
                {
                    // A relative Location is resolved against the current URI.
                    uri = new Uri(uri, res.Headers["Location"]);
                    res.Close();
                    // 307 and 308 keep the method and body. Any other 3xx continues as a bodiless
                    // GET, so a POST answered by 302 becomes a GET.
                    if (status != 307 && status != 308)
                    {
                        m = "GET";
                        body = null;
                    }
                    continue;
                }
                // The caller disposes this response.
                return res;
            }
        }

        private static Encoding GetEncoding(string contentType, Encoding def)
        {
            try
            {
                // "text/html; charset=\"EUC-KR\"" gives "EUC-KR" once the quotes are trimmed.
                string cs = (contentType ?? "").Split(';').Select(o => o.Trim()).Where(o => o.StartsWith("charset=", StringComparison.OrdinalIgnoreCase)).Select(o => o.Substring(8).Trim('"')).FirstOrDefault();
                if (!string.IsNullOrEmpty(cs)) return Encoding.GetEncoding(cs);
            }
            catch (ArgumentException)
            {
            }
            // An unknown charset name raises ArgumentException in GetEncoding and ends here.
            return def;
        }

        public void Dispose()
        {
            // Only the request log is cleared; cookies and headers remain.
            requestInfos = new List<Dictionary<string, string>>();
        }
    }
}
