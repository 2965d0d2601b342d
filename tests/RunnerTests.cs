using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonData;
using EMP;
using EMP.Common;
using Xunit;

namespace EMP.Tests
{
    /// <summary>
    /// The local runners: a dev-PC job runs in EMPRunner.WBForm instead of the work server queue, and the product import
    /// window (상품 가져오기) lists the mall's products through WBForm and scrapes them with EMPScrapper.exe beside EMP.exe.
    /// Both through the stand-in mall's engine B999.dll against the stand-in mall on a free 127.0.0.1 port.
    /// </summary>
    [Collection("ProductsDB")]
    public class RunnerTests : IClassFixture<WorkServerFixture>, IDisposable
    {
        readonly SCMLoginPage.MallSite site;
        readonly DMall mall = new DMall { Code = "B999", Name = "스탠드인", ID = "scmuser", Password = "scmpass" };

        public RunnerTests()
        {
            int port = EMPServerFixture.FreePort();
            string data = Path.Combine(Path.GetTempPath(), "mall-" + Guid.NewGuid().ToString("N") + ".json");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mall-data.json"), data);
            site = SCMLoginPage.Program.Start(port, data);

            // the mall table as AMP serves it (AppData.GetMallTable): B999's admin page
            var t = new DataTable("MallTable");
            t.Columns.Add("code");
            t.Columns.Add("name");
            t.Columns.Add("url_admin");
            t.Rows.Add("B999", "스탠드인", site.Url + "login.html");
            AppData.MallTable = t;
            AppData.ConfigRow = new AMPDataSet().ConfigData.NewConfigDataRow();
            AppData.ConfigRow.DontUseOpenWorkingWin = true;
            AppData.User.ProgramData = new Dictionary<string, string> { { "homedir", "" }, { "homeurl", "" }, { "homeurl_read", "" }, { "tmpdir", "" }, { "tmpurl", "" } };
            AppData.User.UserConnProd = AppData.User.UserConn = string.Format(AppData.MysqlConStringBase, "emp_prod", "127.0.0.1", "3306", "emp", "emp1234");
        }

        public void Dispose()
        {
            AppData.DevPC = false;
            site.Dispose();
        }

        static void WaitFor(Func<bool> done)
        {
            bool ok = false;
            for (int i = 0; i < 600 && !(ok = done()); i++) { Application.DoEvents(); Thread.Sleep(100); }
            Assert.True(ok);
        }

        static EMPRunner.WBForm Runner()
        {
            return Application.OpenForms.OfType<EMPRunner.WBForm>().Last();
        }

        // 개발PC: a gallery refresh (queued as Galleryding, the engine's Prod갤러리수집) runs in the runner window, which hands
        // the engine the job's packed data (the mall table it finds the mall by) and keeps the engine's result.
        [Fact]
        public void DevPCJob_RunsInTheRunnerWindowWithItsData()
        {
            AppData.DevPC = true;
            ProdProcess.StartGalleryDo(mall, "1", "new", false, new List<string>());
            var wb = Runner();
            WaitFor(() => wb.result != null);
            wb.Close();
            Assert.Equal(new[] { "900002" }, ((List<DProdData>)wb.result).Select(o => o.slave_reg_code).ToArray());
        }

        // A job for a mall without an engine file stops in the runner window with the load error.
        [Fact]
        public void DevPCJob_WithoutEngine_ShowsTheLoadError()
        {
            AppData.DevPC = true;
            ProdProcess.StartGalleryDo(new DMall { Code = "B998", ID = "scmuser" }, "1", "new", false, new List<string>());
            var wb = Runner();
            var log = wb.Controls.OfType<TextBox>().Single();
            WaitFor(() => log.Text.Contains("엔진로드실패"));
            wb.Close();
            Assert.Contains(Path.Combine("engine", "B998.dll"), log.Text);
        }

        // Shows the import window and starts its 가져오기 (ScrapProd), its start dialog (ScrapConfirm) answered [시작]
        internal static void StartImport(TabProdScrapWindowFullAuto w)
        {
            w.Show();
            new Thread(() =>
            {
                ScrapConfirm c;
                while ((c = Application.OpenForms.OfType<ScrapConfirm>().FirstOrDefault()) == null || !c.IsHandleCreated) Thread.Sleep(100);
                c.BeginInvoke(new Action(() => c.DialogResult = DialogResult.Yes));
            }) { IsBackground = true }.Start();
            w.ScrapProd(null);
        }

        // 상품 가져오기: the import window lists the mall's products (StartFullAutoScrap in WBForm), EMPScrapper.exe scrapes
        // them (StartScrap_Product from its .pew file) into product files, and the window's list shows them.
        [Fact]
        public void ProductImport_BringsTheMallsProductsIntoTheWindow()
        {
            string scrap = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scrap", "B999", "scmuser");
            if (Directory.Exists(scrap)) Directory.Delete(scrap, true);
            using (var w = new TabProdScrapWindowFullAuto(mall))
            {
                StartImport(w);
                // the window's list of scraped products (filled as the product files come in, rebuilt from them when the
                // scrapper ends; the window stops scraping then, and closes without asking)
                var ingTb = typeof(TabProdScrapWindowFullAuto).GetField("ingTb", BindingFlags.NonPublic | BindingFlags.Instance);
                var scraping = typeof(TabProdScrapWindowFullAuto).GetField("_scraping", BindingFlags.NonPublic | BindingFlags.Instance);
                DataTable list = null;
                WaitFor(() => (list = (DataTable)ingTb.GetValue(w)).Rows.Count == 2 && !(bool)scraping.GetValue(w));
                Assert.Equal(new[] { "900001", "900002" }, list.AsEnumerable().Select(r => Convert.ToString(r["slave_reg_code"])).OrderBy(o => o).ToArray());
                Assert.Equal("스탠드인 털 모자", list.AsEnumerable().Single(r => Convert.ToString(r["slave_reg_code"]) == "900002")["name"]);
            }
        }
    }
}
