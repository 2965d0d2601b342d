/*
 * Carries one product's master, detail, collected-site and overseas values as public fields and
 * turns them into column-to-text maps for the shop and shop_detail tables. Both To*Dictionary
 * methods take isInsertMode: true adds the key columns (code with the write date for shop, code
 * with pnumber for shop_detail), and false leaves them out of an update map. Prices and stock
 * become whole-number text, bools become "1"/"0" and unset dates become "0000-00-00" through D.
 * LoadFile decrypts a file with FileEnc into a temporary file, deserializes it with
 * BinaryFormatter and deletes the temporary file on success and on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CommonData
{
    /// <summary>
    /// 상품 하나 (마스터 상품 shop / 상세 shop_detail 의 값, 판매처에서 수집한 등록정보, 해외몰 값).
    /// 수집기가 남긴 상품 파일(LoadFile)과 상품 상세창이 채우고, ToShopDictionary / ToShopDetailDictionary 로 저장한다.
    /// </summary>
    [Serializable]
    public class DProdData : IDisposable
    {
        /// <summary>
        /// Written as pnumber in shop_detail, and only in insert mode.
        /// </summary>
        public int number = 0;
        /// <summary>
        /// Defaults to creation time; used only by insert-mode ToShopDictionary for wdate and
        /// wdate_ymd.
        /// </summary>
        public DateTime wdate = DateTime.Now;
        public string code = "";
        public string tid = "";
        public string wid = "";
        public string sku_code = "";

        public string name = "";
        public string name2 = "";
        public string name_short = "";
        public string eng_name = "";
        public string china_name = "";
        public string japan_name = "";
        public string bonus = "";
        public string cate_code = "";
        /// <summary>
        /// Defaults to "Y" and is written to shop as it stands.
        /// </summary>
        public string tax = "Y";
        public string model = "";
        public string eng_model = "";
        public string japan_model = "";
        public string brand = "";
        public string maker = "";
        public string customer = "";
        public string madein = "";
        public string eng_madein = "";
        public string japan_madein = "";
        public string etc = "";

        /// <summary>
        /// Prices and stocks are decimals but are written with format "0", so fractions are rounded
        /// away: 12345.6 becomes "12346".
        /// </summary>
        public decimal nprice = 0;
        public decimal sprice = 0;
        public decimal wprice1 = 0;
        public decimal wprice2 = 0;
        public decimal stock = 0;
        public decimal stock_real = 0;
        public decimal stock_safe = 0;
        /// <summary>
        /// The leaders and overseas price fields below are not written by either dictionary method.
        /// </summary>
        public decimal leaders_price = 0;
        public string leaders_state = "";
        public decimal singapore_sprice = 0;
        public decimal singapore_nprice = 0;
        public decimal japan_sprice = 0;
        public decimal japan_nprice = 0;

        /// <summary>
        /// Default delivery text is written unchanged to shop.deliv.
        /// </summary>
        public string deliv = "착불";
        public decimal deliv_fee = 0;
        /// <summary>
        /// DateTime.MinValue marks an unset date; D writes it as "0000-00-00".
        /// </summary>
        public DateTime made_date = DateTime.MinValue;
        public DateTime expr_date = DateTime.MinValue;
        public string expr_month = "0";

        /// <summary>
        /// Default "NONE"; opt_type and qoo10_opt_type go to shop, but qoo10_opt_data is not
        /// written by either map.
        /// </summary>
        public string opt_type = "NONE";
        public string opt_type_select = "";
        public string opt_data = "";
        public string qoo10_opt_type = "NONE";
        public string qoo10_opt_type_select = "";
        public string qoo10_opt_data = "";
        public bool use_addopt = false;
        /// <summary>옵션 (DProdOptData)</summary>
        public ArrayList opts = new ArrayList();
        /// <summary>
        /// Cleared by Dispose along with opts; neither dictionary method writes these lists.
        /// </summary>
        public ArrayList eng_opts = new ArrayList();
        public ArrayList japan_opts = new ArrayList();

        /// <summary>
        /// The *_id values go to shop, while their *_etc partners go to shop_detail.
        /// </summary>
        public string catalog_id = "";
        public string catalog_etc = "";
        public string model_id = "";
        public string model_etc = "";
        public string tmall_catalog_id = "";
        public string tmall_catalog_etc = "";
        public string inpark_catalog_id = "";
        public string inpark_catalog_etc = "";

        public string use_cert = "";
        public string cert = "";
        /// <summary>
        /// Written to shop as "1" or "0"; the siil_data texts go to shop_detail.
        /// </summary>
        public bool use_siil_data = false;
        public string siil_data = "";
        public string siil_data2 = "";
        public string siil_data3 = "";
        public string siil_data4 = "";
        public string siil_data5 = "";

        public string keyword1 = "";
        public string keyword2 = "";
        public string keyword3 = "";
        public string keyword4 = "";
        public string keyword5 = "";
        public string eng_keyword = "";
        public string china_keyword = "";
        public string japan_keyword = "";

        public string content = "";
        public string content2 = "";
        public string content3 = "";
        public string eng_content = "";
        public string china_content = "";
        public string japan_content = "";
        public string BriefDescription = "";
        public string eng_BriefDescription = "";
        public string japan_BriefDescription = "";
        public string imgtag = "";
        public string sic = "";
        public string sic_type = "";

        /// <summary>
        /// An empty weight is written to shop as "0"; size goes to shop_detail as it stands.
        /// </summary>
        public string weight = "";
        public string size = "";
        public string hs_code = "";
        public string made_country = "";
        public string pack_method = "";

        /// <summary>저장된 이미지 주소</summary>
        public string img1 = "", img2 = "", img3 = "", img4 = "", img5 = "", img6 = "", img7 = "", img8 = "", img9 = "", img10 = "";
        /// <summary>새로 올릴 이미지 (파일/주소, 비면 그대로)</summary>
        public string img1_new = "", img2_new = "", img3_new = "", img4_new = "", img5_new = "", img6_new = "", img7_new = "", img8_new = "", img9_new = "", img10_new = "";

        /// <summary>수집한 판매처 등록정보</summary>
        public string site_code = "";
        /// <summary>
        /// The collected-site fields are not written by either dictionary method.
        /// </summary>
        public string site_id = "";
        public string slave_reg_code = "";
        public string slave_reg_code_sub = "";
        public string slave_type = "";
        public DateTime slave_reg_edate = DateTime.Now;

        /// <summary>옵션 목록을 비운다.</summary>
        public void Dispose()
        {
            // Only empties the three option lists; the object can still be used afterwards.
            opts.Clear();
            eng_opts.Clear();
            japan_opts.Clear();
        }

        /// <summary>
        /// Turns an unset DateTime.MinValue into "0000-00-00" and any other date into
        /// year-month-day with hyphens, dropping the time.
        /// </summary>
        static string D(DateTime d)
        {
            return d == DateTime.MinValue ? "0000-00-00" : d.ToString("yyyy-MM-dd");
        }

        /// <summary>shop 테이블에 넣을 값 (새 상품이면 code 와 등록일 포함)</summary>
        public Dictionary<string, string> ToShopDictionary(bool isInsertMode)
        {
            var d = new Dictionary<string, string>();
            // Insert mode adds the key and creation columns; update maps leave them out.
            if (isInsertMode)
            {
                d.Add("code", code);
                // The same wdate is written twice, once with time and once as an eight-digit
                // yyyyMMdd key.
                d.Add("wdate", wdate.ToString("yyyy-MM-dd HH:mm:ss"));
                d.Add("wdate_ymd", wdate.ToString("yyyyMMdd"));
            }
            // edate takes the clock at call time on both insert and update; the two Now reads are
            // separate calls.
            d.Add("edate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            d.Add("edate_ymd", DateTime.Now.ToString("yyyyMMdd"));
            d.Add("tid", tid);
            d.Add("wid", wid);
            d.Add("sku_code", sku_code);
            d.Add("name", name);
            d.Add("name2", name2);
            d.Add("name_short", name_short);
            d.Add("eng_name", eng_name);
            d.Add("china_name", china_name);
            d.Add("japan_name", japan_name);
            d.Add("bonus", bonus);
            d.Add("cate_code", cate_code);
            d.Add("tax", tax);
            d.Add("model", model);
            d.Add("brand", brand);
            d.Add("maker", maker);
            d.Add("customer", customer);
            d.Add("madein", madein);
            d.Add("nprice", nprice.ToString("0"));
            d.Add("sprice", sprice.ToString("0"));
            d.Add("wprice1", wprice1.ToString("0"));
            d.Add("wprice2", wprice2.ToString("0"));
            d.Add("stock", stock.ToString("0"));
            d.Add("stock_real", stock_real.ToString("0"));
            d.Add("stock_safe", stock_safe.ToString("0"));
            d.Add("deliv", deliv);
            d.Add("deliv_fee", deliv_fee.ToString("0"));
            d.Add("made_date", D(made_date));
            d.Add("expr_date", D(expr_date));
            d.Add("expr_month", expr_month);
            d.Add("opt_type", opt_type);
            d.Add("opt_type_select", opt_type_select);
            d.Add("opt_data", opt_data);
            d.Add("qoo10_opt_type", qoo10_opt_type);
            d.Add("qoo10_opt_type_select", qoo10_opt_type_select);
            // Bool columns are stored as "1"/"0" text.
            d.Add("use_addopt", use_addopt ? "1" : "0");
            d.Add("catalog_id", catalog_id);
            d.Add("model_id", model_id);
            d.Add("tmall_catalog_id", tmall_catalog_id);
            d.Add("inpark_catalog_id", inpark_catalog_id);
            d.Add("use_cert", use_cert);
            d.Add("use_siil_data", use_siil_data ? "1" : "0");
            // Empty weight turns into "0" rather than empty text.
            d.Add("weight", string.IsNullOrEmpty(weight) ? "0" : weight);
            return d;
        }

        /// <summary>shop_detail 테이블에 넣을 값 (새 상품이면 code 와 pnumber 포함)</summary>
        public Dictionary<string, string> ToShopDetailDictionary(bool isInsertMode)
        {
            // Only shop_detail columns, so the two maps share no key except code in insert mode.
            var d = new Dictionary<string, string>();
            if (isInsertMode)
            {
                d.Add("code", code);
                // number is written with the default integer format, with no padding.
                d.Add("pnumber", number.ToString());
            }
            // Only the stored img1 to img10 addresses are written; the img*_new fields are not in
            // this map.
            d.Add("img1", img1);
            d.Add("img2", img2);
            d.Add("img3", img3);
            d.Add("img4", img4);
            d.Add("img5", img5);
            d.Add("img6", img6);
            d.Add("img7", img7);
            d.Add("img8", img8);
            d.Add("img9", img9);
            d.Add("img10", img10);
            d.Add("content", content);
            d.Add("content2", content2);
            d.Add("content3", content3);
            d.Add("eng_content", eng_content);
            d.Add("china_content", china_content);
            d.Add("japan_content", japan_content);
            d.Add("imgtag", imgtag);
            d.Add("sic", sic);
            d.Add("sic_type", sic_type);
            d.Add("catalog_etc", catalog_etc);
            d.Add("model_etc", model_etc);
            d.Add("tmall_catalog_etc", tmall_catalog_etc);
            d.Add("inpark_catalog_etc", inpark_catalog_etc);
            d.Add("keyword1", keyword1);
            d.Add("keyword2", keyword2);
            d.Add("keyword3", keyword3);
            d.Add("keyword4", keyword4);
            d.Add("keyword5", keyword5);
            d.Add("eng_keyword", eng_keyword);
            d.Add("china_keyword", china_keyword);
            d.Add("japan_keyword", japan_keyword);
            d.Add("cert", cert);
            d.Add("siil_data", siil_data);
            d.Add("siil_data2", siil_data2);
            d.Add("siil_data3", siil_data3);
            d.Add("siil_data4", siil_data4);
            d.Add("siil_data5", siil_data5);
            d.Add("made_country", made_country);
            d.Add("hs_code", hs_code);
            d.Add("pack_method", pack_method);
            d.Add("size", size);
            return d;
        }

        /// <summary>수집기가 남긴 상품 파일(DProcess 파일처럼 암호화된 직렬화 파일)을 읽는다. 못 읽으면 null.</summary>
        public static DProdData LoadFile(string FileName)
        {
            // Same as LoadFile<DProdData>; a file holding another type also gives null.
            return LoadFile<DProdData>(FileName);
        }

        /// <summary>수집기가 남긴 암호화된 직렬화 파일을 T 로 읽는다 (상품 파일, EMP.DProdResultData 의 결과 파일). 못 읽으면 null.</summary>
        public static T LoadFile<T>(string FileName) where T : class
        {
            // A null, empty or missing path returns null before any temporary file is used.
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
                return null;
            // Decrypted bytes go to a temporary file that the finally block deletes.
            string ss = AppUtils.GetTempFileName();
            try
            {
                // A wrong key or a file that is not encrypted throws here, and the catch turns
                // that into null.
                FileEnc.Decrypt(FileName, ss, DProcess.FileEncKey);
                using (FileStream fs = File.Open(ss, FileMode.Open))
                {
                    // The as cast gives null when the file holds an object that is not a T.
                    return new BinaryFormatter().Deserialize(fs) as T;
                }
            }
            catch (Exception)
            {
                // Every failure, from decryption, file access or deserialization, ends as null
                // with no detail.
                return null;
            }
            finally
            {
                // Wrapped so that a failed delete does not replace the value already being
                // returned.
                try
                {
                    File.Delete(ss);
                }
                catch (Exception) { }
            }
        }
    }
}
