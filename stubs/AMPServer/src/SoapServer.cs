// Stand-in for the AMP web services host (NuSOAP-style SOAP 1.1 RPC/encoded over HTTP) that EMP's proxies call:
// one HttpListener on 127.0.0.1, the last path segment picks the service object, the body's operation element its
// public method (arguments by parameter name), and the answer is <{op}Response xmlns="{request ns}"><result ...>.
// Paths outside /amp/ go to the web pages and plain HTTP APIs (WebServices).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace AMPServer
{
    /// <summary>응답 값을 담는 요소 이름 (기본 "result"; 인증키 메서드는 "key").</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SoapReturnAttribute : Attribute
    {
        public string Name;
        public SoapReturnAttribute(string name) { Name = name; }
    }

    /// <summary>요청을 처리하지 못할 때 SOAP Fault 로 돌려보낼 오류.</summary>
    public class SoapFaultException : Exception
    {
        public SoapFaultException(string message) : base(message) { }
    }

    public class SoapServer : IDisposable
    {
        static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, object> services = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        Thread loop;

        public int Port { get; private set; }

        /// <summary>/amp/files/ 아래 요청을 받는 파일서버 (없으면 SOAP 만).</summary>
        public FileStore Files { get; set; }

        /// <summary>/amp/ 밖의 요청 (웹페이지, 메일/팩스, 갤러리 ...)을 받는 곳.</summary>
        public WebServices Web { get; set; }

        public SoapServer(int port)
        {
            Port = port;
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        /// <summary>/amp/{name} 으로 들어온 요청을 service 의 메서드로 보낸다.</summary>
        public void Add(string name, object service)
        {
            services[name] = service;
        }

        public void Start()
        {
            listener.Start();
            loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch { break; }
                    ThreadPool.QueueUserWorkItem(o => Handle(ctx));
                }
            });
            loop.IsBackground = true;
            loop.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }

        void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (Files != null && path.StartsWith("/amp/files/"))
            {
                try { Files.Handle(ctx, path.Substring("/amp/files/".Length)); }
                catch (Exception ex) { Console.WriteLine("{0:HH:mm:ss} files {1}", DateTime.Now, ex.Message); try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { } }
                return;
            }
            if (Web != null && !path.StartsWith("/amp/"))
            {
                try { Web.Handle(ctx); }
                catch (Exception ex) { Console.WriteLine("{0:HH:mm:ss} {1} {2}", DateTime.Now, path, ex.Message); try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { } }
                return;
            }
            if (path.StartsWith("/amp/time"))
            {
                // the time server (Settings.TimeServerUrl) answers Korea Standard Time as plain text
                byte[] now = Encoding.UTF8.GetBytes(DateTime.UtcNow.AddHours(9).ToString("yyyy-MM-dd HH:mm:ss"));
                try { ctx.Response.ContentType = "text/plain; charset=utf-8"; ctx.Response.OutputStream.Write(now, 0, now.Length); ctx.Response.Close(); } catch { }
                return;
            }
            string op = "", ns = "";
            int status = 200;
            string body;
            try
            {
                string serviceName = ctx.Request.Url.Segments.Last().Trim('/');
                object service;
                if (!services.TryGetValue(serviceName, out service))
                {
                    throw new SoapFaultException("unknown service " + serviceName);
                }

                XDocument doc;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    doc = XDocument.Parse(reader.ReadToEnd());
                }
                XElement call = doc.Root.Element(Env + "Body").Elements().First();
                op = call.Name.LocalName;
                ns = call.Name.NamespaceName;

                MethodInfo method = service.GetType().GetMethod(op, BindingFlags.Public | BindingFlags.Instance);
                if (method == null)
                {
                    throw new SoapFaultException(string.Format("{0} has no operation {1}", serviceName, op));
                }

                var args = method.GetParameters().Select(p => Convert(Value(doc, call.Elements().FirstOrDefault(e => e.Name.LocalName == p.Name)), p.ParameterType)).ToArray();
                object result;
                try
                {
                    result = method.Invoke(service, args);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
                Console.WriteLine("{0:HH:mm:ss} {1}.{2}", DateTime.Now, serviceName, op);

                var ret = (SoapReturnAttribute)method.GetCustomAttributes(typeof(SoapReturnAttribute), false).FirstOrDefault();
                body = Envelope(string.Format("<ns1:{0}Response xmlns:ns1=\"{1}\">{2}</ns1:{0}Response>", op, SecurityElement.Escape(ns),
                    method.ReturnType == typeof(void) ? "" : Result(ret != null ? ret.Name : "result", result)));
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0:HH:mm:ss} {1} FAULT {2}", DateTime.Now, op, ex.Message);
                status = 500;
                body = Envelope(string.Format("<SOAP-ENV:Fault><faultcode>SOAP-ENV:{0}</faultcode><faultstring>{1}</faultstring></SOAP-ENV:Fault>",
                    ex is SoapFaultException ? "Client" : "Server", SecurityElement.Escape(ex.Message)));
            }

            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch { }
        }

        /// <summary>인자 요소의 글 (xsi:nil 은 null, href="#id" 는 가리키는 multiRef 요소).</summary>
        static string Value(XDocument doc, XElement e)
        {
            if (e == null || (string)e.Attribute(Xsi + "nil") == "true" || (string)e.Attribute(Xsi + "null") == "1")
            {
                return null;
            }
            string href = (string)e.Attribute("href");
            if (href != null && href.StartsWith("#"))
            {
                e = doc.Descendants().FirstOrDefault(o => (string)o.Attribute("id") == href.Substring(1)) ?? e;
            }
            return e.Value;
        }

        static object Convert(string value, Type type)
        {
            if (type == typeof(string)) return value;
            if (type == typeof(bool)) return value == "1" || "true".Equals(value, StringComparison.OrdinalIgnoreCase);
            if (type == typeof(int)) return string.IsNullOrEmpty(value) ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
            throw new SoapFaultException("unsupported parameter type " + type.Name);
        }

        static string Result(string name, object value)
        {
            if (value is bool)
                return string.Format("<{0} xsi:type=\"xsd:boolean\">{1}</{0}>", name, (bool)value ? "true" : "false");
            if (value is int)
                return string.Format("<{0} xsi:type=\"xsd:int\">{1}</{0}>", name, ((int)value).ToString(CultureInfo.InvariantCulture));
            return string.Format("<{0} xsi:type=\"xsd:string\">{1}</{0}>", name, SecurityElement.Escape((string)value ?? ""));
        }

        static string Envelope(string content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding/\">" +
                "<SOAP-ENV:Body SOAP-ENV:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" + content + "</SOAP-ENV:Body></SOAP-ENV:Envelope>";
        }
    }
}
