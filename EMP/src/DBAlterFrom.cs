using CommonLib;
using System;
using System.ComponentModel;
using System.Linq;

namespace EMP
{
    /// <summary>
    /// DB 변경 적용 (로그인 때 AppData.__AlterDB 가 부른다): 나중 버전에서 생긴 테이블(DBInit.getMakeSQLAddTable)이 없으면 만든다.
    /// 주문 테이블(order_*, matching_custom)은 주문DB에, 나머지(커스텀 정리 규칙 user_replace 도: 그 화면은 상품DB 를 읽는다)는 상품DB에.
    /// </summary>
    public class DBAlterFrom : DBWorkForm
    {
        public static readonly string[] AddTables = new[]
        {
            "order_wprice", "order_wprice1", "contacts", "contacts_cate", "contacts_cate_match", "delete_log",
            "shop_detail_mall_content", "shop_preset", "order_custom", "matching_custom",
            "order_master_inven", "shop_opt_inven", "shop_opt_inven_sub", "shop_opt_inven_cmt",
            "order_erp_cmt", "order_telcmt", "shop_opt_coupang", "shop_detail_coupang", "user_replace", "order_beldaro", "order_beldaro_cmt",
        };

        /// <summary>
        /// 나중 버전의 주문 코드가 읽고 쓰는 order_master 열 (이전 DB 에 없으면 더한다; MariaDB ADD COLUMN IF NOT EXISTS)
        /// </summary>
        public static readonly string[][] AddOrderColumns = new[]
        {
            new[] { "erpOrder", "char(1) NOT NULL DEFAULT '0'" },
            new[] { "erpSale", "char(1) NOT NULL DEFAULT '0'" },
            new[] { "sendWMS", "varchar(10) NOT NULL DEFAULT 'none'" },
            new[] { "outshipping1", "char(1) NOT NULL DEFAULT '0'" },
            new[] { "outshipping2", "char(1) NOT NULL DEFAULT '0'" },
            new[] { "outshipping_date", "date NOT NULL DEFAULT '0000-00-00'" },
            new[] { "user_custom_str1", "varchar(255) NOT NULL DEFAULT ''" },
            new[] { "inven_match", "char(1) NOT NULL DEFAULT '0'" },
            new[] { "matchtype", "char(1) NOT NULL DEFAULT '0'" },
            new[] { "leaders_status", "varchar(20) NOT NULL DEFAULT ''" },
            new[] { "leaders_price", "double NOT NULL DEFAULT 0" },
            new[] { "add_deliv_price", "int(11) NOT NULL DEFAULT 0" },
            new[] { "send_leadersYN", "char(1) NOT NULL DEFAULT 'N'" },
            new[] { "sendLF", "varchar(10) NOT NULL DEFAULT 'none'" },
            new[] { "aldalix_state", "varchar(20) NOT NULL DEFAULT ''" },
            new[] { "aldalix_count", "int(11) NOT NULL DEFAULT 0" },
            new[] { "qxpress", "varchar(10) NOT NULL DEFAULT ''" },
            new[] { "labelPrintYN", "char(1) NOT NULL DEFAULT 'X'" },
            new[] { "style_number", "varchar(50) NOT NULL DEFAULT ''" },
            new[] { "currency", "varchar(20) NOT NULL DEFAULT ''" },
            new[] { "sku_code", "varchar(50) NOT NULL DEFAULT ''" },
            new[] { "api_call", "tinyint(1) NOT NULL DEFAULT '0'" },
        };

        /// <summary>
        /// 송장 양식 화면들이 읽고 쓰는 print_deliv_form 열 (택배사, 목록 순서, 한진·우체국 계정과 옵션): DBInit 의 테이블에는 없다
        /// </summary>
        public static readonly string[][] AddPrintDelivFormColumns = new[]
        {
            new[] { "delivey_type", "varchar(20) NOT NULL DEFAULT 'CJ대한통운'" },
            new[] { "rid", "int(11) NOT NULL DEFAULT 0" },
            new[] { "hanjin_id", "varchar(50) NOT NULL DEFAULT ''" },
            new[] { "hanjin_pw", "varchar(50) NOT NULL DEFAULT ''" },
            new[] { "hanjin_delivType", "varchar(20) NOT NULL DEFAULT ''" },
            new[] { "hanjin_boxType", "varchar(10) NOT NULL DEFAULT ''" },
            new[] { "hanjin_boxText", "varchar(10) NOT NULL DEFAULT ''" },
            new[] { "epost_weight", "varchar(20) NOT NULL DEFAULT ''" },
            new[] { "epost_volume", "varchar(20) NOT NULL DEFAULT ''" },
            new[] { "epost_print_option", "varchar(20) NOT NULL DEFAULT ''" },
            new[] { "epost_print_hostnation", "varchar(50) NOT NULL DEFAULT ''" },
        };

        /// <summary>
        /// 상품명 정리 매니저(TabOrderSmartChanger)가 order_replace 에서 읽는 열 (규칙의 쇼핑몰 계정: ALL 은 모든 주문, 적용 순서 rid): DBInit 의 테이블에는 없다
        /// </summary>
        public static readonly string[][] AddOrderReplaceColumns = new[]
        {
            new[] { "site_code", "varchar(60) NOT NULL DEFAULT 'ALL'" },
            new[] { "site_id", "varchar(40) NOT NULL DEFAULT ''" },
            new[] { "rid", "int(11) NOT NULL DEFAULT 0" },
        };

