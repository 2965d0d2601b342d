// Stand-in for the maker's EMPLicense.dll (not in the tree): EMPLicense.GetLicense(), the product configuration read from EMPLicense.xml.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;

namespace EMPLicense
{
    /// <summary>
    /// The product configuration every program keeps (EMP as Program.a, EMPDBConfig as Program.emp):
    /// product names, the web addresses (bu*), the service URLs (uu*), the default order DB, work server and
    /// RabbitMQ settings. GetLicense() reads them from EMPLicense.xml, shipped next to the programs.
    /// </summary>
    public class EMPLicense
    {
        /// <summary>Name of the settings file beside the program.</summary>
        public const string FileName = "EMPLicense.xml";

        // ServicePointManager values as the process had them before the programs tune them
        // (AppData sets its own); Update puts them back before downloading.
        // A runtime that lacks one of them (Mono: EnableDnsRoundRobin) keeps the .NET default.
        public static bool Expect100Continue_bak = Current(() => ServicePointManager.Expect100Continue, true);
        public static bool EnableDnsRoundRobin_bak = Current(() => ServicePointManager.EnableDnsRoundRobin, false);
        public static int DefaultConnectionLimit_bak = Current(() => ServicePointManager.DefaultConnectionLimit, 2);
        public static int DnsRefreshTimeout_bak = Current(() => ServicePointManager.DnsRefreshTimeout, 2 * 60 * 1000);
        public static bool UseNagleAlgorithm_bak = Current(() => ServicePointManager.UseNagleAlgorithm, true);

        private static T Current<T>(Func<T> get, T def)
        {
            try { return get(); }
            catch (NotImplementedException) { return def; }
        }

        // 제품명
        public string ss;
        public string sp;

        // 웹 주소
        public string buHome;
        public string buHelpWeb;
        public string buWeb;
        public string buWebSite;
        public string buSample;
        public string buPRINT;
        public string buAPIDH;
        public string buENT;
        public string buENTDev;
        public string buGallery;
        public string buFAX;
        public string buMail;
        public string EMPurl;
        public string WWWurl;

        // 서비스 주소
        public string uuCommon;
        public string uuUpdate;

        // 기본 주문 DB
        public string DefOrderDBHost;
        public int DefOrderDBPort;
        public string DefOrderDBName;
        public string DefOrderDBId;
        public string DefOrderDBPw;

        // 작업서버
        public string DefWSHost;
        public int DefWSPort;
        public string DefWSChannelName;

        // RabbitMQ
        public string MQServerHost;
        public int MQServerPort;
        public string MQServerUser;
        public string MQServerPW;
        public string MQServerVHost;

        /// <summary>
        /// Reads EMPLicense.xml from the program's folder: each element of the root sets the member of the same name.
        /// A missing file or a value that does not fit its member throws.
        /// </summary>
        public static EMPLicense GetLicense()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            EMPLicense lic = new EMPLicense();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element) continue;
                FieldInfo f = typeof(EMPLicense).GetField(node.Name, BindingFlags.Public | BindingFlags.Instance);
                if (f == null) throw new InvalidDataException(string.Format("{0}: unknown setting '{1}'", path, node.Name));
                f.SetValue(lic, Convert.ChangeType(node.InnerText.Trim(), f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
            }
            return lic;
        }
    }
}
