using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
using EMP.VelnoVel.Excel;
using Xunit;

namespace EMP.Tests
{
    // Product area (PRD) against MariaDB on 127.0.0.1 (emp/emp1234, .ci/run): the product tables come from EMP's own DBInit.
    [Collection("ProductsDB")]
    public class ProductsTests
    {
        const string Db = "emp_prod_test";

        // EMP's own connection string (zero dates allowed, as the product tables use them)
        static string Conn(string db)
        {
            return string.Format(AppData.MysqlConStringBase, db, "127.0.0.1", "3306", "emp", "emp1234");
        }

        static readonly object setupLock = new object();
        static bool ready;

        /// <summary>
        /// 상품 DB(빈 테이블)와 AppData.User 를 준비한다
        /// </summary>
        static BeatMysql Setup()
        {
            lock (setupLock)
            {
                if (!ready)
                {
                    using (var m = new BeatMysql(Conn("mysql")))
                    {
                        m.Execute(string.Format("DROP DATABASE IF EXISTS {0}", Db));
                        m.Execute(string.Format("CREATE DATABASE {0} DEFAULT CHARACTER SET utf8", Db));
                    }
                    var init = new DBInit();
                    using (var m = new BeatMysql(Conn(Db)))
                    {
                        foreach (var table in new[] { "shop", "shop_detail", "shop_detail_mall", "shop_opt", "shop_cmt", "shop_cate", "delete_log" })
                            if (init.SERVER_PROD_DB_INIT_SQL.ContainsKey(table)) m.Execute(init.SERVER_PROD_DB_INIT_SQL[table]);
                    }
                    init.Dispose();
                    AppData.User.UserConnProd = Conn(Db);
                    AppData.User.UserConn = Conn(Db);
                    AppData.User.UserID = "tester";
                    AppData.User.ProgramCode = "test";
                    AppData.User.ProgramProdCountNoLimit = true;
                    AppData.User.ProgramVersion = "EMP";
                    ready = true;
                }
                var db = new BeatMysql(Conn(Db));
                foreach (var table in new[] { "shop", "shop_detail", "shop_detail_mall", "shop_opt", "shop_cmt", "shop_cate" })
                    db.Execute("TRUNCATE TABLE " + table);
                return db;
            }
        }

        static void AddProduct(BeatMysql m, string code, string name, int sprice)
        {
            m.Insert(AppData.TB_Shop, new Dictionary<string, string> { { "code", code }, { "name", name }, { "sprice", sprice.ToString() }, { "stock", "5" }, { "wdate", "__FUNC__NOW()" } }, false);
            m.Insert(AppData.TB_ShopDetail, new Dictionary<string, string> { { "code", code } }, false);
        }

        [Fact]
        public void ExcelUpload_NewMasterProduct_IsSavedAndReported()
        {
            using (var m = Setup())
            {
                string file = Path.Combine(Path.GetTempPath(), "prd_upload_" + Guid.NewGuid().ToString("N") + ".xls");
                using (var g = new C1.Win.C1FlexGrid.C1FlexGrid())
                {
                    g.Rows.Fixed = 0; g.Cols.Fixed = 0;
                    g.Rows.Count = 2; g.Cols.Count = 3;
                    g[0, 0] = "업체상품코드"; g[0, 1] = "상품명"; g[0, 2] = "판매가";
                    g[1, 0] = "UP001"; g[1, 1] = "업로드 상품"; g[1, 2] = "12000";
                    g.SaveExcel(file, C1.Win.C1FlexGrid.FileFlags.None);
                }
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
                using (var g = new C1.Win.C1FlexGrid.C1FlexGrid())
                {
                    g.Rows.Fixed = 0; g.Cols.Fixed = 0;
                    g.Rows.Count = 2; g.Cols.Count = 2;
                    g[0, 0] = "업체상품코드"; g[0, 1] = "상품명";
                    g[1, 0] = "UP002"; g[1, 1] = "새 상품";
                    g.SaveExcel(file, C1.Win.C1FlexGrid.FileFlags.None);
                }
                using (var pig = new ProdUploadProcess(file, ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, ProdUploadProcess.ProdUpoadType.MASTER, true, true, false, false, false, null, null))
                {
                    pig.ProdUpoadByEXCELorXML(1);
                    Assert.Equal(1, pig.FailedCount);
                }
                Assert.Equal(0, m.SelectCountQuery("select count(*) from shop where code='UP002'"));
            }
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
            using (var m = Setup())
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
    }
}