        /// <summary>
        /// 상품 목록 쿼리(TabProdMasterGrid)가 user_siteid(b)에서 읽는 열: DBInit 의 테이블에는 없다
        /// </summary>
        public static readonly string[][] AddSiteIdColumns = new[]
        {
            new[] { "globalYN", "char(1) NOT NULL DEFAULT ''" },
            new[] { "singleYN", "char(1) NOT NULL DEFAULT ''" },
        };

        /// <summary>
        /// 상품 목록 쿼리가 shop_detail_mall(c)에서 읽는 열 (ProdProcess.UpdateLastSetName 이 쓴다): DBInit 의 테이블에는 없다
        /// </summary>
        public static readonly string[][] AddShopDetailMallColumns = new[]
        {
            new[] { "last_set_name", "varchar(200) NOT NULL DEFAULT ''" },
        };

        /// <summary>
        /// 상품 저장(DProdData.ToShopDictionary, 엑셀 업로드)이 shop 에 쓰는 Qoo10 옵션 열: DBInit 의 테이블에는 없다
        /// </summary>
        public static readonly string[][] AddShopColumns = new[]
        {
            new[] { "qoo10_opt_type", "varchar(20) NOT NULL DEFAULT 'NONE'" },
            new[] { "qoo10_opt_type_select", "varchar(20) NOT NULL DEFAULT ''" },
        };

        /// <summary>
        /// 상품 저장(DProdData.ToShopDetailDictionary, 엑셀 업로드)이 shop_detail 에 쓰고 상품창이 읽는 인증번호 열: DBInit 의 테이블에는 없다
        /// </summary>
        public static readonly string[][] AddShopDetailColumns = new[]
        {
            new[] { "sic", "varchar(100) NOT NULL DEFAULT ''" },
            new[] { "sic_type", "varchar(20) NOT NULL DEFAULT ''" },
        };

        /// <summary>
        /// 상품DB user_siteid, shop_detail_mall, shop 과 shop_detail 에 없는 열을 더한다 (더한 열 수). 테이블이 없으면 0.
        /// </summary>
        public static int AddMissingProdColumns(BeatMysql prodDb)
        {
            return AddMissingColumns(prodDb, AppData.TB_SiteID, AddSiteIdColumns) + AddMissingColumns(prodDb, AppData.TB_ShopDetailMall, AddShopDetailMallColumns)
                + AddMissingColumns(prodDb, AppData.TB_Shop, AddShopColumns) + AddMissingColumns(prodDb, AppData.TB_ShopDetail, AddShopDetailColumns);
        }

        /// <summary>
        /// order_master, print_deliv_form 과 order_replace 에 없는 열을 더한다 (더한 열 수). 테이블이 없으면 0.
        /// </summary>
        public static int AddMissingOrderColumns(BeatMysql orderDb)
        {
            return AddMissingColumns(orderDb, AppData.TB_Order, AddOrderColumns) + AddMissingColumns(orderDb, AppData.TB_PrintDelivForm, AddPrintDelivFormColumns)
                + AddMissingColumns(orderDb, AppData.TB_OrderReplace, AddOrderReplaceColumns);
        }

        static int AddMissingColumns(BeatMysql orderDb, string table, string[][] columns)
        {
            if (!orderDb.TableExists(table)) return 0;
            var have = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Data.DataRow r in DBQuery.Select(orderDb,
                "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t", "@t", table).Rows)
            {
                have.Add(Convert.ToString(r[0]));
            }
            var adds = columns.Where(c => !have.Contains(c[0])).ToList();
            if (adds.Count == 0) return 0;
            DBQuery.Execute(orderDb, string.Format("ALTER TABLE `{0}` {1}", table,
                string.Join(", ", adds.Select(c => string.Format("ADD COLUMN IF NOT EXISTS `{0}` {1}", c[0], c[1])))));
            return adds.Count;
        }

        public DBAlterFrom()
        {
            Text = "DB 변경 적용";
            infoLabel.Text = "새 버전에 필요한 DB 테이블을 확인하고 있습니다.";
        }

        public static bool IsOrderTable(string t)
        {
            return t.StartsWith("order_") || t == "matching_custom";
        }

        /// <summary>
        /// 없는 테이블을 만든다 (만든 테이블 수)
        /// </summary>
        public static int AddMissingTables(BeatMysql orderDb, BeatMysql prodDb, Action<int, int, string> progress)
        {
            int made = 0, i = 0;
            using (DBInit init = new DBInit())
            {
                foreach (string t in AddTables)
                {
                    i++;
                    BeatMysql m = IsOrderTable(t) ? orderDb : prodDb;
                    if (progress != null) progress(i, AddTables.Length, t + " 확인중...");
                    if (m.TableExists(t)) continue;
                    string sql = init.getMakeSQLAddTable(t);
                    if (string.IsNullOrEmpty(sql)) continue;
                    DBQuery.Execute(m, sql);
                    made++;
                }
            }
            return made;
        }

        public override void Start()
        {
            Show();
            base.Start();
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            using (BeatMysql m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                int n = AddMissingTables(m, m2, (v, max, msg) => Report(v, max, msg));
                Report(AddTables.Length, AddTables.Length, "주문 테이블 열 확인중...");
                int c = AddMissingOrderColumns(m) + AddMissingProdColumns(m2);
                ResultMessage = "";
                this.InvokeAsync(f => log.Text = string.Format("테이블 {0}개, 주문 열 {1}개 추가", n, c));
            }
        }

        protected override void WorkCompleted()
        {
            if (Failed) base.WorkCompleted();
            Close();
        }
    }
}
