// Stand-in for EMPScrapper.exe, the maker's product scraper (not in the tree). EMP's product import window starts it
// beside EMP.exe with a .pew file (DScrapperInfo.Start: "<file.pew>" <overlapId>) holding a StartScrap_Product job for
// a share of the mall's product codes. It runs that job through the mall engine (CommonLib.ShopEngine, engine\{code}.dll)
// and leaves what the window watches: one product file scrap\{code}\{id}\{mall product no}.scrap per product the engine
// hands back (DProdData), one scrap\{code}\{id}\result\{no}.result per failed product (EMP.DProdResultData, from a failed
// DProdWorkingCompleteData), and its progress "<n> 수집중" in scrap\log\stateMsgLog{overlapId}.txt.
using CommonData;
using CommonLib;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace EMPScrapper
{
    static class Program
    {
        static string scrapPath, logPath;
        static int overlapId, count;

        static int Main(string[] args)
        {
            DProcess proc = args.Length > 0 ? DProcess.LoadFilePEW(args[0]) : null;
            if (proc == null) return 1;
            if (args.Length > 1) int.TryParse(args[1], out overlapId);
            DShopInfo info = proc.DShopInfo;
            string home = AppDomain.CurrentDomain.BaseDirectory;
            scrapPath = Path.Combine(home, "scrap", info.site_code, info.id);
            logPath = Path.Combine(home, "scrap", "log");
            Directory.CreateDirectory(Path.Combine(scrapPath, "result"));
            Directory.CreateDirectory(logPath);

            proc.SetStateDelegate = (pk, state, percent, msg) => Console.WriteLine("[{0}] {1}% {2}", state, percent, msg);
            proc.GetStateDelegate = pk => ProcessState.Running;
            proc.SetResultData = (pk, data) => Save(data);
            // 목록을 가져온 창의 로그인(쿠키)을 그대로 쓴다
            proc.GetLogined = pk => string.IsNullOrEmpty(proc.scrapCookie) ? null : new DMallLogined { cookie = proc.scrapCookie, login_time = DateTime.Now };
            proc.SetLogined = (pk, cookie) => proc.scrapCookie = cookie;

            BaseShop shop = null;
            try
            {
                ShopEngine.UnpackData(info);
                shop = ShopEngine.Load(proc, Path.Combine(home, "engine"), null);
                ShopEngine.Run(shop, info);
                return 0;
            }
            catch (Exception ex)
            {
                var e = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                File.WriteAllText(Path.Combine(logPath, "stateMsgLogErr.txt"), e.Message + Environment.NewLine);
                return 2;
            }
            finally
            {
                try { if (shop != null) shop.Dispose(); } catch { }
            }
        }

        // 엔진이 넘긴 상품 하나(또는 목록)를 파일로 남긴다
        static void Save(object data)
        {
            if (data is System.Collections.IEnumerable && !(data is string))
            {
                foreach (object o in (System.Collections.IEnumerable)data) Save(o);
                return;
            }
            DProdData p = data as DProdData;
            DProdWorkingCompleteData fail = data as DProdWorkingCompleteData;
            if (p != null)
            {
                Write(p, Path.Combine(scrapPath, p.slave_reg_code + ".scrap"));
                File.WriteAllText(Path.Combine(logPath, string.Format("stateMsgLog{0}.txt", overlapId)), string.Format("{0} 수집중{1}", ++count, Environment.NewLine));
            }
            else if (fail != null)
            {
                Write(new EMP.DProdResultData { pcode = fail.slave_reg_code, msg = fail.msg ?? "" }, Path.Combine(scrapPath, "result", fail.slave_reg_code + ".result"));
            }
        }

        // DProcess 파일처럼 직렬화해 암호화한다 (DProdData.LoadFile 이 읽는 꼴)
        static void Write(object o, string file)
        {
            string tmp = AppUtils.GetTempFileName();
            using (FileStream fs = File.Open(tmp, FileMode.Create))
                new BinaryFormatter().Serialize(fs, o);
            FileEnc.Encrypt(tmp, file, DProcess.FileEncKey);
            File.Delete(tmp);
        }
    }
}
