// Stand-in for IfacesEnumsStructsClasses (not served by any registry): the browser object behind IWebBrowser2.
// Instead of Internet Explorer it fetches pages with HttpWebRequest (one cookie jar, redirects followed, the proxy
// set in WebRequest.DefaultWebProxy) and keeps the page as an HtmlAgilityPack DOM. Forms are submitted from that DOM.
// It runs no scripts: javascript: addresses are ignored. The csExWB and WatiN stand-ins drive pages through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using HtmlAgilityPack;

namespace IfacesEnumsStructsClasses
{
    public class WebBrowserEngine : IWebBrowser2
    {
        // One cookie store for every browser of the process, as IE keeps it.
        public static readonly CookieContainer SessionCookies = new CookieContainer();
        public CookieContainer Cookies = SessionCookies;
        public HtmlDocument Dom { get; private set; }
        public string LocationURL { get; private set; }
        public tagREADYSTATE ReadyState { get; private set; }
        public bool Busy { get; private set; }
        public bool Offline { get; set; }
        public bool Silent { get; set; }
        public Encoding Encoding { get; private set; }
        public int Timeout = 100000;

        public event Action<string> BeforeNavigate;
        public event Action<string> NavigateComplete;
        public event Action<string> DocumentComplete;
        public event Action<string, int> NavigateError;
        // url, headers of the final response, headers of the redirects on the way
        public event Action<string, string, string> Response;
        // A form with target="_blank": returns the browser to load it in, null to cancel.
        public Func<string, IWebBrowser2> NewWindow { get; set; }

        public WebBrowserEngine()
        {
            Encoding = Encoding.UTF8;
            Load("about:blank", "<html><head></head><body></body></html>");
        }

        public object Document
        {
            get { return new HTMLDocumentObject(this); }
        }

        public string Source
        {
            get { return Dom.DocumentNode.OuterHtml; }
        }

        public string Title
        {
            get
            {
                var t = Dom.DocumentNode.SelectSingleNode("//title");
                return t == null ? "" : HtmlEntity.DeEntitize(t.InnerText).Trim();
            }
        }

        public string Cookie
        {
            get
            {
                Uri u;
                return Uri.TryCreate(LocationURL, UriKind.Absolute, out u) && u.Scheme.StartsWith("http") ? Cookies.GetCookieHeader(u) : "";
            }
            // Semicolons become commas, so CookieContainer reads every name=value pair as a cookie
            // of its own: "a=1; b=2" stores both a and b. Assigning document.cookie in a browser
            // sets only a and reads what follows the semicolon as attributes.
            set
            {
                Uri u;
                if (Uri.TryCreate(LocationURL, UriKind.Absolute, out u) && u.Scheme.StartsWith("http"))
                    Cookies.SetCookies(u, value.Replace(";", ","));
            }
        }

        /// <summary>
        /// Flags and TargetFrameName are ignored in this stub, so every call loads into this
        /// browser. In Internet Explorer, Navigate2 uses them to choose a target frame or a new
        /// window and navigation options.
        /// </summary>
        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            byte[] post = PostData as byte[];
            Navigate(Convert.ToString(URL), post != null ? "POST" : "GET", post, Headers as string);
        }

        public void Navigate(string url)
        {
            Navigate(url, "GET", null, null);
        }

        public void Refresh()
        {
            Navigate(LocationURL);
        }

