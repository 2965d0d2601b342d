/*
 * Turns one uploaded spreadsheet row into shop records for Qoo10 and Ensogo, and into per-mall
 * category and slave-field updates for a product. Each set...ShopInfo method fills a
 * column-to-value dictionary from the grid Row. For names and keywords it can fall back to the
 * stored base product row (srow). It then checks byte limits, saves or clears up to ten images,
 * writes the dictionary with m.InsertUpdate and writes per-mall content rows to
 * TB_ShopDetailMallContent. The saved shop dictionary is compared with the previously stored row
 * (globalRow) through AppData.GetChangedDataRowByDictionary to give the result.
 * SaveProdSlaveCateSaveCheck writes no table itself; it returns SQL SET fragments keyed by mall
 * code and id, and refreshes slaveCateBak[pIdx] for the same product.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using MySql.Data.MySqlClient;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using CommonLib;
using CommonData;
using MoreLinq;
using Newtonsoft.Json.Linq;
using Yogesh.Extensions;
using Yogesh.ExcelXml;
using System.Web;
using EMP.Ext;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        #region 쿠팡

        #endregion

        #region 쿠팡로켓

        #endregion

        #region Qoo10
        /// <summary>
        /// Builds and saves the Qoo10 shop row for one product. isInsertMode true means a new
        /// registration: the name type is forced to Korean, images are always processed and default
        /// image mode is not allowed. number and the image slot make up the saved image name, e.g.
        /// number 3 and img2 give "qoo32", and pIdx is passed through to ProdProcess.SaveImage. The
        /// result comes from GetChangedDataRowByDictionary, built from the shop dictionary only.
        /// </summary>
        private String[] setQoo10ShopInfo(BeatMysql m, Row row, DataRow srow, DataRow globalRow, bool isInsertMode, int number, int pIdx)
        {
            String[] result = null;

            Dictionary<String, String> query = new Dictionary<string, string>();

            try
            {
                query = new Dictionary<string, string>();
                // wdate and edate get marker strings instead of values; m.InsertUpdate receives
                // them as they are, and only the wdate marker carries the INSERTONLY tag.
                query.Add("wdate", "__FUNC__INSERTONLY__NOW()");
                query.Add("edate", "__FUNC__NOW()");

                AddDic(row, "code", ref query, "code");
                
                // Direct mode applies when the sheet has a name and its language cell is absent or
                // "직접입력"; the name then goes only into prodTitle_1. A sheet with "직접입력" but no
                // name falls to the switch below and reaches its default case, adding no title.
                if (IsDic(row, "name") && (!IsDic(row, "languageTitle") || IsDic(row, "languageTitle") && row["languageTitle"].ToString() == "직접입력"))
                {
                    query.Add("prodNameType_1", "direct");
                    AddDic(row, "name", ref query, "prodTitle_1");
                }
                else if (IsDic(row, "languageTitle"))
                {
                    if (isInsertMode)//등록일 경우
                    {
                        // Overwrites the grid cell itself, so in insert mode any language choice
                        // other than direct input becomes Korean, and later reads of this cell see
                        // "기본".
                        row["languageTitle"] = "기본";
                    }
                    switch (Convert.ToString(row["languageTitle"]))
                    {
                        case "기본":
                            query.Add("prodNameType_1", "kor");
                            // On edit with a blank sheet name, the stored base name from srow is
                            // reused for slot 1 only; otherwise the sheet name is required and
                            // copied into all three title slots, e.g. "Mug" gives prodTitle_1,
                            // prodTitle_2 and prodTitle_3 = "Mug".
                            if (!isInsertMode && string.IsNullOrEmpty(row["name"].ToString()))
                            {
                                query.Add("prodTitle_1", Convert.ToString(srow["name"]));
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(row["name"].ToString()))
                                {
                                    throw new Exception("엑셀정보에 상품명이 없습니다.");
                                }
                                query.Add("prodTitle_1", row["name"].ToString());
                                query.Add("prodTitle_2", row["name"].ToString());
                                query.Add("prodTitle_3", row["name"].ToString());
                            }
                            break;
                        // English is reached only in edit mode, since insert mode forces Korean;
                        // it fills slot 2 from the sheet name or, when that is blank, from srow.
                        case "영어":
                            query.Add("prodNameType_2", "eng");
                            if (!isInsertMode && string.IsNullOrEmpty(row["name"].ToString()))
                            {
                                query.Add("prodTitle_2", Convert.ToString(srow["name"]));
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(row["name"].ToString()))
                                {
                                    throw new Exception("엑셀정보에 상품명이 없습니다.");
                                }
                                query.Add("prodTitle_2", row["name"].ToString());
                            }
                            break;
                        case "중국어":
                            // Chinese writes the languageTitle and title keys rather than a
                            // numbered prodNameType/prodTitle pair; like English and Japanese it
                            // runs only in edit mode.
                            query.Add("languageTitle", "chi");
                            if (!isInsertMode && string.IsNullOrEmpty(row["name"].ToString()))
                            {
                                query.Add("title", Convert.ToString(srow["name"]));
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(row["name"].ToString()))
                                {
                                    throw new Exception("엑셀정보에 상품명이 없습니다.");
                                }
                                query.Add("title", row["name"].ToString());
                            }

                            break;

                        case "일본어":
                            query.Add("prodNameType_3", "jap");
                            if (!isInsertMode && string.IsNullOrEmpty(row["name"].ToString()))
                            {
                                query.Add("prodTitle_3", Convert.ToString(srow["name"]));
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(row["name"].ToString()))
                                {
                                    throw new Exception("엑셀정보에 상품명이 없습니다.");
                                }
                                query.Add("prodTitle_3", row["name"].ToString());
                            }
                            break;
                        // Any other language text adds no name columns and raises no error.
                        default:
                            break;
                    }
                }

                // Gift and model mode is "direct" when the sheet cell is present and "default"
                // otherwise; this is decided by IsDic before the value is added under its title
                // key.
                query.Add("useModeGift", IsDic(row, "gift") ? "direct" : "default");
                this.AddDic(row, "gift", ref query, "giftTitle_1");

                query.Add("useModeModel", IsDic(row, "model") ? "direct" : "default");
                this.AddDic(row, "model", ref query, "modelTitle_1");

                this.AddDic(row, "shortTitle", ref query, "shortTitle_1");
                this.AddDic(row, "briefDescription", ref query, "simpleExplainTitle_1");
                this.AddDic(row, "material", ref query, "materialTitle_1");
                this.AddDic(row, "sellPrice", ref query, "sellPrice_1");
                this.AddDic(row, "referencePrice", ref query, "sellReferencePrice_1");
                this.AddDic(row, "quantity", ref query, "quantity");
                this.AddDic(row, "realStock", ref query, "realStock");
                this.AddDic(row, "SafetyStock", ref query, "SafetyStock");

                // "기본정보사용" selects default origin with the fixed value "기타"; any other text is
                // converted from RTF to plain text and mapped through
                // ProdProcess.GetMappedAutoMadein.
                if (IsDic(row, "madein"))
                {
                    if (row["madein"].ToString().Equals("기본정보사용"))
                    {
                        query.Add("madeinTitle", "default");
                        query.Add("madein", "기타");
                    }
                    else
                    {
                        query.Add("madeinTitle", "direct");
                        query.Add("madein", ProdProcess.GetMappedAutoMadein(m, getRTFToText(row["madein"])));
                    }
                }

                // Byte limits are measured with Encoding.Default, the system code page, so the
                // count depends on the machine: where Hangul takes two bytes, a 101-character
                // Korean name is 202 bytes and fails the 200-byte check. Each check has its own
                // try because reading an absent dictionary key throws KeyNotFoundException, so
                // fields not supplied are skipped.
                List<String> errorCodeString = new List<string>();
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["prodTitle_1"])).Length > 200) errorCodeString.Add("상품명, 200 Byte");
                }
                catch { }
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["shortTitle_1"])).Length > 100) errorCodeString.Add("단축상품명, 100 Byte");
                }
                catch { }
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["modelTitle_1"])).Length > 100) errorCodeString.Add("모델명, 100 Byte");
                }
                catch { }
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["simpleExplainTitle_1"])).Length > 200) errorCodeString.Add("간략설명, 200 Byte");
                }
                catch { }
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["materialTitle_1"])).Length > 200) errorCodeString.Add("소재, 200 Byte");
                }
                catch { }
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["giftTitle_1"])).Length > 40) errorCodeString.Add("사은품, 40 Byte");
                }
                catch { }

                // All overruns are reported together, e.g. ['상품명, 200 Byte','소재, 200 Byte']; at
                // this point no image has been saved and no row written.
                if (errorCodeString.Count > 0) throw new Exception("입력하신 내용이 제한 바이트를 초과하였습니다.['" + String.Join("','", errorCodeString.ToArray()) + "']");

                if (Convert.ToString(row["add_content"]) != null)
                {
                    int listCnt = 1;

                    // Each CRLF-separated line is read as title=description and numbered from 1,
                    // e.g. "Color=Red\r\nSize=L" gives addTitle1_1=Color, addDescription1_1=Red,
                    // addTitle1_2=Size, addDescription1_2=L. A line without "=" uses the whole
                    // line for both, "a=b=c" keeps only a and c, and empty text adds nothing.
                    foreach (String item in Convert.ToString(row["add_content"]).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        query.Add(string.Format("addTitle1_{0}", listCnt), item.Split('=').First());
                        query.Add(string.Format("addDescription1_{0}", listCnt), item.Split('=').Last());
                        listCnt++;
                    }
                }

                // edit_image defaults to "Y" when the column is missing and is upper-cased, so "y"
                // also counts; any other value skips the whole image block.
                String edit_image = IsDic(row, "edit_image") ? Convert.ToString(row["edit_image"]).ToUpper() : "Y";

                // Default image mode needs the "기본" choice and edit mode; a new registration
                // always uses direct mode.
                String imgUseMode = IsDic(row, "imgUseMode") && Convert.ToString(row["imgUseMode"]) == "기본" && !isInsertMode ? "default" : "direct";

                if (isInsertMode) edit_image = "Y";//등록일 경우 이미지 강제로 입력한다...

                query.Add("imgUseMode", imgUseMode);

                if (edit_image == "Y")
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        String colImage = string.Format("img{0}", i);
                        if (IsDic(row, colImage))
                        {
                            var curImg = getRTFToText(row[colImage]);
                            // backUpBackUpPath is the full URL of the image already stored for
                            // this slot, built from homeurl, the program code and globalRow's file
                            // name; it stays empty when there is no stored row.
                            String backUpBackUpPath = "";
                            if (globalRow != null)
                            {
                                backUpBackUpPath = string.Format("{0}/img/{1}_shop/{2}", AppData.User.ProgramData["homeurl"], AppData.User.ProgramCode, getRTFToText(globalRow[colImage]));
                            }

                            //만약 입력시도 한이미지가 적어도 양쪽 경로가 아닌경우에만 반영한다
                            if (!String.IsNullOrEmpty(curImg) && curImg.Trim() != backUpBackUpPath.Trim())
                            {
                                // A cell that still holds the stored URL is left out of the query
                                // entirely, so the stored image and its file stay untouched.
                                try
                                {
                                    // Direct mode stores whatever ProdProcess.SaveImage returns;
                                    // default mode keeps only the exact tokens image1 to image10,
                                    // compared after trimming and case-sensitively, and turns
                                    // anything else into an empty value.
                                    if (imgUseMode.Equals("direct"))
                                    {
                                        curImg = ProdProcess.SaveImage(curImg, string.Format("qoo{0}{1}", number, i), pIdx);
                                    }
                                    else
                                    {
                                        //직접모드 아닐시 이미지가 맞는지체크
                                        if (
                                            curImg.Trim() != "image1" &&
                                             curImg.Trim() != "image2" &&
                                              curImg.Trim() != "image3" &&
                                               curImg.Trim() != "image4" &&
                                                curImg.Trim() != "image5" &&
                                                    curImg.Trim() != "image6" &&
                                                    curImg.Trim() != "image7" &&
                                                    curImg.Trim() != "image8" &&
                                                    curImg.Trim() != "image9" &&
                                            curImg.Trim() != "image10"
                                           ) curImg = "";
                                    }

                                    query.Add(colImage, curImg);
                                    // The old file named in globalRow is deleted as soon as a
                                    // different non-empty value is queued, before the shop row is
                                    // written below.
                                    if (globalRow != null && curImg != "" && curImg != Convert.ToString(globalRow[colImage]))
                                    {
                                        ProdProcess.DelImage(Convert.ToString(globalRow[colImage]));
                                    }
                                }
                                catch (Exception excp)
                                {
                                    // With UseForceImgCateError set, a failed slot is left out of
                                    // the query and the loop continues; otherwise the method
                                    // aborts, keeping only the error message.
                                    if (!UseForceImgCateError)
                                        throw new Exception(excp.Message);
                                }
                            }
                        }
                        else if (imgUseMode == "default")
                        {
                            //기본이미지모드가 이미면 무조건 비워버린다
                            query.Add(colImage, "");
                        }
                    }
                }

                // The shop row is written before the per-mall content rows, so an error in the
                // content step leaves the shop row already saved.
                m.InsertUpdate(AppData.TB_ShopQoo10, query);
                // shopQuery keeps a reference to the shop dictionary because query is reassigned
                // for each content row below.
                Dictionary<String, String> shopQuery = query;

                Dictionary<String, String> queryTemp = new Dictionary<String, String>();

                // Up to five pairs of qidcontent_n (mall id) and qcontent_n (text) are collected
                // by id, each only when both cells are present. A repeated id makes Dictionary.Add
                // throw ArgumentException, which ends the method after the shop row has been
                // saved.
                for (int i = 1; i < 6; i++)
                {
                    if (IsDic(row, string.Format("qcontent_{0}", Convert.ToString(i))) && IsDic(row, string.Format("qidcontent_{0}", Convert.ToString(i))))
                    {
                        queryTemp.Add(Convert.ToString(row[string.Format("qidcontent_{0}", Convert.ToString(i))]), Convert.ToString(row[string.Format("qcontent_{0}", Convert.ToString(i))]));
                    }
                }

                foreach (KeyValuePair<string, string> content in queryTemp)
                {
                    // Each collected id is matched against the user's malls with code C003 and,
                    // separately, C010; an id found under both codes is written once per code, and
                    // an id matching neither is ignored.
                    foreach (var siteid in AppData.User.Malls.Where(o => o.Code == "C003").Select(o => o.ID).ToArray())
                    {
                        if (content.Key.Equals(siteid))
                        {
                            query = new Dictionary<string, string>();
                            AddDic(row, "code", ref query, "code");
                            query.Add("site_code", "C003");
                            query.Add("site_id", content.Key);
                            query.Add("eng_content", content.Value);

                            m.InsertUpdate(AppData.TB_ShopDetailMallContent, query);
                        }
                    }

                    foreach (var siteid in AppData.User.Malls.Where(o => o.Code == "C010").Select(o => o.ID).ToArray())
                    {
                        if (content.Key.Equals(siteid))
                        {
                            query = new Dictionary<string, string>();
                            AddDic(row, "code", ref query, "code");
                            query.Add("site_code", "C010");
                            query.Add("site_id", content.Key);
                            query.Add("eng_content", content.Value);

                            m.InsertUpdate(AppData.TB_ShopDetailMallContent, query);
                        }
                    }
                }

                // The changed-row comparison uses the shop query saved above, not the per-mall
                // content queries.
                result = AppData.GetChangedDataRowByDictionary(globalRow, shopQuery, TableDefine.GetProdQoo10MultiName, new string[] { "img1", "img2", "img3", "img4", "img5", "img6", "img7", "img8", "img9", "img10" });
            }
            catch (Exception excp)
            {
                // Every failure is rethrown as a plain Exception with the original message only,
                // so callers cannot tell exception types apart.
                throw new Exception(excp.Message);
            }
            finally
            {
                query = null;
            }

            return result;
        }
        #endregion

        #region 아핏
        #endregion

        #region Ensogo
        /// <summary>
        /// Builds and saves the Ensogo shop row for one product, with separate edit and insert
        /// paths for the name and keywords. On edit, a language choice other than direct input
        /// copies the name or keywords from srow and, except for Korean, requires that field there.
        /// On insert, the sheet's language choice is only validated and stored as a code, and the
        /// name and keywords always come from the sheet. Returns the changed-column result on edit
        /// and null on insert.
        /// </summary>
        private String[] setEnsogoShopInfo(BeatMysql m, Row row, DataRow srow, DataRow globalRow, bool isInsertMode, int number, int pIdx)
        {
            String[] result = null;

            Dictionary<String, String> query = new Dictionary<string, string>();
            string img;
            string colImage;

            try
            {
                query = new Dictionary<string, string>();

                query.Add("wdate", "__FUNC__INSERTONLY__NOW()");
                query.Add("edate", "__FUNC__NOW()");

                AddDic(row, "code", ref query, "code");

                if (!isInsertMode)
                {  //ensogo 한국 수정모드
                    // Same direct-input rule as Qoo10: a present name with no language cell, or
                    // with "직접입력", is taken from the sheet as it is.
                    if (IsDic(row, "name") && (!IsDic(row, "languageName") || IsDic(row, "languageName") && row["languageName"].ToString() == "직접입력"))
                    {
                        query.Add("languageName", "direct");
                        AddDic(row, "name", ref query, "name");
                    }
                    else if (IsDic(row, "languageName"))
                    {
                        switch (Convert.ToString(row["languageName"]))
                        {
                            // Korean takes srow["name"] without an emptiness check, while the
                            // other languages throw when their srow field is blank.
                            case "기본":
                                query.Add("languageName", "kor");
                                query.Add("name", Convert.ToString(srow["name"]));
                                break;
                            case "영어":
                                if (String.IsNullOrEmpty(srow["eng_name"].ToString())) throw new Exception("상품기본정보에 영문상품명이 없습니다.");
                                query.Add("languageName", "eng");
                                query.Add("name", Convert.ToString(srow["eng_name"]));
                                break;
                            case "중국어":
                                if (String.IsNullOrEmpty(srow["china_name"].ToString())) throw new Exception("상품기본정보에 중국어 상품명이 없습니다.");
                                query.Add("languageName", "chi");
                                query.Add("name", Convert.ToString(srow["china_name"]));
                                break;

                            case "일본어":
                                if (String.IsNullOrEmpty(srow["japan_name"].ToString())) throw new Exception("상품기본정보에 일본어 상품명이 없습니다.");
                                query.Add("languageName", "jap");
                                query.Add("name", Convert.ToString(srow["japan_name"]));
                                break;

                            default:
                                break;
                        }
                    }

                    //ensogo 한국 키워드 반복변경

                    String keyword_data = "";
                    String[] keyword = new String[0];


                    // Keyword text is split on commas into keyword1 to keyword5, padded with empty
                    // strings, with anything past the fifth part dropped; e.g. "a,b,c" gives a, b,
                    // c, "", "". Parts are not trimmed, so "a, b" stores " b". The single word
                    // "삭제" empties keyword1 and, having no other parts, the other four too.
                    if (IsDic(row, "keyword") && (!IsDic(row, "languageKeyword") || IsDic(row, "languageKeyword") && row["languageKeyword"].ToString() == "직접입력"))
                    {
                        query.Add("languageKeyword", "direct");
                        keyword_data = getRTFToText(row["keyword"]);
                        keyword = keyword_data.Trim().Split(','); ;
                        if (keyword_data.Trim().Equals("삭제")) keyword[0] = "";

                        for (int l = 0; l < 5; l++)
                        {
                            query.Add(string.Format("keyword{0}", l + 1), (keyword.Length > l) ? keyword[l] : "");
                        }
                    }
                    else if (IsDic(row, "languageKeyword"))
                    {
                        switch (Convert.ToString(row["languageKeyword"]))
                        {
                            // Korean copies srow's keyword1 to keyword5 column by column instead
                            // of splitting a single text.
                            case "기본":
                                query.Add("languageKeyword", "kor");
                                for (int l = 1; l <= 5; l++)
                                {
                                    query.Add(string.Format("keyword{0}", l), Convert.ToString(srow[string.Format("keyword{0}", l)]));
                                }
                                break;
                            // The other languages split srow's comma-separated keyword text into
                            // the five slots the same way as direct input.
                            case "영어":
                                if (String.IsNullOrEmpty(srow["eng_keyword"].ToString())) throw new Exception("상품기본정보에 영어 키워드가 없습니다.");
                                query.Add("languageKeyword", "eng");

                                keyword_data = getRTFToText(srow["eng_keyword"].ToString().Trim());
                                keyword = keyword_data.Trim().Split(',');

                                for (int l = 0; l < 5; l++)
                                {
                                    try
                                    {
                                        query.Add(string.Format("keyword{0}", l + 1), (keyword.Length > l) ? keyword[l] : "");
                                    }
                                    catch
                                    {

                                    }
                                }
                                break;
                            case "중국어":
                                if (String.IsNullOrEmpty(srow["china_keyword"].ToString())) throw new Exception("상품기본정보에 중국어 키워드가 없습니다.");
                                query.Add("languageKeyword", "chi");

                                keyword_data = getRTFToText(srow["china_keyword"].ToString().Trim());
                                keyword = keyword_data.Trim().Split(',');

                                for (int l = 0; l < 5; l++)
                                {
                                    try
                                    {
                                        query.Add(string.Format("keyword{0}", l + 1), (keyword.Length > l) ? keyword[l] : "");
                                    }
                                    catch
                                    {

                                    }
                                }
                                break;
                            case "일본어":
                                if (String.IsNullOrEmpty(srow["japan_keyword"].ToString())) throw new Exception("상품기본정보에 일본어 키워드가 없습니다.");
                                query.Add("languageKeyword", "jap");

                                keyword_data = getRTFToText(srow["japan_keyword"].ToString().Trim());
                                keyword = keyword_data.Trim().Split(',');
                                for (int l = 0; l < 5; l++)
                                {
                                    try
                                    {
                                        query.Add(string.Format("keyword{0}", l + 1), (keyword.Length > l) ? keyword[l] : "");
                                    }
                                    catch
                                    {

                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {   //ensogo 한국 신청모드
                    //넣을 자료 포맷 체크 , 및 기본값주고   
                    AddDicToExist(row, "languageName", ref query, "languageName");
                    // The code is set only when AddDicToExist has added the key; the switch reads
                    // the raw grid value, maps "" and "기본" to kor and rejects anything outside the
                    // five listed choices.
                    if (query.ContainsKey("languageName"))
                    {
                        switch (Convert.ToString(row["languageName"]))
                        {
                            case "":
                            case "기본":
                                query["languageName"] = "kor";
                                break;
                            case "영어":
                                query["languageName"] = "eng";
                                break;
                            case "중국어":
                                query["languageName"] = "chi";
                                break;
                            case "일본어":
                                query["languageName"] = "jap";
                                break;
                            case "직접입력":
                                query["languageName"] = "direct";
                                break;
                            default:
                                throw new Exception("상품명구분은 [기본/영어/일본어/중국어/직접입력]만 입력 가능합니다. (현재:" + Convert.ToString(row["languageName"]) + ")");
                        }
                    }

                    // On insert the name always comes from the sheet, whatever language code was
                    // chosen.
                    AddDic(row, "name", ref query, "name");

                    AddDicToExist(row, "languageKeyword", ref query, "languageKeyword");
                    // Keyword language is validated and mapped exactly like the name language
                    // above.
                    if (query.ContainsKey("languageKeyword"))
                    {
                        switch (Convert.ToString(row["languageKeyword"]))
                        {
                            case "":
                            case "기본":
                                query["languageKeyword"] = "kor";
                                break;
                            case "영어":
                                query["languageKeyword"] = "eng";
                                break;
                            case "중국어":
                                query["languageKeyword"] = "chi";
                                break;
                            case "일본어":
                                query["languageKeyword"] = "jap";
                                break;
                            case "직접입력":
                                query["languageKeyword"] = "direct";
                                break;
                            default:
                                throw new Exception("키워드구분은 [기본/영어/일본어/중국어/직접입력]만 입력 가능합니다. (현재:" + Convert.ToString(row["languageKeyword"]) + ")");
                        }
                    }

                    // Insert-mode keywords follow the same split, padding and "삭제" rule as direct
                    // input on edit.
                    if (IsDic(row, "keyword"))
                    {
                        string keyword_data = getRTFToText(row["keyword"]);
                        string[] keyword = keyword_data.Trim().Split(',');
                        if (keyword_data.Trim().Equals("삭제")) keyword[0] = "";

                        for (int l = 0; l < 5; l++)
                        {
                            query.Add(string.Format("keyword{0}", l + 1), (keyword.Length > l) ? keyword[l] : "");
                        }
                    }
                }

                // Brand mode is always direct; prices, stock and weight are copied from their
                // sheet columns when present.
                query.Add("useModeBrand", "direct");
                AddDic(row, "brand", ref query, "brand");
                AddDic(row, "sprice", ref query, "sprice");
                AddDic(row, "nprice", ref query, "nprice");
                AddDic(row, "stock", ref query, "stock");

                AddDic(row, "stock_real", ref query, "stock_real");
                AddDic(row, "stock_safe", ref query, "stock_safe");
                AddDic(row, "weight", ref query, "weight");

                // Unlike Qoo10, "기본" picks default image mode on insert too. Image values are
                // lower-cased before they are checked in default mode.
                String imgUseMode = IsDic(row, "imgUseMode") && Convert.ToString(row["imgUseMode"]) == "기본" ? "default" : "direct";
                query.Add("imgUseMode", imgUseMode);

                // Unlike Qoo10, every slot is processed on both edit and insert, with no
                // edit_image switch and no comparison against the stored image URL.
                for (int i = 1; i <= 10; i++)
                {
                    colImage = "img" + i;

                    if (IsDic(row, colImage))
                    {
                        img = getRTFToText(row[colImage]).Trim();

                        try
                        {
                            if (imgUseMode.Equals("direct"))
                            {
                                // Saved under the name eso{number}{slot}, e.g. number 2 and img10
                                // give "eso210".
                                img = ProdProcess.SaveImage(img, string.Format("eso{0}{1}", number, i), pIdx);
                            }
                            else
                            {
                                // Default mode lower-cases the value, so "Image3" is accepted as
                                // "image3"; an empty value is kept and any other text becomes
                                // empty.
                                img = img.ToLower();
                                switch (img.Trim())
                                {
                                    case "":
                                    case "image1":
                                    case "image2":
                                    case "image3":
                                    case "image4":
                                    case "image5":
                                    case "image6":
                                    case "image7":
                                    case "image8":
                                    case "image9":
                                    case "image10":
                                        break;
                                    default:
                                        img = "";
                                        break;
                                }
                            }

                            query.Add(colImage, img);
                            // As in Qoo10, the previously stored file is deleted as soon as a
                            // different non-empty value is queued.
                            if (globalRow != null && img != "" && img != Convert.ToString(globalRow[colImage]))
                            {
                                ProdProcess.DelImage(Convert.ToString(globalRow[colImage]));
                            }
                        }
                        catch (Exception excp)
                        {
                            // With UseForceImgCateError set, a failing slot is left out and the
                            // loop continues.
                            if (!UseForceImgCateError)
                                throw new Exception(excp.Message);

                        }
                    }
                    else if (imgUseMode.Equals("default"))
                    {
                        query.Add(colImage, "");
                    }
                }

                // These byte checks run only after images are saved and old files deleted, so an
                // overlong name or brand is rejected after the image work is done. They use
                // Encoding.Default, and absent keys are skipped by the empty catch.
                var errorCodeString = new List<string>();
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["name"])).Length > 200) errorCodeString.Add("상품명, 200 Byte");
                }
                catch { }
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(query["brand"])).Length > 60) errorCodeString.Add("브랜드, 60 Byte");
                }
                catch { }

                if (errorCodeString.Count > 0) throw new Exception("입력하신 내용이 제한 바이트를 초과하였습니다.['" + String.Join("','", errorCodeString.ToArray()) + "']");


                m.InsertUpdate(AppData.TB_ShopEnsogo, query);
                Dictionary<String, String> shopQuery = query;

                // Per-mall content runs only when AppData.CheckEAS("m0020") returns true. Each of
                // up to five eidcontent_n/econtent_n pairs is written for every C005 mall whose id
                // matches; pairs are written directly, so a repeated id writes twice instead of
                // throwing.
                if (AppData.CheckEAS("m0020"))
                {   //multi relation 
                    for (int i = 1; i < 6; i++)
                    {
                        if (IsDic(row, string.Format("econtent_{0}", Convert.ToString(i))) && IsDic(row, string.Format("eidcontent_{0}", Convert.ToString(i))))
                        {
                            string id = Convert.ToString(row[string.Format("eidcontent_{0}", Convert.ToString(i))]);
                            string value = Convert.ToString(row[string.Format("econtent_{0}", Convert.ToString(i))]);

                            foreach (var siteid in AppData.User.Malls.Where(o => o.Code == "C005").Select(o => o.ID).ToArray())
                            {
                                if (id.Equals(siteid))
                                {

                                    query = new Dictionary<string, string>();
                                    AddDic(row, "code", ref query, "code");
                                    query.Add("site_code", "C005");
                                    query.Add("site_id", id);
                                    query.Add("eng_content", value);

                                    m.InsertUpdate(AppData.TB_ShopDetailMallContent, query);
                                }
                            }
                        }
                    }
                }

                // Insert mode returns null; edit mode compares the saved shop dictionary with
                // globalRow and passes the image columns separately.
                if (!isInsertMode)
                {
                    result = AppData.GetChangedDataRowByDictionary(globalRow, shopQuery, TableDefine.GetProdEnsogoMultiName, new string[] { "img1", "img2", "img3", "img4", "img5", "img6", "img7", "img8", "img9", "img10" });
                }
            }
            catch (Exception excp)
            {
                throw new Exception(excp.Message);
            }
            finally
            {
                query = null;
            }

            return result;
        }
        #endregion

        #region 공통 Method

        /// <summary>
        /// Parses two multi-line sheet cells into per-mall update fragments. The result maps
        /// "mallCode_mallId" to a list of SQL SET fragments such as "cate_code2='…'" or
        /// "site_sprice='…'" for the caller to apply. Only malls the user has with AutoProd "1" are
        /// included. It also reloads slaveCateBak[pIdx] with this product's TB_ShopDetailMall rows,
        /// which the method itself does not read. On error it rethrows, or returns null when
        /// UseForceImgCateError is true.
        /// </summary>
        private Dictionary<String, List<string>> SaveProdSlaveCateSaveCheck(BeatMysql m, Row row, bool UseForceImgCateError, int pIdx)
        {
            try
            {
                string[] data;
                var code = getRTFToText(row["code"]);
                // Carriage returns are removed and the "^|^" separator becomes a newline, so
                // "A001=s1=100^|^A002=s2=삭제" turns into two entries.
                var cate_code2 = getRTFToText(row["cate_code2"]).Replace("\r", "").Trim();
                cate_code2 = cate_code2.Replace("^|^", "\n").Trim();

                Dictionary<String, List<string>> queryQueue = new Dictionary<String, List<string>>();
                List<string> query = new List<string>();

                var slave_info = "";
                // slave_info is optional; a missing or empty cell leaves it empty and skips the
                // second part.
                if (IsDic(row, "slave_info") && row["slave_info"].ToString() != "")
                {
                    slave_info = getRTFToText(row["slave_info"]).Replace("\r", "").Trim();//2016-07-01 Carraige Return 문제가 있어서 일단 Replace 해줌...
                }

                if (cate_code2 != "")
                {
                    // The backup set is reset before filling so it holds only rows for the current
                    // code; the code is escaped with MySqlHelper.EscapeString before being placed
                    // in the query.
                    slaveCateBak[pIdx].Reset();
                    m.FillDataSet(string.Format("select * from {0} where code='{1}'", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(code ?? "")), "cate_code2", slaveCateBak[pIdx], false);

                    string cate_code;
                    foreach (var col in cate_code2.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (col.Trim() == "") continue;

                        // Empty parts are removed, so "A001==100" splits into two parts and fails
                        // the count check.
                        data = col.Trim().Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                        // && binds tighter than ||, so this rejects lines with other than three
                        // parts for ordinary malls and other than four for A522 or A523; e.g.
                        // "A001=shop1=123" and "A522=shop1=1=2" pass, while "A522=shop1=1" fails.
                        if (data.Length != 3 && (!data[0].Equals("A522") && !data[0].Equals("A523")) || data.Length != 4 && (data[0].Equals("A522") || data[0].Equals("A523")))
                        {
                            throw new Exception(string.Format("{0}은 올바르지 않은 개별카테고리 값 입니다.", col));
                        }

                        // Lines for malls the user does not have, or that lack AutoProd "1", are
                        // skipped without an error.
                        if (AppData.User.MasterMalls.Where(o => o.AutoProd == "1").Any(o => o.Code.Equals(data[0]) && o.ID.Equals(data[1])))
                        {
                            query = new List<string>();

                            // "삭제" clears the mall category and marks it as not manual.
                            if (data[2].Trim() == "삭제")
                            {
                                query.Add("cate_code2=''");
                                query.Add("cate_manual='0'");
                            }
                            else
                            {
                                // The whole parts array, including the fourth part for A522/A523,
                                // goes to ProdProcess.IsUsedProdCategoryCode2 with the category
                                // and ESM match sets; an empty string back aborts with a not-found
                                // error.
                                cate_code = ProdProcess.IsUsedProdCategoryCode2(this.CategoryDataSet, this.ESMMatchDataSet, data);
                                if (cate_code == "")
                                {
                                    throw new Exception(string.Format("입력하신 개별카테고리({0})는 존재하지 않는 카테고리 입니다.", col.Trim()));
                                }

                                query.Add(string.Format("cate_code2='{0}'", cate_code));
                                query.Add("cate_manual='1'");
                            }

                            // A later line for the same mall replaces an earlier one.
                            queryQueue[data[0] + "_" + data[1]] = query;
                        }
                    }
                }

                if (slave_info != "")
                {
                    // The backup set is filled here only when the category step queued nothing; a
                    // non-empty queue means that step already filled it.
                    if (queryQueue.Count < 1)
                    {
                        slaveCateBak[pIdx].Reset();
                        m.FillDataSet(string.Format("select * from {0} where code='{1}'", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(code ?? "")), "cate_code2", slaveCateBak[pIdx], false);
                    }
                    foreach (var col in slave_info.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (col.Trim() == "") continue;
                        // Unlike categories, empty parts are kept so positions stay fixed: mall
                        // code, mall id, name3, site_sprice, site_stock, deliv2 and deliv_fee2,
                        // exactly seven parts.
                        data = col.Trim().Split(new string[] { "=" }, StringSplitOptions.None);
                        if (data.Length != 7)
                        {
                            throw new Exception(string.Format("{0}은 올바르지 않은 슬레이브정보 입니다.", col));
                        }

                        if (AppData.User.MasterMalls.Where(o => o.AutoProd == "1").Any(o => o.Code.Equals(data[0]) && o.ID.Equals(data[1])))
                        {
                            query = new List<string>();
                            // Empty fields are skipped so those columns stay unchanged, e.g.
                            // "A001=s1==15000=10==" yields site_sprice='15000' and
                            // site_stock='10'; values are escaped with MySqlHelper.EscapeString.
                            if (data[2] != "") query.Add(string.Format("name3='{0}'", MySqlHelper.EscapeString(data[2])));
                            if (data[3] != "") query.Add(string.Format("site_sprice='{0}'", MySqlHelper.EscapeString(data[3])));
                            if (data[4] != "") query.Add(string.Format("site_stock='{0}'", MySqlHelper.EscapeString(data[4])));
                            if (data[5] != "") query.Add(string.Format("deliv2='{0}'", MySqlHelper.EscapeString(data[5])));
                            if (data[6] != "") query.Add(string.Format("deliv_fee2='{0}'", MySqlHelper.EscapeString(data[6])));
                            // For a mall already queued by the category step, the slave fragments
                            // come first and Union appends the category fragments, dropping exact
                            // duplicates.
                            queryQueue[data[0] + "_" + data[1]] = queryQueue.ContainsKey(data[0] + "_" + data[1]) ? query.Union(queryQueue[data[0] + "_" + data[1]]).ToList() : query;
                        }
                    }
                }
                return queryQueue;

            }
            catch (Exception excp)
            {
                // The parameter UseForceImgCateError shadows the member of the same name used by
                // the shop methods; when true, a bad line makes the method return null rather than
                // a partial dictionary.
                if (!UseForceImgCateError)
                {
                    throw new Exception(excp.Message);
                }
                else
                {
                    return null;
                }
            }
        }


        #endregion
    }
}
