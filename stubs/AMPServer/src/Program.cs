// Stand-in for the AMP web services host (not reachable from here; EMP and its tools call it over SOAP):
// AMPServer.exe [port] [data.json] serves every service on http://127.0.0.1:{port}/amp/{service}, its web pages and
// plain HTTP APIs beside them.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace AMPServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(ConfigurationManager.AppSettings["Port"] ?? "8080");
            string file = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["DataFile"] ?? "amp-data.json";
            var prod = ConfigurationManager.ConnectionStrings["ProdDB"];

            using (SoapServer server = Start(port, file, prod == null ? "Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;CharSet=utf8;SslMode=None;AllowZeroDatetime=True;" : prod.ConnectionString))
            {
                Console.WriteLine("AMP services on http://127.0.0.1:{0}/amp/ (data {1})", port, Path.GetFullPath(Resolve(file)));
                new ManualResetEvent(false).WaitOne();
            }
        }

        static string Resolve(string file)
        {
            return Path.IsPathRooted(file) ? file : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        /// <summary>모든 서비스를 올린 서버를 시작한다 (테스트도 이것으로 띄운다).</summary>
        public static SoapServer Start(int port, string dataFile, string prodDbConnectionString)
        {
            string path = Resolve(dataFile);
            var data = new AmpData(path);
            var db = new AmpDb(prodDbConnectionString);
            var files = new FileStore(Path.Combine(Path.GetDirectoryName(path), "amp-files"), port);
            var amp = new AMPWebService(data, db, files);
            var server = new SoapServer(port) { Files = files, Web = new WebServices(data, files, Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "print")) { Sets = amp } };
            server.Add("AMPWebService", amp);
            server.Add("EMP_OMPService", new EMP_OMPService(data, db, files));
            server.Add("AMPUpdateService", new AMPUpdateService(data));
            server.Add("AMPEntService", new AMPEntService(data, files));
            server.Add("DelivWebService", new DelivWebService(data));
            server.Add("EXTServiceService", new EXTServiceService(data));
            server.Add("AMPDBBackupService", new AMPDBBackupService(data, db));
            server.Start();
            return server;
        }
    }
}
