// Stand-in for FiddlerCore (namespace Fiddler; not served by any registry): a small HTTP proxy on 127.0.0.1.
// Startup listens on the given port; each plain-HTTP request becomes a Session that BeforeRequest handlers may read,
// change or abort, is then sent on with HttpWebRequest, and BeforeResponse handlers may change the answer before it
// goes back. CONNECT (https) is tunnelled unchanged, as FiddlerCore does without its certificate.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Fiddler
{
    public delegate void SessionStateHandler(Session oSession);

    [Flags]
    public enum FiddlerCoreStartupFlags
    {
        None = 0,
        Default = 1
    }

    public static class FiddlerApplication
    {
        public static event SessionStateHandler BeforeRequest;
        public static event SessionStateHandler BeforeResponse;

        private static TcpListener listener;

        /// <summary>
        /// oFlags is ignored in this stub. It always listens on loopback only, never decrypts HTTPS
        /// and never registers as the system proxy. In FiddlerCore, the startup flags control these
        /// behaviours.
        /// </summary>
        public static void Startup(int iListenPort, FiddlerCoreStartupFlags oFlags)
        {
            if (listener != null) return;
            listener = new TcpListener(IPAddress.Loopback, iListenPort);
            listener.Start();
            TcpListener l = listener;
            Thread t = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient c = l.AcceptTcpClient();
                        new Thread(() => Handle(c)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception)
                {
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        public static bool IsStarted()
        {
            return listener != null;
        }

        public static void Shutdown()
        {
            if (listener == null) return;
            listener.Stop();
            listener = null;
        }

        /// <summary>
        /// Each client connection carries exactly one request here, and every reply says
        /// Connection: close. FiddlerCore instead keeps client connections open for further
        /// requests.
        /// </summary>
        private static void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream ns = client.GetStream();
                    string head = ReadHead(ns);
                    if (head == null) return;
                    string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] first = lines[0].Split(' ');
                    List<KeyValuePair<string, string>> headers = lines.Skip(1).Where(o => o.Contains(":"))
                        .Select(o => new KeyValuePair<string, string>(o.Substring(0, o.IndexOf(':')).Trim(), o.Substring(o.IndexOf(':') + 1).Trim())).ToList();

                    if (first[0] == "CONNECT")
                    {
                        Tunnel(ns, first[1]);
                        return;
                    }

                    Session s = new Session(first[0], first[1], headers, ReadBody(ns, headers));
                    if (BeforeRequest != null) BeforeRequest(s);
                    if (s.isAborted) return;

                    s.Forward();
                    if (BeforeResponse != null) BeforeResponse(s);
                    if (s.isAborted) return;

                    byte[] reply = s.ResponseBytes();
                    ns.Write(reply, 0, reply.Length);
                    ns.Flush();
                }
                catch (Exception)
                {
                }
            }
        }

        private static string ReadHead(Stream s)
        {
            List<byte> buf = new List<byte>();
            int b;
            while ((b = s.ReadByte()) >= 0)
            {
                buf.Add((byte)b);
                int n = buf.Count;
                if (n >= 4 && buf[n - 4] == 13 && buf[n - 3] == 10 && buf[n - 2] == 13 && buf[n - 1] == 10)
                    return Encoding.ASCII.GetString(buf.ToArray(), 0, n - 4);
            }
            return null;
        }

        private static byte[] ReadBody(Stream s, List<KeyValuePair<string, string>> headers)
        {
            string len = headers.Where(o => o.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)).Select(o => o.Value).FirstOrDefault();
            bool chunked = headers.Any(o => o.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase) && o.Value.ToLower().Contains("chunked"));
            MemoryStream ms = new MemoryStream();
            if (chunked)
            {
                while (true)
                {
                    int size = Convert.ToInt32(ReadLine(s).Split(';')[0].Trim(), 16);
                    if (size == 0)
                    {
                        while (ReadLine(s) != "") { }
                        break;
                    }
                    Copy(s, ms, size);
                    ReadLine(s);
                }
                headers.RemoveAll(o => o.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase));
            }
            else if (len != null)
            {
                Copy(s, ms, Convert.ToInt32(len));
            }
            return ms.ToArray();
        }

        private static string ReadLine(Stream s)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != 10)
                if (b != 13) sb.Append((char)b);
            return sb.ToString();
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            byte[] buf = new byte[8192];
            while (count > 0)
            {
                int n = from.Read(buf, 0, Math.Min(buf.Length, count));
                if (n <= 0) throw new EndOfStreamException();
                to.Write(buf, 0, n);
                count -= n;
            }
        }

        private static void Tunnel(NetworkStream client, string hostPort)
        {
            string[] hp = hostPort.Split(':');
            using (TcpClient server = new TcpClient(hp[0], hp.Length > 1 ? Convert.ToInt32(hp[1]) : 443))
            {
                byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                client.Write(ok, 0, ok.Length);
                NetworkStream ss = server.GetStream();
                Thread up = new Thread(() => { try { client.CopyTo(ss); } catch (Exception) { } try { server.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { } });
                up.IsBackground = true;
                up.Start();
                try { ss.CopyTo(client); } catch (Exception) { }
                up.Join(1000);
            }
        }
    }

    public class Session
    {
        private readonly List<KeyValuePair<string, string>> requestHeaders;
        private List<KeyValuePair<string, string>> responseHeaders = new List<KeyValuePair<string, string>>();
        private byte[] responseBody = new byte[0];
        private int responseCode;
        private string responseStatus = "";
        internal bool isAborted;

        public string RequestMethod { get; private set; }
        private string fullUrl;
        public byte[] RequestBody { get; set; }
        /// <summary>
        /// This flag is stored but never read. Every response here is read in full before
        /// BeforeResponse runs, so changes made there always reach the client. In FiddlerCore, a
        /// response that is not buffered is streamed, and changes made in BeforeResponse have no
        /// effect.
        /// </summary>
        public bool bBufferResponse { get; set; }
        public bool bHasResponse { get; private set; }

        internal Session(string method, string url, List<KeyValuePair<string, string>> headers, byte[] body)
        {
            RequestMethod = method;
            fullUrl = url;
            requestHeaders = headers;
            RequestBody = body;
        }

        public void Abort()
        {
            isAborted = true;
        }

        public Encoding GetRequestBodyEncoding()
        {
            return CharsetOf(Header(requestHeaders, "Content-Type"));
        }

        public bool utilDecodeRequest()
        {
            byte[] body = Decode(requestHeaders, RequestBody);
            bool changed = body != RequestBody;
            RequestBody = body;
            return changed;
        }

        public bool utilDecodeResponse()
        {
            byte[] body = Decode(responseHeaders, responseBody);
            bool changed = body != responseBody;
            responseBody = body;
            return changed;
        }

        public int utilFindInRequest(string sSearchFor, bool bCaseSensitive)
        {
            return GetRequestBodyEncoding().GetString(RequestBody).IndexOf(sSearchFor, bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }

        public bool utilReplaceInResponse(string sSearchFor, string sReplaceWith)
        {
            Encoding enc = CharsetOf(Header(responseHeaders, "Content-Type"));
            string text = enc.GetString(responseBody);
            if (!text.Contains(sSearchFor)) return false;
            responseBody = enc.GetBytes(text.Replace(sSearchFor, sReplaceWith));
            return true;
        }

        internal void Forward()
        {
            // The request is rebuilt through HttpWebRequest with no upstream proxy. Host comes
            // from the URL, Expect is dropped, and so is any header that HttpWebRequest rejects,
            // all silently. FiddlerCore forwards the headers it received.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(fullUrl);
            req.Proxy = null;
            req.Method = RequestMethod;
            req.AllowAutoRedirect = false;
            req.KeepAlive = false;
            foreach (var h in requestHeaders)
            {
                switch (h.Key.ToLower())
                {
                    case "host": case "connection": case "proxy-connection": case "keep-alive": case "content-length": case "transfer-encoding": break;
                    case "accept": req.Accept = h.Value; break;
                    case "content-type": req.ContentType = h.Value; break;
                    case "user-agent": req.UserAgent = h.Value; break;
                    case "referer": req.Referer = h.Value; break;
                    case "expect": break;
                    default:
                        try { req.Headers.Add(h.Key, h.Value); } catch (ArgumentException) { }
                        break;
                }
            }
            if (RequestBody.Length > 0 || RequestMethod == "POST" || RequestMethod == "PUT")
            {
                req.ContentLength = RequestBody.Length;
                using (Stream s = req.GetRequestStream()) s.Write(RequestBody, 0, RequestBody.Length);
            }
            HttpWebResponse res;
            try
            {
                res = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException we)
            {
                res = we.Response as HttpWebResponse;
                if (res == null) throw;
            }
            using (res)
            {
                responseCode = (int)res.StatusCode;
                responseStatus = res.StatusDescription;
                foreach (string k in res.Headers.AllKeys)
                    foreach (string v in res.Headers.GetValues(k) ?? new string[0])
                        responseHeaders.Add(new KeyValuePair<string, string>(k, v));
                using (Stream s = res.GetResponseStream())
                using (MemoryStream ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    responseBody = ms.ToArray();
                }
            }
            bHasResponse = true;
        }

        internal byte[] ResponseBytes()
        {
            StringBuilder sb = new StringBuilder(string.Format("HTTP/1.1 {0} {1}\r\n", responseCode, responseStatus));
            foreach (var h in responseHeaders)
            {
                string k = h.Key.ToLower();
                if (k == "content-length" || k == "transfer-encoding" || k == "connection" || k == "keep-alive") continue;
                sb.AppendFormat("{0}: {1}\r\n", h.Key, h.Value);
            }
            sb.AppendFormat("Content-Length: {0}\r\nConnection: close\r\n\r\n", responseBody.Length);
            byte[] head = Encoding.ASCII.GetBytes(sb.ToString());
            return head.Concat(responseBody).ToArray();
        }

        private static string Header(List<KeyValuePair<string, string>> headers, string name)
        {
            return headers.Where(o => o.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Select(o => o.Value).FirstOrDefault();
        }

        private static Encoding CharsetOf(string contentType)
        {
            Match m = Regex.Match(contentType ?? "", "charset=[\"']?([\\w-]+)", RegexOptions.IgnoreCase);
            try
            {
                if (m.Success) return Encoding.GetEncoding(m.Groups[1].Value);
            }
            catch (ArgumentException)
            {
            }
            return Encoding.UTF8;
        }

        // Removes gzip/deflate content encoding; the body is returned unchanged when it has none.
        private static byte[] Decode(List<KeyValuePair<string, string>> headers, byte[] body)
        {
            string ce = (Header(headers, "Content-Encoding") ?? "").ToLower();
            if (ce != "gzip" && ce != "deflate") return body;
            using (MemoryStream src = new MemoryStream(body))
            using (Stream z = ce == "gzip" ? (Stream)new GZipStream(src, CompressionMode.Decompress) : new DeflateStream(src, CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                z.CopyTo(ms);
                headers.RemoveAll(o => o.Key.Equals("Content-Encoding", StringComparison.OrdinalIgnoreCase));
                return ms.ToArray();
            }
        }
    }
}