        public void Navigate(string url, string method, byte[] postData, string headers)
        {
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                return;
            if (url == "about:blank")
            {
                Load(url, "<html><head></head><body></body></html>");
                Complete(url);
                return;
            }
            // Like IE's address bar: "host.com/x" is read as http; "/path", "./x", "?q" (a path
            // without scheme counts as a file on Linux) are taken from the current page.
            if (!Regex.IsMatch(url, "^[a-zA-Z][a-zA-Z0-9+.-]*:(//|[^0-9])") && !Regex.IsMatch(url, "^[/.?#]"))
                url = "http://" + url;
            Uri uri, cur;
            if (Regex.IsMatch(url, "^[/.?#]") || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                if (!Uri.TryCreate(LocationURL, UriKind.Absolute, out cur) || !Uri.TryCreate(cur, url, out uri))
                {
                    RaiseError(url, 0);
                    return;
                }
            }
            // With Offline set, every navigation here fails through NavigateError with status 0.
            // Internet Explorer in offline mode serves the page from its cache instead.
            if (Offline)
            {
                RaiseError(uri.ToString(), 0);
                return;
            }

            Busy = true;
            // ReadyState goes from Loading straight to Complete here. It never passes through
            // Loaded or Interactive, as it does in Internet Explorer.
            ReadyState = tagREADYSTATE.Loading;
            if (BeforeNavigate != null) BeforeNavigate(uri.ToString());
            StringBuilder redirects = new StringBuilder();
            try
            {
                for (int hop = 0; hop < 10; hop++)
                {
                    WebRequest req = WebRequest.Create(uri);
                    req.Method = method;
                    req.Timeout = Timeout;
                    HttpWebRequest http = req as HttpWebRequest;
                    if (http != null)
                    {
                        http.AllowAutoRedirect = false;
                        http.CookieContainer = Cookies;
                        http.UserAgent = "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/6.0)";
                        http.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                        if (LocationURL.StartsWith("http")) http.Referer = LocationURL;
                        foreach (string line in (headers ?? "").Split('\r', '\n').Where(o => o.Contains(":")))
                        {
                            string name = line.Substring(0, line.IndexOf(':')).Trim(), value = line.Substring(line.IndexOf(':') + 1).Trim();
                            if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) http.ContentType = value;
                            else if (name.Equals("Referer", StringComparison.OrdinalIgnoreCase)) http.Referer = value;
                            else http.Headers[name] = value;
                        }
                    }
                    if (postData != null && method != "GET")
                    {
                        if (http != null && string.IsNullOrEmpty(http.ContentType)) http.ContentType = "application/x-www-form-urlencoded";
                        req.ContentLength = postData.Length;
                        using (Stream s = req.GetRequestStream()) s.Write(postData, 0, postData.Length);
                    }

                    WebResponse res;
                    try
                    {
                        res = req.GetResponse();
                    }
                    catch (WebException we)
                    {
                        if (we.Response == null) throw;
                        res = we.Response;
                    }
                    using (res)
                    {
                        HttpWebResponse hres = res as HttpWebResponse;
                        int status = hres == null ? 200 : (int)hres.StatusCode;
                        string location = res.Headers["Location"];
                        if (status >= 300 && status < 400 && !string.IsNullOrEmpty(location))
                        {
                            redirects.Append(HeaderText(hres));
                            uri = new Uri(uri, location);
                            if (status != 307 && status != 308)
                            {
                                method = "GET";
                                postData = null;
                                headers = null;
                            }
                            continue;
                        }
                        byte[] body;
                        using (Stream s = res.GetResponseStream())
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            body = ms.ToArray();
                        }
                        Encoding = GetEncoding(res.ContentType, body);
                        Load(uri.ToString(), Encoding.GetString(body));
                        if (Response != null) Response(uri.ToString(), HeaderText(hres), redirects.ToString());
                        if (status >= 400)
                        {
                            RaiseError(uri.ToString(), status);
                            return;
                        }
                        Complete(uri.ToString());
                        return;
                    }
                }
                RaiseError(uri.ToString(), 0);
            }
            catch (Exception)
            {
                RaiseError(uri.ToString(), 0);
            }
        }

        // Submits a form of the page like a browser: its named, enabled fields, url-encoded or multipart.
        public void Submit(HtmlNode form)
        {
            string action = HtmlEntity.DeEntitize(form.GetAttributeValue("action", ""));
            Uri cur, to;
            string url = string.IsNullOrEmpty(action) ? LocationURL
                : (Uri.TryCreate(LocationURL, UriKind.Absolute, out cur) && Uri.TryCreate(cur, action, out to) ? to.ToString() : action);
            string method = form.GetAttributeValue("method", "get").ToUpper();
            bool multipart = form.GetAttributeValue("enctype", "").ToLower().Contains("multipart");
            List<KeyValuePair<string, string>> fields = FormFields(form);

            WebBrowserEngine target = this;
            if (form.GetAttributeValue("target", "").ToLower() == "_blank" && NewWindow != null)
            {
                target = NewWindow(url) as WebBrowserEngine;
                if (target == null) return;
            }

            if (method != "POST")
            {
                string q = string.Join("&", fields.Select(o => HttpUtility.UrlEncode(o.Key, Encoding) + "=" + HttpUtility.UrlEncode(o.Value, Encoding)).ToArray());
                target.Navigate(url.Split('?')[0] + (q == "" ? "" : "?" + q));
            }
            else if (!multipart)
            {
                string q = string.Join("&", fields.Select(o => HttpUtility.UrlEncode(o.Key, Encoding) + "=" + HttpUtility.UrlEncode(o.Value, Encoding)).ToArray());
                target.Navigate(url, "POST", Encoding.ASCII.GetBytes(q), "Content-Type: application/x-www-form-urlencoded");
            }
            else
            {
                string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
                HashSet<string> files = new HashSet<string>(form.Descendants("input").Where(o => o.GetAttributeValue("type", "").ToLower() == "file").Select(o => o.GetAttributeValue("name", "")));
                using (MemoryStream ms = new MemoryStream())
                {
                    foreach (var f in fields)
                    {
                        byte[] head;
                        if (files.Contains(f.Key))
                        {
                            head = Encoding.GetBytes(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, f.Key, Path.GetFileName(f.Value)));
                            ms.Write(head, 0, head.Length);
                            if (File.Exists(f.Value))
                            {
                                byte[] data = File.ReadAllBytes(f.Value);
                                ms.Write(data, 0, data.Length);
                            }
                        }
                        else
                        {
                            head = Encoding.GetBytes(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", boundary, f.Key, f.Value));
                            ms.Write(head, 0, head.Length);
                        }
                        ms.Write(new byte[] { 13, 10 }, 0, 2);
                    }
                    byte[] end = Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");
                    ms.Write(end, 0, end.Length);
                    target.Navigate(url, "POST", ms.ToArray(), "Content-Type: multipart/form-data; boundary=" + boundary);
                }
            }
        }

        public static List<KeyValuePair<string, string>> FormFields(HtmlNode form)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            foreach (HtmlNode n in form.Descendants().Where(o => o.NodeType == HtmlNodeType.Element))
            {
                string name = n.GetAttributeValue("name", "");
                if (name == "" || n.Attributes["disabled"] != null) continue;
                string type = n.GetAttributeValue("type", "text").ToLower();
                switch (n.Name)
                {
                    case "input":
                        if (type == "submit" || type == "button" || type == "image" || type == "reset") continue;
                        if ((type == "checkbox" || type == "radio") && n.Attributes["checked"] == null) continue;
                        list.Add(new KeyValuePair<string, string>(name, GetValue(n) ?? ((type == "checkbox" || type == "radio") ? "on" : "")));
                        break;
                    case "textarea":
                        list.Add(new KeyValuePair<string, string>(name, GetValue(n)));
                        break;
                    case "select":
                        List<HtmlNode> opts = n.Descendants("option").ToList();
                        List<HtmlNode> sel = opts.Where(o => o.Attributes["selected"] != null).ToList();
                        if (sel.Count == 0 && opts.Count > 0 && n.Attributes["multiple"] == null) sel.Add(opts[0]);
                        sel.ForEach(o => list.Add(new KeyValuePair<string, string>(name, OptionValue(o))));
                        break;
                }
            }
            return list;
        }

        // The value a field holds: the value attribute, or the text of a textarea.
        public static string GetValue(HtmlNode n)
        {
            if (n.Name == "textarea") return HtmlEntity.DeEntitize(n.InnerHtml);
            if (n.Name == "select")
            {
                HtmlNode o = n.Descendants("option").FirstOrDefault(x => x.Attributes["selected"] != null) ?? n.Descendants("option").FirstOrDefault();
                return o == null ? "" : OptionValue(o);
            }
            HtmlAttribute a = n.Attributes["value"];
            return a == null ? null : HtmlEntity.DeEntitize(a.Value);
        }

        public static void SetValue(HtmlNode n, string value)
        {
            if (n.Name == "textarea") n.InnerHtml = HtmlDocument.HtmlEncode(value ?? "");
            else n.SetAttributeValue("value", value ?? "");
        }

        public static string OptionText(HtmlNode o)
        {
            string t = o.InnerText;
            if (string.IsNullOrEmpty(t) && o.NextSibling != null && o.NextSibling.NodeType == HtmlNodeType.Text) t = o.NextSibling.InnerText;
            return HtmlEntity.DeEntitize(t ?? "").Trim();
        }

        public static string OptionValue(HtmlNode o)
        {
            HtmlAttribute a = o.Attributes["value"];
            return a == null ? OptionText(o) : HtmlEntity.DeEntitize(a.Value);
        }

        private void Load(string url, string html)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            Dom = doc;
            LocationURL = url;
        }

        private void Complete(string url)
        {
            Busy = false;
            ReadyState = tagREADYSTATE.Complete;
            if (NavigateComplete != null) NavigateComplete(url);
            if (DocumentComplete != null) DocumentComplete(url);
        }

        /// <summary>
        /// A failure with no HTTP answer reaches NavigateError with status 0. This covers an
        /// address that cannot be resolved against the current page, Offline, a network error and
        /// more than 10 redirects. Internet Explorer passes an INET_E error code in that case.
        /// </summary>
        private void RaiseError(string url, int status)
        {
            Busy = false;
            ReadyState = tagREADYSTATE.Complete;
            if (NavigateError != null) NavigateError(url, status);
        }

        private static string HeaderText(HttpWebResponse res)
        {
            if (res == null) return "";
            StringBuilder sb = new StringBuilder(string.Format("HTTP/{0} {1} {2}\r\n", res.ProtocolVersion, (int)res.StatusCode, res.StatusDescription));
            foreach (string k in res.Headers.AllKeys)
                foreach (string v in res.Headers.GetValues(k) ?? new string[0])
                    sb.AppendFormat("{0}: {1}\r\n", k, v);
            return sb.ToString();
        }

        private static Encoding GetEncoding(string contentType, byte[] body)
        {
            Match m = Regex.Match(contentType ?? "", "charset=[\"']?([\\w-]+)", RegexOptions.IgnoreCase);
            if (!m.Success)
                m = Regex.Match(Encoding.ASCII.GetString(body, 0, Math.Min(body.Length, 4096)), "<meta[^>]+charset=[\"']?([\\w-]+)", RegexOptions.IgnoreCase);
            try
            {
                if (m.Success) return Encoding.GetEncoding(m.Groups[1].Value);
            }
            catch (ArgumentException)
            {
            }
            return Encoding.UTF8;
        }
    }

    public class HTMLDocumentObject : IHTMLDocument2
    {
        private readonly WebBrowserEngine engine;

        public HTMLDocumentObject(WebBrowserEngine engine)
        {
            this.engine = engine;
        }

        public string cookie
        {
            get { return engine.Cookie; }
            set { engine.Cookie = value; }
        }
    }
}
