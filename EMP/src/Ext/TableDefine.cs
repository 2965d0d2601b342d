/*
 * Builds one shared catalog of field-name tables and answers lookups against it. Each table key is
 * either an AppData table-name constant or a literal such as "PROD_EXCEL". It maps to a dictionary
 * from a column or field key to a display label or an XML tag. The private constructor fills every
 * table in one pass and reads several AppData.User settings that add, drop or swap columns, so the
 * catalog reflects those settings as they stood when the type was initialized. GetName turns a key
 * into its label, with a fallback. GetNameR searches from a label back to its key. GetNames
 * returns a whole table, and each static helper fixes GetName to one table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EMP.Ext
{
    /// <summary>
    /// Only one object of this class exists: the constructor is private and the static readonly
    /// field below holds the single instance.
    /// </summary>
    class TableDefine
    {
        /// <summary>
        /// Built by the static field initializer during type initialization. Static initializers
        /// run in textual order, so this runs before NoNameDefault is assigned; the constructor
        /// never reads NoNameDefault, so that order has no effect on the tables.
        /// </summary>
        static readonly TableDefine instance = new TableDefine();
        /// <summary>
        /// Returned by GetName whenever a table or field key is absent. GetName reads this field on
        /// every call, so assigning a new value changes every later fallback. GetNameR does not use
        /// it and returns an empty string instead.
        /// </summary>
        static public string NoNameDefault = "알수없는이름";

        /// <summary>
        /// Entry point for all the static helpers below. Each of them calls GetName on this one
        /// object.
        /// </summary>
        public static TableDefine Instance
        {
            get
            {
                try
                {
                    // Hands back the object created by the static initializer; no new object is
                    // built here.
                    return instance;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Outer key is the table name. Each inner dictionary maps a field key to its label, or to
        /// an XML tag in the *_XML tables; ORDER_XML is keyed the other way round. Both levels use
        /// the default string comparer, so every lookup is ordinal and case-sensitive.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _TableDefines = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Reads AppData table constants and AppData.User flags exactly once, so the user settings
        /// must already be in place when the type is first initialized. Dictionary.Add throws
        /// ArgumentException for a key already in the same dictionary, and the outer Add throws for
        /// a repeated table name, including when two AppData constants hold the same string. Any
        /// such throw ends the whole build at that point.
        /// </summary>
        private TableDefine()
        {
            try
            {
                // 테이블 필드 정의 추가하기 @@@@
                // MariaDB의 필드명과 항목명 붙여넣기 (SQL: DESC reg_order_amas 하고 Field, Comment 데이터를 붙여넣기 함)
                // UI에서 만든 항목명 붙여넣기 (UI 소스를 붙여넣기 한 다음에 각필드에 대한 항목값 하나씩 붙여넣기 함.)

                string tb;
                // Reused for every table: after each outer Add, t is set to the dictionary just
                // stored under tb, so every following t.Add writes into that table.
                Dictionary<string, string> t;

                tb = AppData.TB_Order;
                // Adds the empty table first and then fetches it back through the indexer, so t
                // refers to the very object stored in _TableDefines. Every block below repeats
                // this add-then-fetch pattern.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                // Order columns mapped to their screen labels. These keys are what GetOrderName
                // accepts, for example GetOrderName("sendno") returns the tracking-number label.
                t.Add("number", "DB번호");
                t.Add("site_code", "사이트");
                t.Add("site_id", "판매자ID");
                t.Add("wdate", "등록일");
                t.Add("odate", "주문일");
                t.Add("cdate", "결제일");
                t.Add("ddate", "배송예정일");
                t.Add("state_date", "상태변경일");
                t.Add("deli_date", "송장전송일");
                t.Add("remit_date", "정산예정일");
                t.Add("state", "상태");
                t.Add("state_old", "직전상태");
                t.Add("state_msg", "상태비고");
                t.Add("ocode", "원주문번호");
                t.Add("pay_method", "결제방법");
                t.Add("pcode", "사이트상품코드");
                t.Add("pcode2", "판매자상품코드");
                t.Add("pname", "상품명");
                t.Add("pname2", "홍보문구");
                t.Add("popt", "옵션");
                t.Add("wprice1", "원가");
                t.Add("wprice2", "공급가");
                t.Add("price", "판매가");
                t.Add("price1", "판매단가");
                t.Add("count", "주문수량");
                t.Add("deliv_method", "배송방법");
                t.Add("deliv_price", "배송비");
                t.Add("oaid", "주문자ID");
                t.Add("oname", "주문자명");
                t.Add("otel", "주문자전화");
                t.Add("ohtel", "주문자핸드폰");
                t.Add("oemail", "주문자E-mail");
                t.Add("gname", "수령자명");
                t.Add("gtel", "수령자전화");
                t.Add("ghtel", "수령자핸드폰");
                t.Add("gzip", "배송지우편번호");
                t.Add("gaddress", "배송지주소");
                t.Add("msg", "배송메세지");
                t.Add("msg2", "관리자메모");
                t.Add("msg3", "관리자CS");
                t.Add("fee", "판매수수료");
                t.Add("tax_doc", "과세여부");
                t.Add("sender", "배송사");
                t.Add("sendno", "송장번호");
                t.Add("master_code", "마스터상품코드");
                t.Add("popt_plus", "추가구매옵션");
                t.Add("popt_plus_price", "추가구매옵션금액");
                t.Add("notice_msg", "기타메세지");
                t.Add("popt_price", "옵션금액");
                // Carries the same label as ocode. A GetNameR search by that label returns
                // whichever of the two keys the dictionary enumerates first.
                t.Add("srcno", "원주문번호");
                t.Add("bonus", "사은품");
                t.Add("gname_eng", "영문이름");
                t.Add("gprivate_no", "주민등록번호");
                t.Add("wid", "등록자");
                t.Add("customer", "거래처");
                t.Add("note", "한줄메모");
                t.Add("qxpress", "Qxpress 사용여부");
                // Added for every user here, whereas in TB_Shop and the upload tables sku_code
                // depends on the OrderStock flag.
                t.Add("sku_code", "SKU 코드");
                // Only one of these three branches runs, checked in this order. A user with
                // drateroCustom set never gets add_deliv_price or the user_custom_str6 to
                // user_custom_str8 fields, even when the other condition also holds.
                if (AppData.User.drateroCustom)
                {
                    // Uses the same label as sku_code just above, so with this flag the table
                    // holds two keys with one label.
                    t.Add("user_custom_str1", "SKU 코드");
                }
                else if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                {
                    // Reached only when drateroCustom is false. ProgramVersion.Equals is an
                    // instance call, so a null ProgramVersion throws here, and the catch at the
                    // end of the constructor then leaves every later table unbuilt.
                    t.Add("add_deliv_price", "추가배송비");
                }else if (AppData.User.MelbenoCustom)
                {
                    // Reached only when neither earlier condition holds. It adds three custom
                    // string columns, keys 6 to 8, with their own labels.
                    t.Add("user_custom_str6", "물류입고일");
                    t.Add("user_custom_str7", "귀책");
                    t.Add("user_custom_str8", "물류반출일");
                }

                // XML 출력정의 --------------------------------------------------------------------------
                tb = "ORDER_XML";
                // Unlike the other tables, ORDER_XML is keyed by the Korean label and maps it to
                // an XML tag. GetName here takes a label, and GetNameR finds the label from a tag.
                // For example, GetNameR("ORDER_XML", "orderdate", true) upper-cases the tag to
                // "ORDERDATE" and returns the order-date label key.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("주문일", "ORDERDATE");
                t.Add("마스터상품코드", "MASTERCODE");
                t.Add("상품코드", "PRODCODE");
                t.Add("주문번호", "ORDERCODE");
                t.Add("상품명", "PRODNAME");
                t.Add("옵션", "OPTION");
                t.Add("수량", "COUNT");
                t.Add("판매가", "PRICE");
                t.Add("공급가", "SUPPLYPRICE");
                t.Add("원가", "COSTPRICE");
                t.Add("추가구매옵션", "PLUSOPTION");
                t.Add("배송료", "DELIVPRICE");
                t.Add("배송방법", "DELIVMETHOD");
                t.Add("주문자", "ORDERNAME");
                t.Add("주문자전화", "ORDERTEL");
                t.Add("주문자핸드폰", "ORDERHTEL");
                t.Add("주문자이메일", "ORDEREMAIL");
                t.Add("수령자", "RECIPIENTNAME");
                t.Add("전화", "RECIPIENTTEL");
                t.Add("핸드폰", "RECIPIENTHTEL");
                t.Add("수령자영문이름", "RECIPIENTNAMEENG");
                t.Add("수령자주민등록번호(통관용)", "GPRIVATENO");
                t.Add("우편번호", "RECIPIENTZIP");
                t.Add("주소", "RECIPIENTADDRESS");
                t.Add("배송메세지", "MSG");
                t.Add("배송사명", "SENDER");
                t.Add("송장번호", "SENDERNO");
                t.Add("사은품", "BONUS");

                // XML 송장전송 --------------------------------------------------------------------------
                tb = "ORDER_DELIVERY_XML";
                // Three entries: the order key and the two shipping columns of TB_Order (courier
                // and tracking number), each mapped to the XML tag sent with a shipping-number
                // upload.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "NUMBER");
                t.Add("sender", "SENDERCODE");
                t.Add("sendno", "SENDNUMBER");

                // mariaDB 필드명

                tb = AppData.TB_Shop;
                // Product columns keyed as in TB_Shop, labelled for GetProdName. single_name3 and
                // single_site_sprice reuse the labels of name3 and site_sprice, which matters to a
                // reverse search by label.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "관리상품코드");
                t.Add("name", "상품명");
                t.Add("name2", "홍보문구");
                t.Add("name_short", "요약상품명");
                t.Add("bonus", "사은품");
                t.Add("model", "모델명");
                t.Add("brand", "브랜드");
                t.Add("maker", "제조사");
                t.Add("tax", "과세여부");
                t.Add("sprice", "판매가");
                t.Add("stock", "판매수량");
                t.Add("nprice", "시중가");
                t.Add("wprice1", "원가");
                t.Add("wprice2", "공급가");
                t.Add("deliv_fee", "배송비");
                t.Add("deliv", "배송방법");
                t.Add("madein", "원산지");
                t.Add("made_date", "제조일");
                t.Add("expr_date", "유효일");
                t.Add("keyword1", "주제어1");
                t.Add("keyword2", "주제어2");
                t.Add("keyword3", "주제어3");
                t.Add("keyword4", "주제어4");
                t.Add("keyword5", "주제어5");
                t.Add("customer", "거래처");
                t.Add("name3", "사이트상품명");
                t.Add("site_stock", "사이트판매수량");
                t.Add("site_sprice", "사이트판매가");
                t.Add("deliv_fee2", "사이트배송비");
                t.Add("deliv2", "사이트배송방법");
                t.Add("note2", "한줄메모");
                t.Add("eng_name", "영어상품명");
                t.Add("china_name", "중국어상품명");
                t.Add("japan_name", "일본어상품명");
                t.Add("weight", "상품무게");
                t.Add("leaders_state", "리더스상태");
                t.Add("leaders_price", "리더스가격");
                t.Add("single_name3", "사이트상품명");
                t.Add("single_site_sprice", "사이트판매가");
                // These three stock keys depend on the same OrderStock flag in five tables: this
                // one, PROD_EXCEL, PROD_XML, PROD_OPT_EXCEL and PROD_OPT_XML. Without the flag,
                // GetName for any of them falls back to NoNameDefault.
                if (AppData.User.OrderStock)
                {
                    t.Add("sku_code", "SKU코드");
                    t.Add("stock_real", "실재고");
                    t.Add("stock_safe", "안전재고");
                }
                // Here prodEtcAddCustom alone adds etc. PROD_EXCEL below adds etc only when
                // MelbenoCustom is also set.
                if (AppData.User.prodEtcAddCustom)
                {
                    t.Add("etc", "지방배송비");
                }

            // 상품업로드용--------------------------------------------------------------------------

            tb = "PROD_EXCEL";
                // Labels for the bulk product upload sheet. Most keys match TB_Shop, but code,
                // wprice2, made_date and bonus carry different labels, and expr_date2 takes the
                // place of expr_date.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "업체상품코드");
                t.Add("model", "모델명");
                t.Add("brand", "브랜드");
                t.Add("maker", "제조사");
                t.Add("madein", "원산지");
                t.Add("name", "상품명");
                t.Add("name2", "홍보문구");
                t.Add("name_short", "요약상품명");
                t.Add("cate_code", "카테고리코드");
                t.Add("tid", "사용자분류명");
                t.Add("nprice", "시중가");
                t.Add("wprice1", "원가");
                t.Add("wprice2", "표준공급가");
                t.Add("sprice", "판매가");
                t.Add("deliv", "배송방법");
                t.Add("deliv_fee", "배송비");
                t.Add("tax", "과세여부");
                t.Add("stock", "판매수량");
                t.Add("made_date", "제조일자");
                t.Add("expr_date2", "유효일자");
                t.Add("bonus", "사은품내용");
                t.Add("customer", "거래처");
                // 인증구분
                t.Add("use_cert", "인증구분");
                t.Add("eng_name", "영어상품명");
                t.Add("china_name", "중국어상품명");
                t.Add("japan_name", "일본어상품명");
                t.Add("weight", "상품무게");
                t.Add("leaders_state", "리더스상태");
                t.Add("leaders_price", "리더스가격");

                // Images 1 to 10. img5 alone is labelled as a GIF-creation column rather than a
                // fifth image URL, and PROD_XML maps it to MAKEGIF to match.
                t.Add("img1", "이미지1URL");
                t.Add("img2", "이미지2URL");
                t.Add("img3", "이미지3URL");
                t.Add("img4", "이미지4URL");
                t.Add("img5", "GIF생성");
                t.Add("img6", "이미지6URL");
                t.Add("img7", "이미지7URL");
                t.Add("img8", "이미지8URL");
                t.Add("img9", "이미지9URL");
                t.Add("img10", "이미지10URL");

                // content, content2 and content3 are kept apart from the per-language content keys
                // further down.
                t.Add("content", "상세설명");
                t.Add("content2", "추가상세설명");
                t.Add("content3", "광고/홍보");
                t.Add("keyword", "키워드");

                // 인증추가 - 단일상품인증정보
                t.Add("cert", "인증정보");
                // Certificate information is kept as a pair: cert holds the data and pcertDate its
                // date. PROD_XML sends them as CERT and CERT_DATE.
                t.Add("pcertDate", "인증일");
            t.Add("eng_content", "영어상세설명");
                t.Add("china_content", "중국어상세설명");
                t.Add("japan_content", "일본어상세설명");
                t.Add("aldalix_content", "티몬상세설명");      // 현재형상에서  content3 변수 티몬설명으로 사용중. 변수명 변경시 영향도 확인 필요
                t.Add("eng_keyword", "영어키워드");
                t.Add("china_keyword", "중국어키워드");
                t.Add("japan_keyword", "일본어키워드");
                t.Add("made_country", "생산지국가");
                t.Add("hs_code", "전세계배송코드");
                t.Add("pack_method", "포장방법");
                t.Add("size", "사이즈");
                t.Add("imgtag", "추가정보입력사항");
                t.Add("opt_type_select", "옵션구분");
                t.Add("select_opt", "선택옵션");
                t.Add("input_opt", "입력형옵션");
                t.Add("opt_type", "옵션타입");
                t.Add("use_addopt", "추가구매옵션");
                t.Add("cate_code2", "개별카테고리");
                // siil_data is the detail-code column. The loop that follows adds its 22 numbered
                // detail values.
                t.Add("siil_data", "상품상세코드");
                // Adds siil_data1 to siil_data22, each labelled with the same number; for example,
                // i = 7 gives key siil_data7. Together with siil_data that makes 23 detail keys.
                // PROD_XML, PROD_TPL_INFO_EXCEL, PROD_INFO_EXCEL, PROD_INFO_XML and
                // PROD_COUPANG_EXCEL use the same 1 to 22 range, so a change to the count has to
                // be made in each.
                for (int i = 1; i <= 22; i++)
                {
                    t.Add(string.Format("siil_data{0}", i.ToString()), string.Format("상품상세{0}", i.ToString()));
                }
                // Requires both flags, unlike TB_Shop, where prodEtcAddCustom alone is enough.
                if (AppData.User.prodEtcAddCustom && AppData.User.MelbenoCustom)
                {
                    t.Add("etc", "지방배송비");
                }
                // note is added after the conditional etc, so it is present whatever the flags
                // are.
                t.Add("note", "한줄메모");
                if (AppData.User.OrderStock)
                {
                    t.Add("sku_code", "SKU코드");
                    t.Add("stock_real", "실재고");
                    t.Add("stock_safe", "안전재고");
                }
                // sic closes the table for every flag combination, so it is present regardless of
                // OrderStock.
                t.Add("sic", "표준산업코드");
                // head - 상품업로드용  XML
                tb = "PROD_XML";
                // Maps product field keys to XML tag names for the upload request. Compared with
                // PROD_EXCEL it adds edit_slave_price, misc1 to misc5, edit_image and slave_info.
                // It splits keyword into keyword1 to keyword5, and it has neither opt_type nor
                // etc.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "CODE");
                t.Add("model", "MODEL");
                t.Add("brand", "BRAND");
                t.Add("maker", "MAKER");
                t.Add("madein", "MADEIN");
                // name goes to BASETEXT rather than a NAME tag. For example, GetNameR("PROD_XML",
                // "BASETEXT", false) returns "name".
                t.Add("name", "BASETEXT");
                t.Add("name2", "NAME2");
                t.Add("eng_name", "ENG_NAME");
                t.Add("china_name", "CN_NAME");
                t.Add("name_short", "NAME_SHORT");
                t.Add("cate_code", "CCODE");
                t.Add("tid", "GROUP_NAME");
                t.Add("nprice", "NPRICE");
                t.Add("wprice1", "WPRICE1");
                t.Add("wprice2", "WPRICE2");
                t.Add("sprice", "PRICE");
                t.Add("deliv", "DELIV");
                t.Add("deliv_fee", "DELIV_PRICE");
                t.Add("tax", "TAX");
                // stock is sent under the S1 tag.
                t.Add("stock", "S1");
                t.Add("bonus", "BONUS");
                t.Add("made_date", "MADE_DATE");
                t.Add("expr_date2", "EXPR_DATE");
                t.Add("edit_slave_price", "EDIT_SLAVE_PRICE");
                t.Add("misc1", "MISC1");
                t.Add("misc2", "MISC2");
                t.Add("misc3", "MISC3");
                t.Add("misc4", "MISC4");
                t.Add("misc5", "MISC5");
                t.Add("customer", "CUSTOMER");
                // 인증구분
                t.Add("use_cert", "USE_CERT");
                t.Add("japan_name", "JPN_NAME");
                t.Add("weight", "WEIGHT");
                t.Add("leaders_state", "LEADERS_STATE");
                t.Add("leaders_price", "LEADERS_PRICE");
                // note goes to USERMEMO, the same tag PROD_SLAVE_XML uses for note2.
                t.Add("note", "USERMEMO");

                // Image keys map to URL1 to URL10, except img5, which maps to MAKEGIF to match its
                // PROD_EXCEL label.
                t.Add("img1", "URL1");
                t.Add("img2", "URL2");
                t.Add("img3", "URL3");
                t.Add("img4", "URL4");
                t.Add("img5", "MAKEGIF");
                t.Add("img6", "URL6");
                t.Add("img7", "URL7");
                t.Add("img8", "URL8");
                t.Add("img9", "URL9");
                t.Add("img10", "URL10");
                t.Add("edit_image", "EDIT_IMAGE");

                t.Add("content", "CONTENT");
                t.Add("content2", "CONTENT2");
                t.Add("content3", "CONTENT3");
                t.Add("aldalix_content", "CONTENT_ALDALIX");
                t.Add("keyword1", "KEYWORD1");
                t.Add("keyword2", "KEYWORD2");
                t.Add("keyword3", "KEYWORD3");
                t.Add("keyword4", "KEYWORD4");
                t.Add("keyword5", "KEYWORD5");
                // 인증추가 - 단일상품인증정보
                t.Add("cert", "CERT");
                t.Add("pcertDate", "CERT_DATE");
            t.Add("eng_content", "CONTENT_ENG");
                t.Add("china_content", "CONTENT_CN");
                t.Add("japan_content", "CONTENT_JPN");
                t.Add("eng_keyword", "KEYWORD_ENG");
                t.Add("china_keyword", "KEYWORD_CN");
                t.Add("japan_keyword", "KEYWORD_JPN");
                t.Add("made_country", "MADE_COUNTRY");
                t.Add("hs_code", "HS_CODE");
                t.Add("pack_method", "PACK_METHOD");
                t.Add("size", "PROD_SIZE");
                t.Add("imgtag", "IMG_TAG");
                t.Add("opt_type_select", "OPT_TYPE_SELECT");
                // The three option keys share one tag family: select_opt to SUBTEXT, input_opt to
                // SUBTEXT2 and use_addopt to SUBTEXT3.
                t.Add("select_opt", "SUBTEXT");
                t.Add("input_opt", "SUBTEXT2");
                t.Add("use_addopt", "SUBTEXT3");
                t.Add("cate_code2", "CATEGORYTEXT");
                t.Add("slave_info", "SLAVEINFO");
                // First detail set. siil_data carries the detail code as SIIL_CODE1 and the loop
                // adds SIIL_DETAIL1 to SIIL_DETAIL22.
                t.Add("siil_data", "SIIL_CODE1");
                for (int i = 1; i <= 22; i++)
                {
                    t.Add(string.Format("siil_data{0}", i.ToString()), string.Format("SIIL_DETAIL{0}", i.ToString()));
                }
                // Second detail set. The _2 suffix keeps every key apart from the first set: i = 3
                // adds siil_data3_2 to SIIL_DETAIL3_2 next to siil_data3 to SIIL_DETAIL3.
                // siil_data_2 also differs from siil_data2, so the two loops add 44 keys with no
                // clash.
                t.Add("siil_data_2", "SIIL_CODE2");
                for (int i = 1; i <= 22; i++)
                {
                    t.Add(string.Format("siil_data{0}_2", i.ToString()), string.Format("SIIL_DETAIL{0}_2", i.ToString()));
                }
                if (AppData.User.OrderStock)
                {
                    t.Add("sku_code", "SKU_CODE");
                    t.Add("stock_real", "STOCK_REAL");
                    t.Add("stock_safe", "STOCK_SAFE");
                }
                // sic is added after the OrderStock block, the same place it takes in PROD_EXCEL.
                t.Add("sic", "SIC");

                // 글로벌몰 수정 - 상품업로드용 쿠텐엑셀
                tb = "PROD_GLOBAL_EXCEL";
                // Labels for the global-mall product sheet. name and title carry the same label,
                // so GetNameR by that label can return only one of them. realStock and SafetyStock
                // are spelled with different casing from the stock_real and stock_safe keys used
                // elsewhere, and lookups are case-sensitive.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "업체상품코드");
                t.Add("sku_code", "SKU코드");
                t.Add("tid", "사용자분류명");
                t.Add("sic", "표준산업코드");
                t.Add("madein", "원산지");
                t.Add("languageTitle", "상품명구분");
                t.Add("name", "상품명");
                t.Add("title", "상품명");
                t.Add("shortTitle", "단축상품명");
                t.Add("model", "모델명");
                t.Add("briefDescription", "간략설명");
                t.Add("material", "소재");
                t.Add("gift", "사은품");
                t.Add("sellPrice", "판매가");
                t.Add("referencePrice", "참고가격");
                t.Add("quantity", "판매수량");
                t.Add("realStock", "실재고");
                t.Add("SafetyStock", "안전재고");
                t.Add("imgUseMode", "이미지구분");
                t.Add("img1", "이미지1");
                t.Add("img2", "이미지2");
                t.Add("img3", "이미지3");
                t.Add("img4", "이미지4");
                t.Add("img5", "이미지5");
                t.Add("img6", "이미지6");
                t.Add("img7", "이미지7");
                t.Add("img8", "이미지8");
                t.Add("img9", "이미지9");
                t.Add("add_content", "추가정보");
                t.Add("select_opt", "선택형옵션");
                t.Add("use_addopt", "추가구매옵션");
                t.Add("content", "상세설명");
                // 옵션없음상품 추가내용
                t.Add("qidcontent_1", "큐텐ID(1)");
                t.Add("qidcontent_2", "큐텐ID(2)");
                t.Add("qidcontent_3", "큐텐ID(3)");
                t.Add("qidcontent_4", "큐텐ID(4)");
                t.Add("qidcontent_5", "큐텐ID(5)");
                t.Add("qcontent_1", "큐텐상세설명(1)");
                t.Add("qcontent_2", "큐텐상세설명(2)");
                t.Add("qcontent_3", "큐텐상세설명(3)");
                t.Add("qcontent_4", "큐텐상세설명(4)");
                t.Add("qcontent_5", "큐텐상세설명(5)");

                // 글로벌몰 수정 - 상품업로드용 쿠텐XML
                tb = "PROD_GLOBAL_XML";
                // XML tags for the global-mall upload. Several columns use different keys here
                // than in PROD_GLOBAL_EXCEL: model becomes modelTitle_1, sellPrice becomes
                // sellPrice_1, referencePrice becomes sellReferencePrice_1 and title becomes
                // prodTitle_1. Matching by key between the two tables therefore works only for the
                // shared keys.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "CODE");
                t.Add("sku_code", "SKUCODE");
                t.Add("sic", "SIC");
                t.Add("modelTitle_1", "MODELTITLE_1");
                t.Add("materialTitle_1", "MATERIALTITLE_1");
                t.Add("giftTitle_1", "GIFTTITLE_1");
                t.Add("madein", "MADEIN");
                // The product title goes to BASETEXT, the same tag PROD_XML uses for name.
                t.Add("prodTitle_1", "BASETEXT");
                t.Add("shortTitle_1", "SHORTTITLE_1");
                t.Add("simpleExplainTitle_1", "SIMPLEEXPLAINTITLE_1");
                t.Add("tid", "GROUPNAME");
                t.Add("sellReferencePrice_1", "SELLREFERENCEPRICE_1");
                t.Add("sellPrice_1", "SELLPRICE_1");
                t.Add("quantity", "QUANTITY");
                t.Add("realStock", "REALSTOCK");
                t.Add("SafetyStock", "SAFETYSTOCK");
                t.Add("imgUseMode", "IMAGEMODE");
                t.Add("img1", "URL1");
                t.Add("img2", "URL2");
                t.Add("img3", "URL3");
                t.Add("img4", "URL4");
                t.Add("img5", "URL5");
                t.Add("img6", "URL6");
                t.Add("img7", "URL7");
                t.Add("img8", "URL8");
                t.Add("img9", "URL9");
                t.Add("edit_image", "EDIT_IMAGE");
                t.Add("add_content", "ADDCONTENT");
                t.Add("content", "CONTENT");
                t.Add("select_opt", "SELECTOPT");
                t.Add("use_addopt", "ADDOPT");
                // 옵션없음상품 추가내용
                t.Add("qidcontent_1", "QIDCONTENT1");
                t.Add("qidcontent_2", "QIDCONTENT2");
                t.Add("qidcontent_3", "QIDCONTENT3");
                t.Add("qidcontent_4", "QIDCONTENT4");
                t.Add("qidcontent_5", "QIDCONTENT5");
                t.Add("qcontent_1", "QCONTENT1");
                t.Add("qcontent_2", "QCONTENT2");
                t.Add("qcontent_3", "QCONTENT3");
                t.Add("qcontent_4", "QCONTENT4");
                t.Add("qcontent_5", "QCONTENT5");
                t.Add("prodNameType_1", "PRODNAMETYPE_1");
                t.Add("imgtag", "IMG_TAG");

                // 엔소고 수정 - 상품업로드용 엔소고 엑셀
                tb = "PROD_ENSOGO_EXCEL";
                // Labels for the second global sheet. stock_real and stock_safe are present here
                // for every user, unlike the OrderStock-gated tables. weight is labelled in
                // kilograms, while PROD_OPT_EXCEL labels its weight in grams.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "업체상품코드");
                t.Add("sku_code", "SKU코드");
                t.Add("tid", "사용자분류명");
                t.Add("sic", "표준산업코드");
                t.Add("languageName", "상품명구분");
                t.Add("name", "상품명");
                t.Add("brand", "브랜드");
                t.Add("languageKeyword", "키워드구분");
                t.Add("keyword", "키워드");
                t.Add("sprice", "판매가");
                t.Add("nprice", "시중가");
                t.Add("stock", "판매수량");
                t.Add("stock_real", "실재고");
                t.Add("stock_safe", "안전재고");
                t.Add("weight", "상품무게(kg)");
                t.Add("imgUseMode", "이미지구분");
                t.Add("img1", "이미지1");
                t.Add("img2", "이미지2");
                t.Add("img3", "이미지3");
                t.Add("img4", "이미지4");
                t.Add("img5", "이미지5");
                t.Add("img6", "이미지6");
                t.Add("img7", "이미지7");
                t.Add("img8", "이미지8");
                t.Add("img9", "이미지9");
                t.Add("img10", "이미지10");
                t.Add("select_opt", "선택형옵션");
                t.Add("cate_code2", "엔소고개별카테고리");
                t.Add("content", "상세설명");
                // 옵션없음상품 추가내용
                t.Add("eidcontent_1", "엔소고ID(1)");
                t.Add("eidcontent_2", "엔소고ID(2)");
                t.Add("eidcontent_3", "엔소고ID(3)");
                t.Add("eidcontent_4", "엔소고ID(4)");
                t.Add("eidcontent_5", "엔소고ID(5)");
                t.Add("econtent_1", "엔소고상세설명(1)");
                t.Add("econtent_2", "엔소고상세설명(2)");
                t.Add("econtent_3", "엔소고상세설명(3)");
                t.Add("econtent_4", "엔소고상세설명(4)");
                t.Add("econtent_5", "엔소고상세설명(5)");

                // 엔소고 수정 - 상품업로드용 엔소고XML
                tb = "PROD_ENSOGO_XML";
                // Holds the same key set as PROD_ENSOGO_EXCEL, so a field key read from that sheet
                // maps directly to its tag here. name again goes to BASETEXT.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "CODE");
                t.Add("sku_code", "SKUCODE");
                t.Add("tid", "GROUPNAME");
                t.Add("sic", "SIC");
                t.Add("languageName", "LANGUAGENAME");
                t.Add("name", "BASETEXT");
                t.Add("brand", "BRAND");
                t.Add("languageKeyword", "LANGUAGEKEYWORD");
                t.Add("keyword", "KEYWORD");
                t.Add("sprice", "SELLPRICE");
                t.Add("nprice", "NPRICE");
                t.Add("stock", "STOCK");
                t.Add("stock_real", "REALSTOCK");
                t.Add("stock_safe", "SAFETYSTOCK");
                t.Add("weight", "WEIGHT");
                t.Add("imgUseMode", "IMAGEMODE");
                t.Add("img1", "URL1");
                t.Add("img2", "URL2");
                t.Add("img3", "URL3");
                t.Add("img4", "URL4");
                t.Add("img5", "URL5");
                t.Add("img6", "URL6");
                t.Add("img7", "URL7");
                t.Add("img8", "URL8");
                t.Add("img9", "URL9");
                t.Add("img10", "URL10");
                t.Add("select_opt", "SELECTOPT");
                t.Add("cate_code2", "CATEGORYTEXT");
                t.Add("content", "CONTENT");
                // 옵션없음상품 추가내용
                t.Add("eidcontent_1", "EIDCONTENT1");
                t.Add("eidcontent_2", "EIDCONTENT2");
                t.Add("eidcontent_3", "EIDCONTENT3");
                t.Add("eidcontent_4", "EIDCONTENT4");
                t.Add("eidcontent_5", "EIDCONTENT5");
                t.Add("econtent_1", "ECONTENT1");
                t.Add("econtent_2", "ECONTENT2");
                t.Add("econtent_3", "ECONTENT3");
                t.Add("econtent_4", "ECONTENT4");
                t.Add("econtent_5", "ECONTENT5");

                // 상품옵션업로드용
                tb = "PROD_OPT_EXCEL";
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                // code here is the master product code that each option row belongs to.
                t.Add("code", "마스터상품코드");
                //ExcelUtil 에서 옵션타입을 "3" 으로 설정해서 처리함.
                t.Add("type", "옵션타입");
                t.Add("opt_type_select", "옵션구분");
                t.Add("misc1", "옵션타입명1");
                t.Add("opt1", "옵션명1");
                t.Add("misc2", "옵션타입명2");
                t.Add("opt2", "옵션명2");
                t.Add("misc3", "옵션타입명3");
                t.Add("opt3", "옵션명3");
                t.Add("price", "가격");
                t.Add("stock", "수량");
                // Same three stock keys and the same flag as PROD_OPT_XML below, so the sheet and
                // the XML stay in step.
                if (AppData.User.OrderStock)
                {
                    t.Add("sku_code", "SKU코드");
                    t.Add("stock_real", "실재고");
                    t.Add("stock_safe", "안전재고");
                }
                // Option weight is labelled in grams, as an addition to the product weight.
                t.Add("weight", "추가무게(g)");
                t.Add("manage_code", "유저관리코드");
                t.Add("soldout", "품절여부");
                t.Add("barcode_user", "바코드");

                // 상품옵션업로드용XML
                tb = "PROD_OPT_XML";
                // Holds the same key set as PROD_OPT_EXCEL, including the three OrderStock-gated
                // keys, each mapped to an OPT-prefixed tag.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "MASTERCODE");
                t.Add("type", "OPTTYPE");
                t.Add("opt_type_select", "OPTTYPESUB");
                t.Add("misc1", "OPTTITLE1");
                t.Add("opt1", "OPTNAME1");
                t.Add("misc2", "OPTTITLE2");
                t.Add("opt2", "OPTNAME2");
                t.Add("misc3", "OPTTITLE3");
                t.Add("opt3", "OPTNAME3");
                t.Add("price", "OPTPRICE");
                t.Add("stock", "OPTSTOCK");
                if (AppData.User.OrderStock)
                {
                    t.Add("sku_code", "SKUCODE");
                    t.Add("stock_real", "OPTSTOCKREAL");
                    t.Add("stock_safe", "OPTSTOCKSAFE");
                }
                t.Add("weight", "OPTWEIGHT");
                t.Add("manage_code", "OPTUSERCODE");
                t.Add("soldout", "OPTSOLDOUT");
                t.Add("barcode_user", "OPTBARCODE");

                // 상품옵션이미지 업로드
                tb = "PROD_OPTIMG_EXCEL";
                // Three columns: master product code, option name and option image.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "마스터상품코드");
                t.Add("opt", "옵션명");
                t.Add("optImg", "옵션이미지");

                // 상품옵션이미지업로드용XML
                tb = "PROD_OPTIMG_XML";
                // XML tags for the option image upload, keyed the same as PROD_OPTIMG_EXCEL.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "MASTERCODE");
                t.Add("opt", "OPTNAME");
                t.Add("optImg", "OPTIMAGEURL");

                // 상품옵션템플릿업로드용
                tb = "PROD_TPL_EXCEL";
                // Option template sheet. code is labelled as the template number, not a product
                // code. Unlike PROD_OPT_EXCEL there are no OrderStock keys and no manage_code.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "템플릿번호");
                t.Add("subject", "템플릿이름");
                //ExcelUtil 에서 옵션타입을 "3" 으로 설정해서 처리함.
                t.Add("type", "옵션타입");
                t.Add("opt_type_select", "옵션구분");
                t.Add("misc1", "옵션타입명1");
                t.Add("opt1", "옵션명1");
                t.Add("misc2", "옵션타입명2");
                t.Add("opt2", "옵션명2");
                t.Add("misc3", "옵션타입명3");
                t.Add("opt3", "옵션명3");
                t.Add("price", "가격");
                t.Add("stock", "수량");
                t.Add("weight", "추가무게(g)");
                t.Add("barcode_user", "바코드");
                t.Add("soldout", "품절여부");


                // 상품템플릿상세정보코드 업로드용
                tb = "PROD_TPL_INFO_EXCEL";
                // siil_index is labelled as the template name here, while PROD_INFO_EXCEL labels
                // the same key as a detail sequence number.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "템플릿번호");
                t.Add("siil_index", "템플릿이름");
                t.Add("siil_data", "상품상세코드");
                for (int i = 1; i <= 22; i++)
                {
                    t.Add(string.Format("siil_data{0}", i.ToString()), string.Format("상품상세{0}", i.ToString()));
                }

                // 상품상품매칭 업로드용
                tb = "PROD_MATCH_EXCEL";
                // Matches a master product to its listing on one mall by site code, seller ID and
                // mall product code, with end date, price and stock.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "마스터상품코드");
                t.Add("site_code", "쇼핑몰코드");
                t.Add("site_id", "쇼핑몰아이디");
                t.Add("slave_reg_code", "쇼핑몰상품코드");
                t.Add("slave_reg_edate", "종료일자");
                t.Add("site_sprice", "판매가격");
                t.Add("site_stock", "재고");

                // 상품상세정보 업로드용
                tb = "PROD_INFO_EXCEL";
                // Product detail sheet: one product code, a detail index, the detail code and 22
                // numbered detail values.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "자체상품코드");
                t.Add("siil_index", "상품상세순번");
                t.Add("siil_data", "상품상세코드");
                for (int i = 1; i <= 22; i++)
                {
                    t.Add(string.Format("siil_data{0}", i.ToString()), string.Format("상품상세{0}", i.ToString()));
                }

                // 상품상세정보 업로드용XML
                tb = "PROD_INFO_XML";
                // XML counterpart of PROD_INFO_EXCEL with the same keys, tagged INFO_INDEX,
                // INFO_CODE and INFO_DETAIL1 to 22.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "MASTERCODE");
                t.Add("siil_index", "INFO_INDEX");
                t.Add("siil_data", "INFO_CODE");
                for (int i = 1; i <= 22; i++)
                {
                    // Passes the int straight to string.Format, which gives the same digits as the
                    // ToString calls in the other loops, so keys such as siil_data12 come out
                    // identical.
                    t.Add(string.Format("siil_data{0}", i), string.Format("INFO_DETAIL{0}", i));
                }

                // 상품등록 업로드용
                tb = "PROD_INVENTORY_EXCEL";
                // Inventory registration sheet. Several keys are used as they stand. Location is
                // both key and label, so GetNameR("PROD_INVENTORY_EXCEL", "Location", false)
                // returns "Location", while passing true upper-cases the search to "LOCATION" and
                // finds nothing.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("name", "상품명");
                t.Add("rbrur", "규격");
                t.Add("tortkd", "색상");
                t.Add("dhqtus", "옵션");
                t.Add("wprice1", "매입가");
                t.Add("ehaork", "도매가");
                t.Add("sprice", "인터넷가");
                t.Add("thaork", "소매가");
                t.Add("nprice", "권장소비자가");
                t.Add("madein", "원산지");
                t.Add("maker", "제조처");
                t.Add("brand", "브랜드");
                t.Add("code", "자체코드");
                t.Add("qkzhem1", "바코드1");
                t.Add("qkzhem2", "바코드2");
                t.Add("qlrh", "비고");
                t.Add("stock", "기초재고수량");
                t.Add("rlchworhdnjsrk", "기초재고원가");
                t.Add("Location", "Location");
                t.Add("eksdnl", "단위");
                t.Add("eksdnlghkstks", "수량1개당 단위환산");
                t.Add("aodlqdjqcpaud", "매입업체명");
                t.Add("tax", "면세/과세");

                // 상품등록(요청) 업로드용 sysmari.tb_product_suggest
                tb = "PROD_SUGGEST_EXCEL";
                // Product request sheet. etc is labelled as a one-line memo here, whereas TB_Shop
                // and PROD_EXCEL label etc as a regional shipping fee.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "DB");
                t.Add("wdate", "등록일");
                t.Add("code", "상품코드");
                t.Add("mcid", "등록자");
                t.Add("tid", "담당거래처");
                t.Add("name", "상품명");
                t.Add("model", "모델명");
                t.Add("brand", "브랜드");
                t.Add("maker", "제조사");
                t.Add("madein", "원산지");
                t.Add("keyword", "키워드");

                // Ten detail images, img1 to img10, all with the same label pattern, including
                // img5.
                t.Add("img1", "상세이미지1");
                t.Add("img2", "상세이미지2");
                t.Add("img3", "상세이미지3");
                t.Add("img4", "상세이미지4");
                t.Add("img5", "상세이미지5");

                t.Add("img6", "상세이미지6");
                t.Add("img7", "상세이미지7");
                t.Add("img8", "상세이미지8");
                t.Add("img9", "상세이미지9");
                t.Add("img10", "상세이미지10");

                t.Add("nprice", "시중가");
                t.Add("wprice1", "업체원가");
                t.Add("wprice2", "발주처공급가");
                t.Add("sprice", "판매가");
                t.Add("pprice", "적립금");
                t.Add("opt_msg", "옵션");
                t.Add("stock1", "초기재고");
                t.Add("stock", "현재재고");
                t.Add("content_html", "상세설명HTML여부");
                t.Add("content", "상세설명");
                t.Add("content2", "추가상세설명");
                t.Add("content3", "광고/홍보");
                t.Add("soldout", "일시품절");
                t.Add("soldout2", "영구품절");
                t.Add("excel_file", "엑셀파일");
                t.Add("excel_sample", "엑셀샘플");
                t.Add("excel_notice", "엑셀작성주의사항");
                t.Add("cate1", "대분류");
                t.Add("cate2", "중분류");
                t.Add("cate3", "소분류");
                t.Add("cate4", "세분류");
                t.Add("etc", "한줄메모");
                t.Add("buy", "구매수량");

            // 상품 재고 일괄 업로드
            tb = "PROD_PRESENT_EXCEL";
                // Several labels begin with an asterisk. GetNameR compares labels exactly, so a
                // search by label must include that character.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "*업체상품코드");
                t.Add("name", "*상품명");                                  
                t.Add("cate_code", "*카테고리코드");
                t.Add("tname", "사용자분류명");
                t.Add("sprice", "*판매가");
                t.Add("deliv", "*배송방법");

                // 동기화 본사-> 우리 상품 가격, 재고 맞춤 
                tb = "PROD_SYNC";
                // Fields compared when listing data is synchronized: sale state, end date, stock,
                // price, list and cost price, description, one image, option and name.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("state", "판매상태");
                t.Add("reg_edate", "상품종료일");
                t.Add("site_stock", "판매수량");
                t.Add("site_sprice", "판매가격");
                t.Add("nprice", "시중가");
                t.Add("wprice1", "원가");
                t.Add("content", "상세설명");
                t.Add("img1", "이미지");
                t.Add("popt", "옵션");
                t.Add("name", "상품명");

                // 문의내용 업로드용
                tb = "OrderCS_EXCEL";
                // The writer-ID label contains two consecutive spaces, and any exact label
                // comparison has to keep them.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "주문 DB번호");
                t.Add("ocode", "주문번호");
                t.Add("cs_wdate", "작성일");
                t.Add("cs_wid", "작성자  ID");
                t.Add("cs_msg", "내용");
                t.Add("cs_ok", "처리여부");

                // 정산정보 업로드용
                tb = "PAYBACK_EXCEL";
                // Settlement sheet. The pay_* keys carry the settled amount, price, shipping fee
                // and commission, apart from the order price columns of TB_Order.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("site_code", "사이트");
                t.Add("site_id", "판매자ID");
                t.Add("wdate", "등록일");
                t.Add("pay_date", "정산일");
                t.Add("ocode", "원주문번호");
                t.Add("pcode", "사이트상품코드");
                t.Add("pname", "상품명");
                t.Add("popt", "옵션");
                t.Add("oname", "주문자명");
                t.Add("gname", "수령자명");
                t.Add("pay_wprice", "실정산금액");
                t.Add("pay_price", "정산판매가");
                t.Add("pay_deliv_price", "정산배송비");
                t.Add("pay_fee", "정산수수료");

                // Listing sheet whose columns depend on the user level read below.
                tb = "PROD_SLAVE_EXCEL";
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                // String == is ordinal and returns false for null, so a null or any other level
                // takes the else branch. The supplier branch has 8 keys; the other has 13, adding
                // site_stock, deliv2, deliv_fee2, cate_code2 and wprice1.
                // GetProdSlaveName("wprice1") therefore returns NoNameDefault for a supplier-level
                // user.
                if (AppData.User.AMPUserLevel == "공급처")
                {
                    t.Add("code", "마스터상품코드");
                    t.Add("site_code", "쇼핑몰코드");
                    t.Add("myname", "쇼핑몰명");
                    t.Add("site_id", "쇼핑몰ID");
                    t.Add("slave_reg_code", "사이트코드");
                    t.Add("name3", "상품명");
                    t.Add("site_sprice", "판매가");
                    t.Add("note2", "한줄메모");
                } else
                {
                    t.Add("code", "마스터상품코드");
                    t.Add("site_code", "쇼핑몰코드");
                    t.Add("myname", "쇼핑몰명");
                    t.Add("site_id", "쇼핑몰ID");
                    t.Add("slave_reg_code", "사이트코드");
                    t.Add("name3", "상품명");
                    t.Add("site_sprice", "판매가");
                    t.Add("site_stock", "판매수량");
                    t.Add("deliv2", "배송방법");
                    t.Add("deliv_fee2", "배송비");
                    t.Add("cate_code2", "개별카테고리");
                    t.Add("wprice1", "원가");
                    t.Add("note2", "한줄메모");
                }

                // Built the same way for every user level. It has no myname, slave_reg_code or
                // wprice1, so those sheet columns have no tag here.
                tb = "PROD_SLAVE_XML";
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "MASTERCODE");
                t.Add("site_code", "SITECODE");
                t.Add("site_id", "SITEID");
                t.Add("name3", "PRODNAME");
                t.Add("site_sprice", "SITEPRICE");
                t.Add("site_stock", "SITESTOCK");
                t.Add("deliv2", "DELIVMATHOD");
                t.Add("deliv_fee2", "DELIVPRICE");
                t.Add("cate_code2", "CATEGORYTEXT");
                t.Add("note2", "USERMEMO");


                // 보조상품설명  사이트상품코드 업로드용
                tb = "PROD_CONTENT_EXCEL";
                // Per-mall secondary description sheet. myname appears only on the sheet; the XML
                // below has no tag for it.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "마스터상품코드");
                t.Add("site_code", "쇼핑몰코드");
                t.Add("myname", "쇼핑몰명");
                t.Add("site_id", "쇼핑몰ID");
                t.Add("content", "상세설명(필수)");
                t.Add("content2", "상세설명2");
                t.Add("content3", "상세설명3");
                t.Add("eng_content", "영문상세설명");
                t.Add("china_content", "중문상세설명");
                t.Add("japan_content", "일어상세설명");

                // Tags for the secondary description upload: content, content2 and content3 go to
                // MAINCONTENT, SUBCONTENT and PRCONTENT, and the language texts reuse the
                // CONTENT_ENG, CONTENT_CN and CONTENT_JPN tags from PROD_XML.
                tb = "PROD_CONTENT_XML";
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "MASTERCODE");
                t.Add("site_code", "SITECODE");
                t.Add("site_id", "SITEID");
                t.Add("content", "MAINCONTENT");
                t.Add("content2", "SUBCONTENT");
                t.Add("content3", "PRCONTENT");
                t.Add("eng_content", "CONTENT_ENG");
                t.Add("china_content", "CONTENT_CN");
                t.Add("japan_content", "CONTENT_JPN");

                // 연락처 리스트
                tb = AppData.TB_Contacts;
                // Contact list columns.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("secret", "공유");
                t.Add("wid", "등록자");
                t.Add("name", "이름");
                t.Add("tel", "전화번호");
                t.Add("fax", "팩스");
                t.Add("email", "이메일");
                t.Add("memo", "메모");
                t.Add("tid", "그룹");

                // Two columns: the site product code and the cost price applied to it.
                tb = AppData.TB_OrderWprice1;
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("pcode", "사이트상품코드");
                t.Add("wprice1", "원가");

                // 대량 일괄 치환
                tb = AppData.TB_OrderReplace;
                // Bulk replace rules. src_word is the text searched for and dec_word the
                // replacement. dec_wprice1 and dec_wprice2 carry the cost and supply price to set.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("type", "적용범위");
                t.Add("scope", "검색조건");
                t.Add("method", "변경방법");
                t.Add("src_word", "검색할문자열");
                t.Add("dec_word", "바꿔넣을문자열");
                t.Add("dec_wprice1", "변경원가");
                t.Add("dec_wprice2", "변경공급가");
                t.Add("dec_word2", "업체명");
                t.Add("dec_word3", "분류");
                t.Add("number", "고유키");
                t.Add("regist", "적용");
                t.Add("site_code", "사이트");
                t.Add("site_id", "아이디");

                // 공급가 자동설정
                tb = AppData.TB_OrderCustom;
                // ProgramCode is read with Equals in the branch below, so a null ProgramCode
                // throws there. The catch then leaves this table with only its first seven keys
                // and every later table unbuilt.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "DB번호");
                t.Add("wdate", "등록일");
                t.Add("wid", "등록자");
                t.Add("regist", "적용");
                t.Add("site_code", "사이트");
                t.Add("site_id", "사이트ID");
                t.Add("pcode", "사이트상품코드");
                // Only these two exact program codes get the item name column. talnovex is checked
                // only when neither code matches. All other users get the default set, whose
                // customCode carries a different label.
                if (AppData.User.ProgramCode.Equals("amp_shop") || AppData.User.ProgramCode.Equals("amp_fensatec"))
                {
                    t.Add("optCode", "옵션코드");
                    t.Add("wprice1", "원가");
                    t.Add("wprice2", "공급가");
                    t.Add("customName", "품목명");
                    t.Add("customCode", "품목코드");
                }else if (AppData.User.talnovex)
                {
                    // This branch has no optCode, wprice1, wprice2 or customCode.
                    // GetOrderCustomName("wprice1") then returns NoNameDefault.
                    t.Add("opt", "옵션");
                    t.Add("customer", "거래처");
                    t.Add("itemcode", "품목번호");
                    t.Add("sendnoname", "송장상품명");
                }
                else
                {
                    t.Add("optCode", "옵션코드");
                    t.Add("wprice1", "원가");
                    t.Add("wprice2", "공급가");
                    t.Add("customCode", "동원코드");
                }
                // Added after whichever branch ran, so every variant of this table ends with memo.
                t.Add("memo", "비고");

                // 문의게시판 연결
                tb = AppData.TB_CS;
                // Inquiry board columns. q-prefixed keys hold the question and a-prefixed keys the
                // answer.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "DB번호");
                t.Add("wdate", "수집일");
                t.Add("state", "문의상태");
                t.Add("site_code", "사이트");
                t.Add("site_id", "판매자ID");
                t.Add("type", "문의타입");
                t.Add("qdate", "문의일");
                t.Add("qname", "문의자명");
                t.Add("qid", "문의자ID");
                t.Add("qtel", "전화번호");
                t.Add("qemail", "이메일");
                t.Add("pcode", "상품코드");
                t.Add("qsubject", "문의제목");
                t.Add("qcontent", "문의내용");
                t.Add("adate", "답변일");
                t.Add("aid", "답변자");
                t.Add("asubject", "답변제목");
                t.Add("acontent", "답변내용");
                t.Add("ocode", "주문번호");

                // CS답변등록
                tb = "CS_REPLY_XML";
                // Three fields, the inquiry key and the answer subject and body from TB_CS, sent
                // as the answer-upload XML.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "NUMBER");
                t.Add("asubject", "SUBJECT");
                t.Add("acontent", "CONTENT");

                // 스킨 관리 연결
                tb = AppData.TB_Skin;
                // Skin list columns: number, date, title, body and author.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "DB번호");
                t.Add("wdate", "등록일");
                t.Add("name", "제목");
                t.Add("content", "내용");
                t.Add("wid", "등록자");

                // 스킨 등록
                tb = "CS_SKIN_XML";
                // Tags for a skin upload: the skin key, its name and its content.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "NUMBER");
                t.Add("name", "NAME");
                t.Add("content", "CONTENT");

                // 재고차감 자동설정
                tb = AppData.TB_ShopOptInven;
                // Stock deduction matches. order_master_code and prod_master_code share one label,
                // and so do opt_name and opt, so a reverse lookup by either of those labels can
                // return only one key.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("order_master_code", "마스터상품코드");
                t.Add("site_code", "쇼핑몰");
                t.Add("site_id", "ID");
                t.Add("opt_name", "옵션명");
                t.Add("prod_master_code", "마스터상품코드");
                t.Add("sku_code", "SKU코드");
                t.Add("opt", "옵션명");
                t.Add("stock", "차감재고");

                // 외딴지역 리스트
                tb = "OutSkirts";
                // Remote-area zip list. The tel key is labelled as a new/old zip marker, not as a
                // phone number.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("gzip", "우편번호");
                t.Add("exe", "제외우편번호");
                t.Add("memo", "설명");
                t.Add("tel", "우편번호 신/구");

                // 받는사람 리스트
                tb = "BlackList";
                // Recipient list columns: key, name, zip, type, criterion, phone and memo.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "고유키");
                t.Add("name", "이름");
                t.Add("gzip", "우편번호");
                t.Add("type", "구분");
                t.Add("standard", "기준");
                t.Add("tel", "전화번호");
                t.Add("memo", "메모");

                // 통계 고객항목
                tb = "StatsOrder";
                // Per-customer statistics columns; the count and price keys hold aggregated
                // values, not order fields.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("oname", "고객명");
                t.Add("scnt", "구매횟수");
                t.Add("sprice", "총구입금액");
                t.Add("rcnt", "반품/교환 횟수");
                t.Add("odate", "최근주문내역");
                t.Add("mscnt", "주 이용 쇼핑몰(횟수)");
                t.Add("ohtel", "연락처");
                t.Add("blackNwhite", "블랙/화이트 관리");

                // 쿠팡 옵션 관련 업로드 엑셀
                tb = "PROD_COUPANG_EXCEL";
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                // Coupang-style option sheet. code is the master product code; cate_code and
                // cate_name are that site's category code and name.
                t.Add("code", "마스터상품코드");
                t.Add("cate_code", "쿠팡카테고리코드");
                t.Add("cate_name", "쿠팡카테고리명");
                t.Add("misc1", "옵션타입명1");         
                t.Add("opt1", "옵션명1");
                t.Add("misc2", "옵션타입명2");
                t.Add("opt2", "옵션명2");
               for(int i=1; i<=20; i++)             // 최대로 들어갈수 있는 비노출옵션 20개 까지 테이블 이름 정의 해줌
                {
                    // Each pass adds two keys, so the loop adds 40. For example, i = 20 adds
                    // sub_misc20 and sub_opt20.
                    t.Add(string.Format("sub_misc{0}", i.ToString()), string.Format("비노출옵션타입명{0}", i.ToString()));
                    t.Add(string.Format("sub_opt{0}", i.ToString()), string.Format("비노출옵션값{0}", i.ToString()));
                }
                t.Add("price", "판매가");
                t.Add("sale_price", "할인률기준가");
                t.Add("stock", "판매수량");
                // Two main images: img1 is labelled square and img_sub rectangular. img2 to img10
                // are then labelled as extra images 1 to 9, one lower than their key; img2 carries
                // the extra-image-1 label.
                t.Add("img1", "대표이미지(정사각형)");
                t.Add("img_sub", "대표이미지(직사각형)");
                t.Add("img2", "기타이미지1");
                t.Add("img3", "기타이미지2");
                t.Add("img4", "기타이미지3");
                t.Add("img5", "기타이미지4");
                t.Add("img6", "기타이미지5");
                t.Add("img7", "기타이미지6");
                t.Add("img8", "기타이미지7");
                t.Add("img9", "기타이미지8");
                t.Add("img10", "기타이미지9");
                t.Add("content", "상품상세설명");
                t.Add("siil_data", "상품상세코드");
                for (int i = 1; i <= 22; i++)
                {
                    // Same 1 to 22 detail range as PROD_EXCEL, so
                    // GetProdCoupangOPTName("siil_data23") returns NoNameDefault.
                    t.Add(string.Format("siil_data{0}", i.ToString()), string.Format("상품상세{0}", i.ToString()));
                }
                t.Add("use_cert", "인증구분");
                t.Add("cert", "인증정보");
                t.Add("tax", "과세여부");
                t.Add("use_barcode", "바코드등록여부");
                t.Add("barcode", "바코드");
                t.Add("manage_code", "업체상품코드");
                t.Add("model", "모델번호");

                // 사용자치환자 업로드용
                tb = AppData.TB_UserReplace;
                // User replacement rows: the source product name, its replacement, a unit price, a
                // weight and a memo.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "DB번호");
                t.Add("src_word", "상품명");
                t.Add("dec_word", "변경상품명");
                t.Add("price", "판매단가");
                t.Add("weight", "무게");
                t.Add("memo", "메모");

                // 통계 - 상품별집계 
                tb = "ProductAndStore";
                // Per-product statistics. wprice and wprice1 are separate keys, labelled supply
                // price and cost price.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("master_code", "마스터코드");
                t.Add("pname", "상품명");
                t.Add("site_code", "쇼핑몰");
                t.Add("site_id", "ID");
                t.Add("ocnt", "주문수량");
                t.Add("scnt", "판매수량");
                t.Add("sprice", "판매금액");
                t.Add("rcnt", "반품수량");
                t.Add("rprice", "반품금액");
                t.Add("ccnt", "취소수량");
                t.Add("cprice", "취소금액");
                t.Add("wprice1", "원가");
                t.Add("wprice", "공급가");                
                t.Add("real_price1", "실매출액");
                t.Add("mscnt", "최다구매쇼핑몰");
                t.Add("pcustomer", "공급처");

                // 한샘 리스트
                tb = AppData.TB_Beldaro;
                // Settlement list keyed by month and order type, with the settled price and
                // quantity per order line.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("number", "DB번호");
                t.Add("site_code", "사이트");
                t.Add("site_id", "판매자ID");
                t.Add("wdate", "등록일");
                t.Add("month", "정산기준월");
                t.Add("type", "주문타입");
                t.Add("remit_date", "정산일");
                t.Add("ocode", "원주문번호");
                t.Add("pcode", "사이트상품코드");
                t.Add("pname", "상품명");
                t.Add("popt", "옵션");
                t.Add("price", "정산금액");
                t.Add("count", "주문수량");
                t.Add("oname", "주문자명");
                t.Add("master_code", "마스터상품코드");
                t.Add("wid", "등록자");

                // 개별상품 추가정보 등록 업로드
                tb = "PROD_SINGLE_EXCEL";
                // Per-mall single-product sheet: master code, SKU, mall code and ID, name and
                // price.
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "마스터상품코드");
                t.Add("sku_code", "SKU코드");
                t.Add("site_code", "쇼핑몰코드");
                t.Add("site_id", "쇼핑몰ID");
                t.Add("single_name3", "상품명");
                t.Add("single_site_sprice", "판매가");
                // Supplier-level users get no stock column. Here the test is negated, so a null
                // level does get it.
                if (!(AppData.User.AMPUserLevel == "공급처"))
                {
                    t.Add("single_site_stock", "수량");
                }

                // single_site_stock is added for every user level, unlike the sheet above.
                tb = "PROD_SINGLE_XML";
                _TableDefines.Add(tb, new Dictionary<string, string>());
                t = _TableDefines[tb];
                t.Add("code", "MASTERCODE");
                t.Add("sku_code", "SKUCODE");
                t.Add("site_code", "SITECODE");
                t.Add("site_id", "SITEID");
                t.Add("single_name3", "PRODNAME");
                t.Add("single_site_sprice", "SITEPRICE");
                t.Add("single_site_stock", "SITESTOCK");
            } catch (Exception ex)
            {

                // Any exception in the build ends up here, whether a repeated key or a failed
                // AppData read. Tables added before it stay, later ones are never added, and
                // nothing is rethrown, so the instance still exists with a partial catalog.
                Console.WriteLine("TableDefine.XXX 에서 t.Add(키명,이름) 에서 키명이 겹친게 있나 확인바람");
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }


        /// <summary>
        /// Returns the stored inner dictionary itself, so changes a caller makes to it change the
        /// shared table for every later lookup. A missing table name throws KeyNotFoundException,
        /// and a null one ArgumentNullException. Both are caught and give a new empty dictionary,
        /// so writing into that result affects nothing.
        /// </summary>
        public Dictionary<string, string> GetNames(string table_name)
        {
            try
            {
                return _TableDefines[table_name];
            }
            catch (Exception)
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Looks up the table, then the field, and returns its label. A missing table or field, or
        /// a null argument caught below, gives NoNameDefault. For example, GetName("PROD_XML",
        /// "img5") returns "MAKEGIF", but "IMG5" gets the fallback because keys are case-sensitive.
        /// </summary>
        public string GetName(string table_name, string field_name)
        {
            // Copied once at entry, so all three fallback paths return the same value even if
            // NoNameDefault is reassigned during the call.
            string noName = NoNameDefault;
            try
            {
                if (_TableDefines.ContainsKey(table_name))
                {
                    if (_TableDefines[table_name].ContainsKey(field_name))
                    {
                        return _TableDefines[table_name][field_name];
                    }
                    else
                    {
                        return noName;
                    }
                }
                else
                {
                    return noName;
                }
            }
            catch (Exception)
            {
                return noName;
            }
        }

        /// <summary>
        /// Reverse lookup from a label or tag to its key, returning an empty string when the table
        /// is absent, no value matches, or anything throws. A null human_name with AutoToUpper set
        /// throws NullReferenceException and is caught here. ContainsValue and Where each scan the
        /// whole table.
        /// </summary>
        public string GetNameR(string table_name, string human_name, bool AutoToUpper)
        {
            string res = "";
            try
            {
                if (_TableDefines.ContainsKey(table_name))
                {
                    // ToUpper uses the current culture. It helps only with tables whose values are
                    // upper case, such as the XML tag tables; a mixed-case label cannot match once
                    // upper-cased.
                    if (AutoToUpper)
                        human_name = human_name.ToUpper();

                    if (_TableDefines[table_name].ContainsValue(human_name))
                    {
                        // ContainsValue just proved a match exists, so First cannot throw for lack
                        // of elements. When several keys share the value, the key returned is the
                        // first one the dictionary enumerates.
                        var filtered = _TableDefines[table_name].Where(o => o.Value == human_name).First();
                        return filtered.Key;
                    }
                    else
                    {
                        return res;
                    }
                }
                else
                {
                    return res;
                }
            }
            catch (Exception)
            {
                return res;
            }
        }

        /// <summary>
        /// Labels from TB_Shop, so the stock keys and etc resolve only when the matching flags were
        /// set at build time.
        /// </summary>
        public static string GetProdName(string field_name)
        {
            return Instance.GetName(AppData.TB_Shop, field_name);
        }
        /// <summary>
        /// Picks AppData.TB_ShopQoo10 only for an exact, case-sensitive match with the literal in
        /// the comparison; any other value selects AppData.TB_ShopEnsogo. Equals is called on
        /// globalSite outside any try, so a null globalSite throws NullReferenceException to the
        /// caller.
        /// </summary>
        public static string GetGolbalProdName(string globalSite, string field_name)
        {
            return Instance.GetName(globalSite.Equals("Qoo10") ? AppData.TB_ShopQoo10 : AppData.TB_ShopEnsogo, field_name);
        }

        public static string GetProdMultiName(string field_name)
        {
            // GetProdMultiName("etc") returns NoNameDefault unless both prodEtcAddCustom and
            // MelbenoCustom were set when the table was built.
            return Instance.GetName("PROD_EXCEL", field_name);
        }

        public static string GetProdQoo10MultiName(string field_name)
        {
            // Because the key casing differs, GetProdQoo10MultiName("SafetyStock") resolves, while
            // "stock_safe" returns NoNameDefault.
            return Instance.GetName("PROD_GLOBAL_EXCEL", field_name);
        }

        public static string GetProdEnsogoMultiName(string field_name)
        {
            // Here stock_real and stock_safe resolve for every user, since this table adds them
            // without a flag.
            return Instance.GetName("PROD_ENSOGO_EXCEL", field_name);
        }

        //상품옵션 정보
        public static string GetProdOptMultiName(string field_name)
        {
            // GetProdOptMultiName("sku_code") returns NoNameDefault unless OrderStock was set at
            // build time.
            return Instance.GetName("PROD_OPT_EXCEL", field_name);
        }
        // 상품옵션 템플릿 정보
        public static string GetProdTplMultiName(string field_name)
        {
            // code resolves to the template-number label here, not to a product code.
            return Instance.GetName("PROD_TPL_EXCEL", field_name);
        }

        //상품템플릿 상세코드 정보
        public static string GetProdTplInfoName(string field_name)
        {
            // siil_index resolves to the template-name label in this table.
            return Instance.GetName("PROD_TPL_INFO_EXCEL", field_name);
        }

        //상품등록 정보
        public static string GetProdInventoryName(string field_name)
        {
            // Accepts the keys exactly as this table spells them; any other spelling falls back to
            // NoNameDefault.
            return Instance.GetName("PROD_INVENTORY_EXCEL", field_name);
        }

        //상품등록(요청) 정보
        public static string GetProdSuggestName(string field_name)
        {
            // etc here resolves to the one-line memo label, not the shipping-fee label used in
            // TB_Shop.
            return Instance.GetName("PROD_SUGGEST_EXCEL", field_name);
        }

        //상품재고(수량,가격) 엑셀 업로드
        public static string GetProdPresentName(string field_name)
        {
            // Returned labels for the required columns include their leading asterisk.
            return Instance.GetName("PROD_PRESENT_EXCEL", field_name);
        }

        // 상품개별추가정보 엑셀 업로드 정보
        public static string GetProdSingName(string field_name)
        {
            // GetProdSingName("single_site_stock") returns NoNameDefault for supplier-level users,
            // because their table was built without that key.
            return Instance.GetName("PROD_SINGLE_EXCEL", field_name);
        }

        public static string GetOrderName(string field_name)
        {
            // Flag-dependent keys resolve only for matching users. For example,
            // GetOrderName("add_deliv_price") returns NoNameDefault when drateroCustom was set,
            // because the checks stop at the first true condition.
            return Instance.GetName(AppData.TB_Order, field_name);
        }

        public static string GetOrderCSName(string field_name)
        {
            // The writer-ID label comes back with its two inner spaces.
            return Instance.GetName("OrderCS_EXCEL", field_name);
        }

        //상품상세정보 맵핑 정보
        public static string GetProdInfoName(string field_name)
        {
            // Resolves siil_data1 to siil_data22; siil_data23 and higher fall back to
            // NoNameDefault.
            return Instance.GetName("PROD_INFO_EXCEL", field_name);
        }

        //사이트 상품명 정보
        public static string GetProdSlaveName(string field_name)
        {
            // Which keys resolve depends on the user level read at build time.
            return Instance.GetName("PROD_SLAVE_EXCEL", field_name);
        }

        //보조상품설명 맵핑 정보
        public static string GetProdContentName(string field_name)
        {
            // myname resolves here, though the XML table for this data has no such key.
            return Instance.GetName("PROD_CONTENT_EXCEL", field_name);
        }   

        public static string GetContactsName(string field_name)
        {
            // Label for one contact column, looked up in the table stored under
            // AppData.TB_Contacts.
            return Instance.GetName(AppData.TB_Contacts, field_name);
        }

        //특별 매입 원가 변경
        public static string GetOrderReplaceName(string field_name)
        {
            // Labels for the bulk replace rule columns.
            return Instance.GetName(AppData.TB_OrderReplace, field_name);
        }

        public static string GetOrderCustomName(string field_name)
        {
            // The columns available depend on the ProgramCode and talnovex checks made during
            // construction.
            return Instance.GetName(AppData.TB_OrderCustom, field_name);
        }

        public static string GetCSName(string field_name)
        {
            // Labels for the inquiry board columns.
            return Instance.GetName(AppData.TB_CS, field_name);
        }
        public static string GetSkinName(string field_name)
        {
            // Labels for the skin list columns.
            return Instance.GetName(AppData.TB_Skin, field_name);
        }

        public static string GetOrderStockMatch(string field_name)
        {
            // Two pairs of keys here return identical labels: the two master-code keys and the two
            // option-name keys.
            return Instance.GetName(AppData.TB_ShopOptInven, field_name);
        }
        public static string GetOutSkirtsName(string field_name)
        {
            // tel resolves to the new/old zip label in this table.
            return Instance.GetName("OutSkirts", field_name);
        }

        public static string GetBlackListName(string field_name)
        {
            // Labels for the recipient list columns.
            return Instance.GetName("BlackList", field_name);
        }

        public static string GetStatsOrderName(string field_name)
        {
            // Labels for the per-customer statistics.
            return Instance.GetName("StatsOrder", field_name);
        }

        // 쿠팡 옵션 엑셀업로드
        public static string GetProdCoupangOPTName(string field_name)
        {
            // img2 resolves to the extra-image-1 label, since numbering there is shifted by one.
            return Instance.GetName("PROD_COUPANG_EXCEL", field_name);
        }

        // 사용자치환자 엑셀업로드
        public static string GetUserReplaceName(string field_name)
        {
            // Labels for the user replacement rows.
            return Instance.GetName(AppData.TB_UserReplace, field_name);
        }

        // 통계 - 상품별집계
        public static string GetStatsProductAndStoreName(string field_name)
        {
            // wprice and wprice1 resolve to different labels, supply price and cost price.
            return Instance.GetName("ProductAndStore", field_name);
        }

        //한샘 
        public static string GetBeldaroName(string field_name)
        {
            // Labels from the table stored under AppData.TB_Beldaro.
            return Instance.GetName(AppData.TB_Beldaro, field_name);
        }
    }
}
