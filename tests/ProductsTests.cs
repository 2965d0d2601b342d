using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
using EMP.Common.Excel;
using EMP.VelnoVel.Excel;
using EMPServer;
using Xunit;

namespace EMP.Tests
{
    /// <summary>
    /// A work server for the job tests (products, CS/work): ProcessServer under EMP's channel name on a free 127.0.0.1 port,
    /// as EMPServer hosts it, joined with AppData.ConnectWS as at sign-in. Jobs are only queued, never run. It is put up
    /// and taken down again per test class, so the name is free for the next.
    /// </summary>
    public class WorkServerFixture : IDisposable
    {
        readonly TcpChannel channel;
        readonly ProcessServer own = new ProcessServer();

        public WorkServerFixture()
        {
            int port = EMPServerFixture.FreePort();
            var props = new Hashtable { { "port", port }, { "bindTo", "127.0.0.1" }, { "name", "WorkServerFixture" } };
            channel = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low });
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(own, Program.a.DefWSChannelName);
            AppData.ConnectWS("127.0.0.1", port, true);
        }

        public void Dispose()
        {
            AppData.CloseWS();
            AppData.EMPServerConnected = false;
            own.RequestQuit();
            RemotingServices.Disconnect(own);
            ChannelServices.UnregisterChannel(channel);
        }
    }

    // Product area (PRD) against MariaDB on 127.0.0.1 (emp/emp1234, .ci/run): the product tables come from EMP's own DBInit.
    [Collection("ProductsDB")]
    public class ProductsTests : IClassFixture<WorkServerFixture>
    {
        const string Db = "emp_prod_test";

        // EMP's own connection string (zero dates allowed, as the product tables use them)
        static string Conn(string db)
        {
            return string.Format(AppData.MysqlConStringBase, db, "127.0.0.1", "3306", "emp", "emp1234");
        }

        /// <summary>
        /// 상품 DB 를 EMP 가 만드는 대로 새로 만들고 (DBInit 의 표, alter 가 더하는 표와 열) AppData.User 를 그 DB 에 맞춘다
        /// </summary>
        internal static BeatMysql Setup(bool alter = true)
        {
            using (var m = new BeatMysql(Conn("mysql")))
            {
                m.Execute(string.Format("DROP DATABASE IF EXISTS {0}", Db));
                m.Execute(string.Format("CREATE DATABASE {0} DEFAULT CHARACTER SET utf8", Db));
            }
            var db = new BeatMysql(Conn(Db));
            using (var init = new DBInit())
            {
                foreach (var table in new[] { "shop", "shop_detail", "shop_detail_mall", "shop_opt", "shop_cmt", "shop_cate", "shop_slave", "shop_count", "user_siteid" })
                    db.Execute(init.SERVER_PROD_DB_INIT_SQL[table]);
            }
            if (alter)
            {
                DBAlterFrom.AddMissingTables(db, db, null);
                DBAlterFrom.AddMissingProdColumns(db);
            }
            AppData.User.UserConnProd = Conn(Db);
            AppData.User.UserConn = Conn(Db);
            AppData.User.UserID = "tester";
            AppData.User.ProgramCode = "test";
            AppData.User.ProgramProdCountNoLimit = true;
            AppData.User.ProgramVersion = "EMP";
            AppData.User.Malls = new List<DMall>();
            return db;
        }

        internal static void AddProduct(BeatMysql m, string code, string name, int sprice)
        {
            m.Insert(AppData.TB_Shop, new Dictionary<string, string> { { "code", code }, { "name", name }, { "sprice", sprice.ToString() }, { "stock", "5" }, { "wdate", "__FUNC__NOW()" } }, false);
            m.Insert(AppData.TB_ShopDetail, new Dictionary<string, string> { { "code", code } }, false);
        }

        // An upload file as a seller makes it: the rows given (the first holds the headers) on the first sheet
        internal static void WriteUploadFile(string file, params string[][] rows)
        {
            using (var g = new C1.Win.C1FlexGrid.C1FlexGrid())
            {
                g.Rows.Fixed = 0; g.Cols.Fixed = 0;
                g.Rows.Count = rows.Length; g.Cols.Count = rows[0].Length;
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++) g[r, c] = rows[r][c];
                g.SaveExcel(file, C1.Win.C1FlexGrid.FileFlags.None);
            }
        }

        [Fact]
        public void ExcelUpload_NewMasterProduct_IsSavedAndReported()
        {
            using (var m = Setup())
            {
                string file = Path.Combine(Path.GetTempPath(), "prd_upload_" + Guid.NewGuid().ToString("N") + ".xls");
                WriteUploadFile(file, new[] { "업체상품코드", "상품명", "판매가" }, new[] { "UP001", "업로드 상품", "12000" });
                using (var pig = new ProdUploadProcess(file, ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, ProdUploadProcess.ProdUpoadType.MASTER, false, true, false, false, false, null, null))
                {
                    pig.ProdUpoadByEXCELorXML(1);
                    Assert.Equal(1, pig.TotalCount);
                    Assert.Equal(0, pig.FailedCount);
                    Assert.True(File.Exists(pig.ResultFileName));
                }
                Assert.Equal("업로드 상품", m.SelectFieldQuery("select name from shop where code='UP001'"));
            }
        }

        [Fact]
        public void ExcelUpload_EditOnlyMode_RefusesNewProduct()
        {
            using (var m = Setup())
            {
                string file = Path.Combine(Path.GetTempPath(), "prd_upload_" + Guid.NewGuid().ToString("N") + ".xls");
                WriteUploadFile(file, new[] { "업체상품코드", "상품명" }, new[] { "UP002", "새 상품" });
                using (var pig = new ProdUploadProcess(file, ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, ProdUploadProcess.ProdUpoadType.MASTER, true, true, false, false, false, null, null))
                {
                    pig.ProdUpoadByEXCELorXML(1);
                    Assert.Equal(1, pig.FailedCount);
                }
                Assert.Equal(0, m.SelectCountQuery("select count(*) from shop where code='UP002'"));
            }
        }

        // 옵션 업로드: a product's rows with two different 옵션타입명1 fail the check, and the stored options stay
        [Fact]
        public void OptionUpload_GroupFailingTheTypeNameCheck_KeepsTheStoredOptions()
        {
            using (var m = Setup())
            {
                AddProduct(m, "OP1", "옵션 상품", 1000);
                m.Insert(AppData.TB_ShopOpt, new Dictionary<string, string> { { "code", "OP1" }, { "type", "SELECT" }, { "misc1", "색상" }, { "opt1", "빨강" } }, false);
                string file = Path.Combine(Path.GetTempPath(), "prd_opt_" + Guid.NewGuid().ToString("N") + ".xls");
                WriteUploadFile(file, new[] { "마스터상품코드", "옵션타입", "옵션구분", "옵션타입명1", "옵션명1", "옵션타입명2", "옵션명2", "옵션타입명3", "옵션명3", "가격", "수량" },
                    new[] { "OP1", "선택형", "SM", "색상", "파랑", "", "", "", "", "0", "5" }, new[] { "OP1", "선택형", "SM", "사이즈", "L", "", "", "", "", "0", "5" });
                using (var pig = new ProdUploadProcess(file, ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, ProdUploadProcess.ProdUpoadType.OPT, false, true, false, false, false, null, null))
                {
                    pig.ProdUpoadByEXCELorXML(1);
                    Assert.Equal(2, pig.FailedCount);
                }
                Assert.Equal("빨강", m.SelectFieldQuery("select group_concat(opt1) from shop_opt where code='OP1'"));
            }
        }

        // 엔소고 상품 업로드, 직접 이미지: 이미지1 given as a link whose file name has capitals is saved from that link
        // (eso + product number + slot on the file server) and stored on the product's Ensogo row.
        [Fact]
        public void EnsogoUpload_DirectImageLinkWithCapitals_IsSaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int port;
            using (var amp = AmpTestData.SignIn(AmpTestData.Copy(dir, false), out port))
            using (var m = Setup())
            {
                string seed = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "seed.sql"));
                m.Execute(System.Text.RegularExpressions.Regex.Match(seed, "CREATE TABLE IF NOT EXISTS `shop_Ensogo` \\(.*?;", System.Text.RegularExpressions.RegexOptions.Singleline).Value);
                AppData.User.ProgramData = new Dictionary<string, string> { { "homeurl", "http://127.0.0.1:" + port + "/amp/files" } };
                string img = "http://127.0.0.1:" + port + "/amp/files/src/Sock.png";
                using (var wc = new WebClient()) wc.UploadData(img, "PUT", new byte[] { 137, 80, 78, 71 });
                string file = Path.Combine(dir, "ensogo.xls");
                WriteUploadFile(file, new[] { "업체상품코드", "상품명", "판매가", "이미지1", "엔소고개별카테고리" }, new[] { "EN1", "엔소고 양말", "12000", img, "" });
                using (var pig = new ProdUploadProcess(file, ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, ProdUploadProcess.ProdUpoadType.ENSOGO, false, true, false, false, false, null, null))
                {
                    pig.ProdUpoadByEXCELorXML(1);
                    Assert.Equal(0, pig.FailedCount);
                }
                Assert.Equal("eso" + m.SelectFieldQuery("select number from shop where code='EN1'") + "1.png", m.SelectFieldQuery("select img1 from shop_Ensogo where code='EN1'"));
            }
            try { Directory.Delete(dir, true); } catch { }
        }

        [Fact]
        public void ProdLog_UserCommentAndSystemLog_AreKeptApart()
        {
            using (var m = Setup())
            {
                AddProduct(m, "LOG1", "기록 상품", 1000);
                Assert.True(ProdProcess.AddProdLog(m, "LOG1", "시스템 기록", false));
                Assert.False(ProdProcess.AddProdLog(m, "LOG1", "", false));
                using (var ds = ProdProcess.GetProdLog(m, "LOG1", "SYSTEM"))
                    Assert.Equal(new[] { "시스템 기록" }, ds.Tables[AppData.TB_ShopCS].AsEnumerable().Select(o => Convert.ToString(o["msg"])).ToArray());
                using (var ds = ProdProcess.GetProdLog(m, "LOG1", "USER"))
                    Assert.Empty(ds.Tables[AppData.TB_ShopCS].Rows);
            }
        }

        [Fact]
        public void CopyProd_MakesNewCodeWithSameContent_AndDeleteRemovesIt()
        {
            using (var m = Setup())
            {
                AddProduct(m, "CP1", "복사 원본", 3000);
                string copy = ProdProcess.CopyProd(m, "CP1");
                Assert.Equal("CP1_1", copy);
                Assert.Equal("복사 원본", m.SelectFieldQuery("select name from shop where code='CP1_1'"));
                Assert.Equal("", ProdProcess.DeleteProd(m, "CP1_1", false));
                Assert.Equal(0, m.SelectCountQuery("select count(*) from shop where code='CP1_1'"));
            }
        }

        [Fact]
        public void DeleteProd_RefusesProductSellingOnAMall()
        {
            using (var m = Setup())
            {
                AddProduct(m, "SELL1", "판매중 상품", 3000);
                m.Insert(AppData.TB_ShopDetailMall, new Dictionary<string, string> { { "code", "SELL1" }, { "site_code", "A001" }, { "site_id", "seller" }, { "slave_state", "판매중" } }, false);
                Assert.NotEqual("", ProdProcess.DeleteProd(m, "SELL1", false));
                Assert.Equal(1, m.SelectCountQuery("select count(*) from shop where code='SELL1'"));
            }
        }

        [Fact]
        public void ChangeState_OnlyFromAgreedStates()
        {
            using (var m = Setup())
            {
                AddProduct(m, "ST1", "상태 상품", 3000);
                m.Insert(AppData.TB_ShopDetailMall, new Dictionary<string, string> { { "code", "ST1" }, { "site_code", "A001" }, { "site_id", "seller" }, { "slave_state", "판매중" } }, false);
                Assert.False(ProdProcess.ChangeState(m, "A001", "seller", "ST1", ProdState.일시품절, "test", new[] { ProdState.판매대기 }));
                Assert.True(ProdProcess.ChangeState(m, "A001", "seller", "ST1", ProdState.일시품절, "test", new[] { ProdState.판매중 }));
                Assert.Equal("일시품절", m.SelectFieldQuery("select slave_state from shop_detail_mall where code='ST1'"));
            }
        }

        [Fact]
        public void GetProdCodesByState_PicksOnlyThatMallsProductsInState()
        {
            using (var m = Setup())
            {
                AddProduct(m, "S1", "대기 상품", 1000);
                AddProduct(m, "S2", "판매 상품", 1000);
                m.Insert(AppData.TB_ShopDetailMall, new Dictionary<string, string> { { "code", "S1" }, { "site_code", "A001" }, { "site_id", "seller" }, { "slave_state", "판매대기" } }, false);
                m.Insert(AppData.TB_ShopDetailMall, new Dictionary<string, string> { { "code", "S2" }, { "site_code", "A001" }, { "site_id", "seller" }, { "slave_state", "판매중" } }, false);
                var mall = new DMall { Code = "A001", ID = "seller" };
                Assert.Equal(new[] { "S1" }, ProdProcess.GetProdCodesByState(m, mall, ProdState.BeforeRegist, null, 0));
                Assert.Equal(new[] { "S2" }, ProdProcess.GetProdCodesByState(m, mall, ProdState.AfterRegist, null, 0));
            }
        }

        [Fact]
        public void Alter_AddsLastSetNameThatTheProductListReads_Once()
        {
            using (var m = Setup(false))
            {
                DBAlterFrom.AddMissingProdColumns(m);
                Assert.Equal(0, DBAlterFrom.AddMissingProdColumns(m));
                m.Insert(AppData.TB_ShopDetailMall, new Dictionary<string, string> { { "code", "P1" }, { "site_code", "A001" }, { "site_id", "id1" } }, false);
                ProdProcess.UpdateLastSetName(m, "P1", "A001", "id1", "기본세트");
                Assert.Equal("기본세트", m.SelectFieldQuery("select last_set_name from shop_detail_mall where code='P1'"));
            }
        }

        [Fact]
        public void ChangePrice_RateAndAmountAreRoundedDownToUnit()
        {
            Assert.Equal(11000, TabProdChangePrice.NewPrice(10000, true, 10, 100));
            Assert.Equal(9940, TabProdChangePrice.NewPrice(10000, false, -55, 10));
            Assert.Equal(0, TabProdChangePrice.NewPrice(100, false, -500, 10));
        }

        [Fact]
        public void MyCate_AddByPathFindsOrCreatesLeaf_AndNameIsFullPath()
        {
            using (var m = Setup())
            {
                int leaf = ProdProcess.AddProdMyCate(m, "의류>상의");
                Assert.Equal(leaf, ProdProcess.AddProdMyCate(m, "의류>상의"));
                Assert.Equal(leaf, ProdProcess.GetProdMyCateLeafByName(m, "의류>상의"));
                using (var ds = m.GetDataSet("select * from shop_cate", "shop_cate"))
                {
                    ds.Tables[0].PrimaryKey = new[] { ds.Tables[0].Columns["number"] };
                    Assert.Equal("의류>상의", ProdProcess.GetMyCateName(leaf.ToString(), ds.Tables[0].Rows));
                }
            }
        }
    

        // What AppWork puts beside a job's data (settings row, AMP program data, mall names); no working window opens.
        static ProcessServer WorkServer()
        {
            AppData.ConfigRow = new AMPDataSet().ConfigData.NewConfigDataRow();
            AppData.ConfigRow.DontUseOpenWorkingWin = true;
            AppData.User.ProgramData = new Dictionary<string, string> { { "homedir", "" }, { "homeurl", "" }, { "homeurl_read", "" }, { "tmpdir", "" }, { "tmpurl", "" } };
            var mall = new DataTable("mall");
            mall.Columns.Add("site_code");
            mall.Columns.Add("site_name");
            mall.PrimaryKey = new[] { mall.Columns["site_code"] };
            mall.Rows.Add("B999", "수기몰");
            AppData.MallTable = mall;
            return AppData.EMPServer;
        }

        // The queued job (the last one of that mall account) with its unpacked data
        static DShopInfo QueuedJob(ProcessServer ws, string site_code, string id, out DataSet data)
        {
            var w = ws.WorkProcess.Where(o => o.site_code == site_code && o.site_id == id).OrderBy(o => o.pk).Last();
            var info = ws.GetProcessInfoByPK(w.pk).DShopInfo;
            data = (DataSet)DShopInfo.getGzipDataSet((byte[])info.result);
            ws.DeleteProcess(w.pk);
            return info;
        }

        // The main window with its product tab as the program opens it (CreateProdTab, tab Init, search bar reset)
        static TabProd OpenProdTab(mainForm f)
        {
            Program.mf = f;
            f.CreateProdTab(null, "TabProd", null, null, true);
            var tab = f.tabProd1;
            tab.Init();
            tab.InitSearchToolBar();
            tab.CommonCateList = new Dictionary<string, bool> { { "전체", true } };
            tab.MyCateList = new List<string> { "전체" };
            return tab;
        }

        // 상품 조회 (job 17): the product tab's list query with a keyword in the main window's search bar lists only the
        // products whose name holds it, on the page; its export query (SQLSelectType.EXPORT) lists the same products.
        [Fact]
        public void ProductList_KeywordSearchListsMatchingProductsOnly()
        {
            using (var m = Setup())
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "scmuser" } };
                AddProduct(m, "L1", "면 양말", 1000);
                AddProduct(m, "L2", "털 모자", 2000);
                AddProduct(m, "L3", "수면 양말", 3000);
                var old = Program.mf;
                var f = new mainForm();
                try
                {
                    var tab = OpenProdTab(f);
                    f.ProdKeyword.Text = "양말";
                    foreach (var type in new[] { SQLSelectType.페이징, SQLSelectType.EXPORT })
                    {
                        string query = tab.MasterGrid.GetMasterSQLQuery(type);
                        Assert.Equal(new[] { "L1", "L3" }, m.GetDataSet(query, "p").Tables["p"].AsEnumerable().Select(r => Convert.ToString(r["code"])).OrderBy(o => o).ToArray());
                    }
                }
                finally
                {
                    Program.mf = old;
                    f.Dispose();
                }
            }
        }

        // 상품 조회, single-store program (job 17): the list query without paging, as 선택/전체 작업 runs it, lists the
        // products with their options' store rows joined.
        [Fact]
        public void ProductList_SingleStoreQueryWithoutPagingListsTheProducts()
        {
            using (var m = Setup())
            {
                string seed = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "seed.sql"));
                m.Execute(System.Text.RegularExpressions.Regex.Match(seed, "CREATE TABLE IF NOT EXISTS `shop_detail_mall_single` \\(.*?;", System.Text.RegularExpressions.RegexOptions.Singleline).Value);
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "scmuser" } };
                AddProduct(m, "S1", "면 양말", 1000);
                AddProduct(m, "S2", "털 모자", 2000);
                var old = Program.mf;
                var f = new mainForm();
                AppData.User.isSingle = true;
                try
                {
                    var tab = OpenProdTab(f);
                    string query = tab.MasterGrid.GetMasterSQLQuery(SQLSelectType.None페이징);
                    Assert.Equal(new[] { "S1", "S2" }, m.GetDataSet(query, "p").Tables["p"].AsEnumerable().Select(r => Convert.ToString(r["code"])).OrderBy(o => o).ToArray());
                }
                finally
                {
                    AppData.User.isSingle = false;
                    Program.mf = old;
                    f.Dispose();
                }
            }
        }

        // The new product window as 상품추가 › 직접 등록 opens it (TabProdAddMode.OpenInsert), shown and loaded (Load makes it
        // as tall as the screen)
        static TabProdDetailWindow OpenNewProdWindow()
        {
            var w = new TabProdDetailWindow(null, new List<string>(), true);
            w.Show();
            for (int i = 0; i < 50; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return w;
        }

        internal static IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control c)
        {
            return c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(k => new[] { k }.Concat(AllControls(k)));
        }

        // Runs check on the new product window (상품 DB of the tests, one B999 account)
        static void WithNewProdWindow(Action<TabProdDetailWindow> check)
        {
            using (var m = Setup())
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "scmuser" } };
                var old = Program.mf;
                var f = new mainForm();
                Program.mf = f;
                var w = OpenNewProdWindow();
                try
                {
                    check(w);
                }
                finally
                {
                    w.Close();
                    Program.mf = old;
                    f.Dispose();
                }
            }
        }

        // 새 상품 추가: the window's tabs fill it down to its status line at the bottom, once Load has made it taller, and
        // the 기본정보 pane above the 국내마켓 pane shows all its fields (관리상품코드 ... 표준 산업코드) without scrolling, its
        // buttons' text in full.
        [Fact]
        public void NewProdWindow_TabsFillTheWindowAndTheBasicPaneShowsItsFields()
        {
            WithNewProdWindow(w =>
            {
                var status = w.Controls["c1StatusBar1"];
                Assert.True(w.ClientSize.Height > 685);
                Assert.Equal(w.ClientSize.Height, status.Bottom);
                Assert.Equal(status.Top, w.Controls["DetailTabs"].Bottom);
                var pane = AllControls(w).OfType<C1.Win.C1InputPanel.C1InputPanel>().First(o => o.Name == "c1InputPanel2" && o.Parent.Name == "defaultProdTab");
                var fields = pane.Controls.Cast<System.Windows.Forms.Control>().Where(o => o.Visible).ToList();
                Assert.True(fields.Count > 10);
                Assert.All(fields, o => Assert.True(o.Bottom <= pane.ClientSize.Height, o.Text + " " + o.Bounds));
                Assert.All(fields.OfType<System.Windows.Forms.Button>(), o => Assert.True(System.Windows.Forms.TextRenderer.MeasureText(o.Text, o.Font).Width < o.Width, o.Text));
            });
        }

        // 새 상품 추가: the mouse moving over the window's panes (the 국내마켓 pane's help label has no text) is handled; an
        // error there ends EMP's message loop.
        [Fact]
        public void NewProdWindow_MouseMovesOverItsLabelsAreHandled()
        {
            WithNewProdWindow(w =>
            {
                var move = typeof(System.Windows.Forms.Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
                var links = AllControls(w).OfType<System.Windows.Forms.LinkLabel>().ToList();
                Assert.NotEmpty(links);
                foreach (var link in links)
                    move.Invoke(link, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 2, 2, 0) });
            });
        }

        // 새 상품 추가 (상품관리 › 상품추가 › 직접 등록): the user fills 상품명, 대표이미지 (as its file dialog sets it) and 판매가,
        // types the 상세설명 into the editor and clicks 저장: the product is stored with the description typed.
        [Fact]
        public void NewProdWindow_SaveStoresTheProductWithTheTypedDescription()
        {
            AppData.ConfigRow = new AMPDataSet().ConfigData.NewConfigDataRow();
            var shown = new List<string>();
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList().ForEach(o => { shown.Add(o.Text + " " + o.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o)); o.Close(); });
                closer.Start();
                WithNewProdWindow(w =>
                {
                    Func<string, object> field = n => typeof(TabProdDetailWindow).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
                    ((BeatTextBoxHost)field("name")).Text = "직접 등록 양말";
                    var img = ((EMP.VelnoVel.Qoo10.TabProdImages)field("imgTab")).img1;
                    img.ImageFileName = Path.Combine(Path.GetTempPath(), "prd_img.png");
                    img.isEdited = true;
                    ((C1.Win.C1InputPanel.InputNumericBox)field("sprice")).Value = 9900;
                    var editor = (FCKEditor.FCKEditorControl)field("fckEditorControl1");
                    editor.tab_content1.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text = "면 100% 양말입니다.";
                    typeof(TabProdDetailWindow).GetMethod("ribbonButton1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { null, EventArgs.Empty });

                    using (var m = new BeatMysql(Conn(Db)))
                    {
                        var row = m.GetDataSet("select a.name, a.sprice, b.content from shop a join shop_detail b on a.code=b.code", "s").Tables["s"];
                        Assert.True(row.Rows.Count == 1, string.Join(" | ", shown));
                        Assert.Equal("직접 등록 양말", row.Rows[0]["name"]);
                        Assert.Equal(9900m, Convert.ToDecimal(row.Rows[0]["sprice"]));
                        Assert.Equal("면 100% 양말입니다.", row.Rows[0]["content"]);
                    }
                });
            }
        }

        // 상품 옵션 › Qoo10(Global): a product saved with 옵션 없음 (the panel still stores its empty fields) loads back as 옵션 없음.
        [Fact]
        public void Qoo10OptPanel_SavedWithoutOptions_LoadsBackAsNone()
        {
            using (var saved = new EMP.VelnoVel.Detail.Panels.TabProdOptGlobalMain())
            using (var p = new EMP.VelnoVel.Detail.Panels.TabProdOptGlobalMain())
            {
                p.LoadData(TabOPTMode.Qoo10, "P1", saved.selectOptType(), saved.selectOptData(), "SM");
                Assert.Equal("NONE", p.selectOptType());
            }
        }

        // 상품 상세 › Qoo10(Global) › 추가정보: a key typed in 기본 속성 (100 bytes) or 상세설명 (500 bytes) checks that field,
        // trimming it when over, and leaves the 사은품 field as it was. (The tab's designer cannot run here,
        // as TabProdSlave's layout resource is missing, so the fields the check reads are made as the designer makes them.)
        [Fact]
        public void Qoo10ShopDetail_AddTitleAndDescription_AreByteCheckedThemselves()
        {
            var type = typeof(EMP.VelnoVel.Qoo10.shopDetail);
            var d = Qoo10Detail();
            var gift = Qoo10Field(d, "giftTitle_1", new C1.Win.C1InputPanel.InputTextBox { Text = "gift" });
            var counter = Qoo10Field(d, "giftByteChk_1", new C1.Win.C1InputPanel.InputLabel { Text = "4/40 Byte" });
            var title = Qoo10Field(d, "addTitle1_1", new C1.Win.C1InputPanel.InputTextBox { Text = new string('a', 150) });
            var description = Qoo10Field(d, "addDescription1_1", new C1.Win.C1InputPanel.InputTextBox { Text = new string('b', 600) });
            var check = type.GetMethod("CheckStringByte", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object) }, null);
            using (d)
            {
                OrdersTests.Answering(() => { check.Invoke(d, new object[] { title }); check.Invoke(d, new object[] { description }); });
                Assert.Equal(new string('a', 100), title.Text);
                Assert.Equal(new string('b', 500), description.Text);
                Assert.Equal("gift", gift.Text);
                Assert.Equal("4/40 Byte", counter.Text);
            }
        }

        // 상품 상세 › Qoo10(Global) › 원산지: choosing 국내 and then 해외 lists 해외's big categories with the first chosen
        // and that one's details (shop_madein of seed.sql), and keeps 해외. (Made as in the test above.)
        [Fact]
        public void Qoo10ShopDetail_ChangingOriginType_ListsTheNewTypesCategories()
        {
            var type = typeof(EMP.VelnoVel.Qoo10.shopDetail);
            var d = Qoo10Detail();
            Func<string, EventHandler> handler = n => (s, e) => type.GetMethod(n, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new[] { s, e });
            var origin = Qoo10Field(d, "madein_type", new C1.Win.C1InputPanel.InputComboBox { Tag = "국내|서울특별시|강남구" });
            origin.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] { new C1.Win.C1InputPanel.InputOption { Text = "국내" }, new C1.Win.C1InputPanel.InputOption { Text = "해외" }, new C1.Win.C1InputPanel.InputOption { Text = "기타" } });
            origin.SelectedIndexChanged += handler("madein_type_SelectedIndexChanged");
            var big = Qoo10Field(d, "madein_type1", new C1.Win.C1InputPanel.InputComboBox());
            big.SelectedIndexChanged += handler("madein_type1_SelectedIndexChanged");
            var detail = Qoo10Field(d, "madein_type2", new C1.Win.C1InputPanel.InputComboBox());
            var panel = new C1.Win.C1InputPanel.C1InputPanel();
            panel.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] { origin, big, detail, Qoo10Field(d, "originTitle_1", new C1.Win.C1InputPanel.InputTextBox()) });
            d.Controls.Add(panel);
            Func<C1.Win.C1InputPanel.InputComboBox, string> list = c => c.DataSource is DataTable ? string.Join(",", ((DataTable)c.DataSource).AsEnumerable().Select(r => Convert.ToString(r[0]))) : "";
            Action<Func<bool>> settle = done => { for (int i = 0; i < 500 && !done(); i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); } };
            using (d)
            using (d.m = new BeatMysql(Conn("_amp_common")))
            {
                origin.Text = "국내";
                settle(() => list(detail) != "");
                origin.Text = "해외";
                settle(() => list(detail) == "중국,베트남");
                Assert.Equal("해외", origin.Text);
                Assert.Equal("아시아,유럽", list(big));
                Assert.Equal("아시아", Convert.ToString(big.SelectedValue));
                Assert.Equal("중국,베트남", list(detail));
            }
        }

        // 상품 상세 › Qoo10(Global) › 저장: saving a new product's Qoo10 details while the DB server cannot be reached fails the
        // save, so the detail window shows 저장 오류 (and takes the new product out again) instead of 저장 완료. (Made as above.)
        [Fact]
        public void Qoo10ShopDetail_SaveWithoutTheDatabase_FailsTheSave()
        {
            var d = Qoo10Detail();
            var info = Qoo10Field(d, "shopInfoInputPanel", new C1.Win.C1InputPanel.C1InputPanel());
            for (int i = 1; i <= 3; i++) info.Items.Add(Qoo10Field(d, "originTitle_" + i, new C1.Win.C1InputPanel.InputTextBox { Text = i == 1 ? "부산" : "" }));
            info.Items.Add(Qoo10Field(d, "prodTitle_1", new C1.Win.C1InputPanel.InputTextBox { Text = "큐텐 상품" }));
            Qoo10Field(d, "addInputPanel", new C1.Win.C1InputPanel.C1InputPanel());
            Qoo10Field(d, "madein_type", new C1.Win.C1InputPanel.InputComboBox { Text = "기타" });
            string member = AppData.User.MemberID;
            AppData.User.MemberID = "tester";
            using (d)
            using (d.m = new BeatMysql(string.Format(AppData.MysqlConStringBase, Db, "127.0.0.1", "1", "emp", "emp1234")))
            {
                try
                {
                    Assert.Throws<Exception>(() => d.SaveData(0, "Q1", false));
                }
                finally
                {
                    AppData.User.MemberID = member;
                }
            }
        }

        // A Qoo10 shopDetail without its designer's fields: the designer cannot run here, as TabProdSlave's layout resource
        // is missing, so a test makes the fields it needs as the designer makes them and puts them in with Qoo10Field.
        static EMP.VelnoVel.Qoo10.shopDetail Qoo10Detail()
        {
            var d = (EMP.VelnoVel.Qoo10.shopDetail)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(EMP.VelnoVel.Qoo10.shopDetail));
            typeof(System.Windows.Forms.UserControl).GetConstructor(Type.EmptyTypes).Invoke(d, null);
            return d;
        }

        // Puts c into d's field of that name; an input item is named after its field, as the designer names it.
        static T Qoo10Field<T>(EMP.VelnoVel.Qoo10.shopDetail d, string name, T c)
        {
            var item = c as C1.Win.C1InputPanel.InputComponent;
            if (item != null) item.Name = name;
            typeof(EMP.VelnoVel.Qoo10.shopDetail).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, c);
            return c;
        }

        // 상품 추가/수정 (job 18): the detail window's save (SaveProdOne) inserts a product without a number and updates
        // the one with its number.
        [Fact]
        public void SaveProdOne_InsertsNewProductThenUpdatesItByNumber()
        {
            using (var m = Setup())
            {
                var prod = new DProdData { code = "N1", name = "새 상품", sprice = 5000, wdate = DateTime.Now };
                int number = ProdProcess.SaveProdOne(m, prod, true);
                Assert.True(number > 0);
                prod.number = number;
                prod.name = "고친 상품";
                prod.sprice = 6000;
                ProdProcess.SaveProdOne(m, prod, true);
                var row = m.GetDataSet("select * from shop", "s").Tables["s"];
                Assert.Equal(1, row.Rows.Count);
                Assert.Equal("고친 상품", row.Rows[0]["name"]);
                Assert.Equal(6000m, Convert.ToDecimal(row.Rows[0]["sprice"]));
            }
        }

        // 상품 등록 (job 19): registering products on a mall account queues one temporary-register job on the work server
        // carrying the products, the mall's set from AMP (LoadProdSet) and its name.
        [Fact]
        public void RegistOnMall_QueuesJobWithProductsAndTheChosenSet()
        {
            string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int port;
            using (var amp = AmpTestData.SignIn(AmpTestData.Copy(dir, paid: true), out port))
            using (var m = Setup())
            {
                AppData.User.ProgramCode = "P0001";
                var ws = WorkServer();
                AddProduct(m, "R1", "등록 상품", 1000);
                AddProduct(m, "R2", "다른 상품", 1000);
                var mall = new DMall { Code = "B999", ID = "scmuser", GlobalYN = "0" };
                var working = new DProdWorkingData { codes = new[] { "R1" }, fromState = ProdState.판매대기, RunAction = DAction.Prod상품등록 };
                ProdProcess.StartWokingDo(working, mall, 1, AppWork.GetGroupCode("상품등록", false), false, false);

                DataSet data;
                var job = QueuedJob(ws, "B999", "scmuser", out data);
                Assert.Equal(DAction.상품임시등록, job.action[0]);
                Assert.Equal("세트명: 기본 세트", job.Desc);
                Assert.Equal(new[] { "R1" }, data.Tables["data"].AsEnumerable().Select(r => Convert.ToString(r["code"])).ToArray());
                Assert.Equal("무료", data.Tables["data_set"].Rows[0]["deliv"]);
            }
            try { Directory.Delete(dir, true); } catch { }
        }

        // 갤러리 수집 완료 (WorkBackGround.DoCompleteWorking): the products a gallery job brings back become that account's gallery rows, in place of the earlier ones.
        [Fact]
        public void GalleryCollectResultBecomesTheAccountsGallery()
        {
            using (var m = Setup())
            {
                using (var init = new DBInit()) m.Execute(init.SERVER_PROD_DB_INIT_SQL["gallery"]);
                m.Execute("insert into gallery (site_code, site_id, code) values ('B999', 'gallery1', 'OLD'), ('B999', 'other', 'KEEP')");
                var ws = WorkServer();
                var info = new DShopInfo { site_code = "B999", id = "gallery1", account_code = "test", worker_id = "tester", group_code = "갤러리" };
                info.action.Add(DAction.Prod갤러리수집);
                ws.AddQueue(info);
                int pk = ws.WorkProcess.Max(o => o.pk);
                ws.SetResultObject(pk, new List<DProdData> { new DProdData { slave_reg_code = "G1", name = "갤러리 상품", sprice = 9000 }, new DProdData { slave_reg_code = "G2", name = "둘째" } });

                var result = new DWorkResult();
                typeof(mainForm).Assembly.GetType("EMP.WorkBackGround").GetMethod("DoCompleteWorking").Invoke(null, new object[] { ws.GetProcessInfoByPK(pk), result });
                ws.DeleteProcess(pk);
                Assert.Equal("2건 처리완료", result.msg);
                Assert.Equal(new[] { "G1", "G2", "KEEP" }, m.GetDataSet("select code from gallery order by code", "g").Tables[0].AsEnumerable().Select(r => Convert.ToString(r[0])).ToArray());
                Assert.Equal("9000", m.SelectFieldQuery("select sprice from gallery where code='G1'"));
            }
        }

        // 상품 EXCEL 다운로드 of the main window's product list into file, as its form's [상품기본] work writes it
        static void DownloadProducts(mainForm f, string file)
        {
            using (var form = new TabProdExcelForm(OpenProdTab(f).MasterGrid))
            {
                form.SaveFileName = file;
                typeof(TabProdExcelForm).GetMethod("bg1_DoWork", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, new DoWorkEventArgs(new object[] { "상품기본", false, false, false }) });
            }
        }

        // 상품 엑셀 다운로드 (job 21): the product Excel form's [상품기본] export of the product list writes the listed
        // products into the chosen file, zero dates (as products get them, e.g. made_date) as the grid shows them.
        [Fact]
        public void ProductExcelDownload_WritesTheListedProducts()
        {
            using (var m = Setup())
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "scmuser" } };
                AddProduct(m, "X1", "엑셀 상품", 1500);
                Assert.Equal("0000-00-00", m.SelectFieldQuery("select cast(made_date as char) from shop where code='X1'"));
                var old = Program.mf;
                var f = new mainForm();
                string file = Path.Combine(Path.GetTempPath(), "prd_down_" + Guid.NewGuid().ToString("N") + ".xls");
                try
                {
                    DownloadProducts(f, file);
                    using (var g = new C1.Win.C1FlexGrid.C1FlexGrid())
                    {
                        g.LoadExcel(file, C1.Win.C1FlexGrid.FileFlags.None);
                        var cells = Enumerable.Range(0, g.Rows.Count).SelectMany(r => Enumerable.Range(0, g.Cols.Count).Select(c => Convert.ToString(g[r, c]))).ToList();
                        Assert.Contains("X1", cells);
                        Assert.Contains("엑셀 상품", cells);
                        Assert.Contains("00/00/0000", cells);
                    }
                }
                finally
                {
                    Program.mf = old;
                    f.Dispose();
                    File.Delete(file);
                }
            }
        }

        // 상품 엑셀 다운로드 then 업로드 (수정만): EMP's own [상품기본] download with a changed 판매가 goes back
        // through the upload; the price changes, the zero 제조일자 stays zero and the 유효일자 keeps its date.
        [Fact]
        public void ProductExcelDownload_UploadedBackEditOnly_ChangesThePrice()
        {
            using (var m = Setup())
            {
                AppData.User.ProgramData = new Dictionary<string, string> { { "homeurl", "" } };
                AddProduct(m, "X2", "왕복 상품", 1500);
                m.Execute("update shop set expr_date='2024-03-15' where code='X2'");
                var old = Program.mf;
                var f = new mainForm();
                string file = Path.Combine(Path.GetTempPath(), "prd_round_" + Guid.NewGuid().ToString("N") + ".xls");
                try
                {
                    DownloadProducts(f, file);
                    NPOI.SS.UserModel.IWorkbook wb;
                    using (var fs = File.OpenRead(file)) wb = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                    var sheet = wb.GetSheetAt(0);
                    sheet.GetRow(1).GetCell(sheet.GetRow(0).Cells.First(c => c.StringCellValue == "판매가").ColumnIndex).SetCellValue(16500);
                    using (var fs = File.Create(file)) wb.Write(fs);
                    using (var pig = new ProdUploadProcess(file, ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, ProdUploadProcess.ProdUpoadType.MASTER, true, true, false, false, false, null, null))
                    {
                        pig.ProdUpoadByEXCELorXML(1);
                        Assert.Equal(0, pig.FailedCount);
                    }
                    Assert.Equal("16500", m.SelectFieldQuery("select sprice from shop where code='X2'"));
                    Assert.Equal("0000-00-00 2024-03-15", m.SelectFieldQuery("select concat(made_date, ' ', expr_date) from shop where code='X2'"));
                }
                finally
                {
                    Program.mf = old;
                    f.Dispose();
                    File.Delete(file);
                }
            }
        }

        // 수동 매칭 (job 22): matching a product to a mall's listing code records the link (shop_slave) and puts the
        // trimmed code, the price without separators and the stock on the product's mall row.
        [Fact]
        public void ManualMatch_LinksProductToTheMallListing()
        {
            using (var m = Setup())
            {
                AddProduct(m, "M1", "매칭 상품", 1000);
                m.Insert(AppData.TB_ShopDetailMall, new Dictionary<string, string> { { "code", "M1" }, { "site_code", "B999" }, { "site_id", "scmuser" }, { "slave_state", "판매대기" } }, false);
                var t = new DataTable();
                foreach (var c in new[] { "code", "site_code", "site_code2", "site_id", "slave_reg_code", "slave_reg_code_sub", "slave_reg_edate", "site_sprice", "site_stock" })
                    t.Columns.Add(c);
                t.Rows.Add("M1", "수기몰", "B999", "scmuser", " 987654 ", "", "2030-01-01", "12,900", "7");
                ProdProcess.ProdMatchOne(m, t.Rows[0], true);
                Assert.Equal("987654", m.SelectFieldQuery("select reg_code from shop_slave where code='M1' and site_code='B999' and reg_id='scmuser'"));
                var row = m.GetDataSet("select * from shop_detail_mall where code='M1'", "d").Tables["d"].Rows[0];
                Assert.Equal("987654", row["slave_reg_code"]);
                Assert.Equal(12900m, Convert.ToDecimal(row["site_sprice"]));
                Assert.Equal(7m, Convert.ToDecimal(row["site_stock"]));
            }
        }

        // 엑셀 다운로드 (job 37): the generic Excel form saves the grid it is given (as the pay-back list hands it) to the
        // chosen file.
        [Fact]
        public void GridExcelExport_SavesTheGridToTheChosenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "grid_down_" + Guid.NewGuid().ToString("N") + ".xls");
            using (var g = new C1.Win.C1FlexGrid.C1FlexGrid())
            using (var form = new MakeExcelForm { grid = g, sheetName = "월별정산내역", SaveFileName = file })
            {
                var t = new DataTable();
                t.Columns.Add("정산월");
                t.Columns.Add("금액", typeof(long));
                t.Rows.Add("2024-03", 15000L);
                g.Cols.Fixed = 0;
                g.DataSource = t;
                form.RDSel1.Checked = true;
                form.bg1_DoWork(null, new DoWorkEventArgs(new object[] { form.sheetName }));
            }
            using (var g = new C1.Win.C1FlexGrid.C1FlexGrid())
            {
                g.LoadExcel(file, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                Assert.Equal("2024-03", Convert.ToString(g[1, 0]));
                Assert.Equal("15000", Convert.ToString(g[1, 1]));
            }
            File.Delete(file);
        }

        // 세트관리 (세트 그룹 관리, 전체 판매처): the list shows the account's sets from AMP (GetProdSetList) in its data rows,
        // their names in a column it draws.
        [Fact]
        public void SetManager_ListsTheAccountsSets()
        {
            string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int port;
            using (var amp = AmpTestData.SignIn(AmpTestData.Copy(dir, paid: true), out port))
            {
                AppData.User.ProgramCode = "P0001";
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "scmuser" } };
                using (var f = new TabProdSetManager())
                {
                    f.Show();
                    var list = AllControls(f).OfType<TabProdSetList>().Single();
                    var g = AllControls(f).OfType<BeatGrid>().Single();
                    for (int i = 0; i < 250 && (i < 25 || list.Loading || g.Rows.Count < 3); i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    System.Windows.Forms.Application.DoEvents();
                    int col = g.Cols["name"].Index;
                    var names = Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).Where(r => g.GetCellRect(r, col, false).Width > 0).Select(r => Convert.ToString(g[r, col])).ToList();
                    Assert.Contains("기본 세트", names);
                    Assert.Contains("착불 세트", names);
                }
            }
            try { Directory.Delete(dir, true); } catch { }
        }
    
        // 상품 옵션 › 입력형: the panel saved again, its option changed, without a reload between (the window's save failed
        // at a later step and is retried) replaces the rows it saved; an 입력형 옵션 템플릿 saved from it loads back.
        [Fact]
        public void InputOptPanel_SavedAgainReplacesItsRows_AndATemplateLoadsBack()
        {
            Func<EMP.Common.Detail.TabProdOpt2, C1.Win.C1InputPanel.InputTextBox> box = p => (C1.Win.C1InputPanel.InputTextBox)typeof(EMP.Common.Detail.TabProdOpt2).GetField("inputOpt1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p);
            using (var m = Setup())
            {
                using (var init = new DBInit()) m.Execute(init.SERVER_PROD_DB_INIT_SQL["shop_tpl_detail"]);
                AddProduct(m, "P1", "양말", 1000);
                m.Insert(AppData.TB_ShopOpt, new Dictionary<string, string> { { "code", "P1" }, { "type", "INPUT" }, { "opt1", "이니셜" } }, false);
                using (var p = new EMP.Common.Detail.TabProdOpt2())
                {
                    p.LoadData("P1");
                    box(p).Text = "각인 문구";
                    p.SaveData("P1", true);
                    box(p).Text = "각인 문구 (10자)";
                    p.SaveData("P1", true);
                }
                var rows = m.GetDataSet("select opt1 from shop_opt where code='P1' and type='INPUT'", "o").Tables["o"];
                Assert.Equal(new[] { "각인 문구 (10자)" }, rows.AsEnumerable().Select(o => Convert.ToString(o["opt1"])).ToArray());

                using (var p = new EMP.Common.Detail.TabProdOpt2())
                using (var back = new EMP.Common.Detail.TabProdOpt2())
                {
                    p.SetGridMode(TabOPTGridMode.템플릿용);
                    back.SetGridMode(TabOPTGridMode.템플릿용);
                    box(p).Text = "이름";
                    p.SaveData("templete_code:7", true);
                    back.LoadData("templete_code:7");
                    Assert.Equal("이름", box(back).Text);
                }
            }
        }
}
}
