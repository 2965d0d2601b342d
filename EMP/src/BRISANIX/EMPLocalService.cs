/*
 * Exposes the running EMP desktop program's product, order, CS, work-log and memo operations as
 * one IEMPLocalService object, so an external API call acts on the data of the user logged into
 * that program. Most query methods first pass CheckAuth, open a BeatMysql connection from one of
 * AppData.User's connection strings, build SQL text with EscapeSql applied to caller strings, and
 * copy DataRow columns into result DTOs. The upload methods hand a file reference to
 * ProdUploadProcess, OrderUploadProcess or CSUploadProcess and wrap the finished process object in
 * a result. The ...ToMall methods log the call, resolve MallInfo pairs against AppData.User.Malls
 * and queue background work through WorkBackGround or AppWork, swallowing any exception. Failures
 * are mostly reported inside the returned object rather than thrown.
 */
using CommonData;
using CommonLib;
using EMP;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BRISANIX
{
    /// <summary>
    /// Declares no instance fields; every method reads the signed-in user from AppData.User, so
    /// results depend on whoever is logged into the running program at call time.
    /// </summary>
    public class EMPLocalService : IEMPLocalService
    {
        /// <summary>
        /// Preset answer an API caller supplies for OK/Cancel prompts that may come up during
        /// queued product jobs; setMessageBoxResult turns it into a WinForms DialogResult. The
        /// explicit int values matter for callers that send the number: 0 means YES, 1 means NO,
        /// and any other value cast to this enum ends up as Cancel.
        /// </summary>
        public enum MessageBoxResult : int
        {
            YES = 0,
            NO = 1,
        }

        /// <summary>
        /// 로그인여부 체크
        /// </summary>
        private void CheckAuth()
        {
            // Calls that arrive before Program.mf has been assigned are refused with a
            // try-again-later message.
            if (Program.mf == null)
            {
                throw new Exception("EMP가 실행 준비중입니다. 잠시 후 다시 시도하여 주십시오.");
            }

            // Even with the program running, API calls are refused until the user has logged in,
            // because the queries below depend on AppData.User's connection strings and mall
            // lists.
            if (AppData.User.AMPLogined == false)
            {
                throw new Exception("EMP에 로그인되어 있지 않습니다. 해당 PC에서 EMP에 로그인 후 API 호출을 이용해 주십시오.");
            }

            // Reached only after both checks pass; anything it throws reaches the caller through
            // the same catch blocks that turn CheckAuth failures into failed results. CheckAuth
            // signals failure by throwing rather than returning a flag, so every public method
            // that uses it calls it inside its try block.
            AppData.UpdateCheckAndDo("", null, false);
        }

        /// <summary>
        /// Escapes special characters such as quotes and backslashes through
        /// MySqlHelper.EscapeString so a caller value can sit inside a single-quoted SQL literal;
        /// null passes through as null, which string.Format and string interpolation then render as
        /// an empty string, giving for example code=''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        #region 상품
        #region 등록/수정
        /// <summary>
        /// 상품 XML 업로드
        /// </summary>
        /// <param name="XMLFileURL">업로드하기 위한 업로드 파일명(http://)</param>
        /// <param name="UseEditOnlyMode">등록이 아닌 업로드 XML로 수정만 진행할지 여부</param>
        /// <param name="UseNoEditSlave">마스터 내용이 변경되었을 경우 슬레이브에도 적용할지 여부(마스터에서 상품 정보 변경시 슬레이브는 변경되지 않음)</param>
        /// <param name="UseForceImgCateError">카테고리 매칭이 잘못된 쇼핑몰이 있을경우 업로드 진행 여부 (주의해서 사용하세요. 복구의 번거로움이 있습니다!)</param>
        /// <param name="UseAddOnlyMode">파일 안에 있던 master-code가 비어있던 자료라도 자동 수정/추가로 진행하지 않도록 기능 설정</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdByXML(string XMLFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError,bool UseAddOnlyMode)
        {
            // All the upload methods share this shape: any exception, including CheckAuth's,
            // becomes a Failed result carrying only ex.Message, so the caller never receives a
            // thrown exception from them.
            try
            {
                CheckAuth();

                // The work-execute log entry is written before the upload process is built, so an
                // upload that fails afterwards still leaves its log line.
                AppWork.AddWorkExecuteLog("API", "상품 XML 업로드(API)");
                // Master upload from an XML source: the caller's three mode flags fill the
                // constructor positions shown, a fixed false sits between UseForceImgCateError and
                // UseAddOnlyMode, and two trailing nulls follow. The other product uploads change
                // only the source mode, the upload type and which flags are fixed to false.
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(XMLFileURL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.XML, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.MASTER, UseEditOnlyMode, UseNoEditSlave, UseForceImgCateError, false, UseAddOnlyMode, null, null);
                // The success result is built only after this call returns, and it carries the
                // process object itself so the caller receives whatever state the process
                // accumulated during the upload.
                pig.ProdUpoadByEXCELorXML(5);

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                // Only the message survives here; the exception type and stack trace are not
                // passed on to the caller.
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 상품 엑셀 업로드
        /// </summary>
        /// <param name="EXCELFileURL">업로드하기 위한 업로드 파일명(http://)</param>
        /// <param name="UseEditOnlyMode">등록이 아닌 업로드 엑셀로 수정만 진행할지 여부</param>
        /// <param name="UseNoEditSlave">마스터 내용이 변경되었을 경우 슬레이브에도 적용할지 여부(마스터에서 상품 정보 변경시 슬레이브는 변경되지 않음)</param>
        /// <param name="UseForceImgCateError">카테고리 매칭이 잘못된 쇼핑몰이 있을경우 업로드 진행 여부 (주의해서 사용하세요. 복구의 번거로움이 있습니다!)</param>
        /// <param name="UseAddOnlyMode">파일 안에 있던 master-code가 비어있던 자료라도 자동 수정/추가로 진행하지 않도록 기능 설정</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdByEXCEL(string EXCELFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError,bool UseAddOnlyMode)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "상품 엑셀 업로드(API)");
                // Identical to the XML master upload except that the file is read in EXCEL mode.
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(EXCELFileURL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.MASTER, UseEditOnlyMode, UseNoEditSlave, UseForceImgCateError, false, UseAddOnlyMode, null, null);
                pig.ProdUpoadByEXCELorXML(5);

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 슬레이브 상품 XML 업로드
        /// </summary>
        /// <param name="UserFileName">업로드할 XML 파일명</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdSlaveByXML(string UserFileName)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "슬레이브 상품 XML 업로드(API)");
                // Slave uploads take only a file reference: every flag is fixed to false, so
                // edit-only, no-slave-edit, forced-category and add-only behaviour cannot be
                // requested through this entry point.
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(UserFileName, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.XML, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.SLAVE, false, false, false, false, false, null, null);
                pig.ProdUpoadByEXCELorXML(5);

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 슬레이브 상품 엑셀 업로드
        /// </summary>
        /// <param name="EXCELFileURL">업로드할 엑셀파일명</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdSlaveByEXCEL(string EXCELFileURL)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "슬레이브 상품 XML 업로드(API)");
                // Excel slave upload: same fixed false flags as the XML slave variant, with the
                // source mode switched to EXCEL.
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(EXCELFileURL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.SLAVE, false, false, false, false, false, null, null);
                pig.ProdUpoadByEXCELorXML(5);

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 콘텐츠 상품 XML 업로드
        /// </summary>
        /// <param name="UserFileName">업로드할 XML 파일명</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdContentByXML(string UserFileName)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "슬레이브 상품 XML 업로드(API)");
                // CONTENT upload type with every flag false; the XML and Excel content variants
                // differ only in the source mode passed to the process.
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(UserFileName, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.XML, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.CONTENT, false, false, false, false, false, null, null);
                pig.ProdUpoadByEXCELorXML(5);

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 콘텐츠 상품 엑셀 업로드
        /// </summary>
        /// <param name="EXCELFileURL">업로드할 엑셀파일명</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdContentByEXCEL(string EXCELFileURL)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "슬레이브 상품 XML 업로드(API)");
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(EXCELFileURL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.CONTENT, false, false, false, false, false, null, null);
                pig.ProdUpoadByEXCELorXML(5);

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 상품 XML 업로드(해외전용)
        /// </summary>
        /// <param name="SiteCode">해외쇼핑몰 사이트코드(현재 큐텐 C003,C010 만 지원)</param>
        /// <param name="XMLFileURL">업로드하기 위한 업로드 파일명(http://)</param>
        /// <param name="UseEditOnlyMode">등록이 아닌 업로드 XML로 수정만 진행할지 여부</param>
        /// <param name="UseNoEditSlave">마스터 내용이 변경되었을 경우 슬레이브에도 적용할지 여부(마스터에서 상품 정보 변경시 슬레이브는 변경되지 않음)</param>
        /// <param name="UseForceImgCateError">카테고리 매칭이 잘못된 쇼핑몰이 있을경우 업로드 진행 여부 (주의해서 사용하세요. 복구의 번거로움이 있습니다!)</param>
        ///  /// <param name="UseAddOnlyMode">파일 안에 있던 master-code가 비어있던 자료라도 자동 수정/추가로 진행하지 않도록 기능 설정</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdGlobalByXML(string SiteCode,string XMLFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError,bool UseAddOnlyMode)
        {
            try
            {
                CheckAuth();

                EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType prodUploadType = EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.MASTER;
                // Only the two site codes C003 and C010 are accepted, and both map to the
                // QOO10MASTER upload type. For example SiteCode "C003" proceeds to the upload,
                // while "C001" or null returns a Failed result naming the code before any log
                // entry is written or the file is touched.
                if(SiteCode == "C003" || SiteCode =="C010")
                {
                    prodUploadType = EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.QOO10MASTER;
                }
                else
                {
                    // Unsupported codes return rather than throw, so this result bypasses the
                    // catch and keeps its own message.
                    return new UploadProdResultType(ResultStatus.Failed, SiteCode + "은 지원하지않는 해외 쇼핑몰입니다");
                }
                
                AppWork.AddWorkExecuteLog("API", "해외전용 상품 XML 업로드(API)");
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(XMLFileURL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.XML, prodUploadType, UseEditOnlyMode, UseNoEditSlave, UseForceImgCateError, false, UseAddOnlyMode, null, null);
                pig.ProdUpoadByEXCELorXML(5);
                

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 상품 엑셀 업로드(해외전용)
        /// </summary>
        /// <param name="SiteCode">해외쇼핑몰 사이트코드(현재 큐텐 C003,C010 만 지원)</param>
        /// <param name="EXCELFileURL">업로드하기 위한 업로드 파일명(http://)</param>
        /// <param name="UseEditOnlyMode">등록이 아닌 업로드 엑셀로 수정만 진행할지 여부</param>
        /// <param name="UseNoEditSlave">마스터 내용이 변경되었을 경우 슬레이브에도 적용할지 여부(마스터에서 상품 정보 변경시 슬레이브는 변경되지 않음)</param>
        /// <param name="UseForceImgCateError">카테고리 매칭이 잘못된 쇼핑몰이 있을경우 업로드 진행 여부 (주의해서 사용하세요. 복구의 번거로움이 있습니다!)</param>
        ///  /// <param name="UseAddOnlyMode">파일 안에 있던 master-code가 비어있던 자료라도 자동 수정/추가로 진행하지 않도록 기능 설정</param>
        /// <returns></returns>
        public UploadProdResultType RegistProdGlobalByEXCEL(string SiteCode, string EXCELFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError,bool UseAddOnlyMode)
        {
            try
            {
                CheckAuth();

                EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType prodUploadType = EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.MASTER;
                // Same site-code gate as the XML variant; the Excel file reaches the process only
                // for C003 or C010.
                if (SiteCode == "C003" || SiteCode == "C010")
                {
                    prodUploadType = EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.QOO10MASTER;
                }
                else
                {
                    return new UploadProdResultType(ResultStatus.Failed, SiteCode + "은 지원하지않는 해외 쇼핑몰입니다");
                }

                AppWork.AddWorkExecuteLog("API", "해외전용 상품 엑셀 업로드(API)");
                var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(EXCELFileURL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, prodUploadType, UseEditOnlyMode, UseNoEditSlave, UseForceImgCateError, false, UseAddOnlyMode, null, null);
                pig.ProdUpoadByEXCELorXML(5);

                return new UploadProdResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadProdResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 상품 정보 수집
        /// 상세정보 조회
        /// </summary>
        /// <param name="MasterCode"></param>
        /// <returns></returns>
        public ProdInfomationDataType GetProdDataInfomation(string MasterCode)
        {
            // result is created before the try so the catch can fill its Error fields; the object
            // returned on both paths is this one instance.
            var result = new ProdInfomationDataType();
            try
            {
                CheckAuth();

                // A null MasterCode throws NullReferenceException here instead of reaching this
                // message; either way the catch turns it into a Failed result with code 9999.
                if (MasterCode.Length == 0)
                {
                    throw new Exception("master-code fields are required");
                }

                // Product data is read over UserConnProd, a different connection string from the
                // UserConn used by the order and CS methods; the using block disposes the
                // connection after the result is filled.
                using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd))
                {
                    DataTable dt = ProdProcess.GetProdData(m, MasterCode);
                    // A code with no product row becomes an exception so the caller gets Failed
                    // with "No Product"; when several rows come back only the first is used.
                    if (dt.Rows.Count == 0)
                    {
                        throw new Exception("No Product");
                    }
                    dt.TableName = "ProdItem";
                    DataRow row = dt.AsEnumerable().FirstOrDefault();

                    DataRowCollection myCates = null;
                    // The user's own category table is loaded whole, ordered by parent then rid,
                    // so the product's tid can be resolved to a category name from these rows
                    // further down.
                    DataSet dsMyCate = m.GetDataSet(string.Format("select * from {0} order by parent,rid asc", AppData.TB_ShopCate), AppData.TB_ShopCate);

                    try
                    {
                        // A primary key on the number column is set before the rows are handed to
                        // GetMyCateName. An empty table or any failure here leaves myCates null,
                        // and the exception is swallowed so the rest of the product data is still
                        // returned.
                        dsMyCate.Tables[0].PrimaryKey = new DataColumn[] {
                            dsMyCate.Tables[0].Columns["number"]
                        };
                        myCates = dsMyCate.Tables[0].Rows.Count > 0 ? dsMyCate.Tables[0].Rows : null;
                    }
                    catch { }

                    result.MasterCode = Convert.ToString(row["code"]);
                    try
                    {
                        // Date columns go through ToString and Convert.ToDateTime; a DBNull gives
                        // an empty string that fails to parse, so the catch stores
                        // DateTime.MinValue, which callers must read as "no date". made_date and
                        // expr_date below follow the same rule.
                        result.WriteDate = Convert.ToDateTime(row["wdate"].ToString());
                    }
                    catch
                    {
                        result.WriteDate = DateTime.MinValue;
                    }

                    // Userid comes from the logged-in user, not from the product row.
                    result.Userid = AppData.User.UserID;
                    result.CustomerId = Convert.ToString(row["customer"]);
                    result.ProdName = Convert.ToString(row["name"]);
                    result.ProdNameAd = Convert.ToString(row["name2"]);
                    result.ProdNameShort = Convert.ToString(row["name_short"]);
                    result.Bonus = Convert.ToString(row["bonus"]);
                    result.CateCode = Convert.ToString(row["cate_code"]);
                    // The common category name is looked up on the same open connection, keyed by
                    // cate_code.
                    result.CateName = ProdProcess.getCommonCateName(m, Convert.ToString(row["cate_code"]));
                    result.TaxType = Convert.ToString(row["tax"]);
                    result.Model = Convert.ToString(row["model"]);
                    result.Brand = Convert.ToString(row["brand"]);
                    result.Maker = Convert.ToString(row["maker"]);
                    result.MadeIn = Convert.ToString(row["MadeIn"]);
                    result.MyCateName = ProdProcess.GetMyCateName(Convert.ToString(row["tid"]), myCates);
                    // Numeric columns are converted without a fallback, so a DBNull in any price,
                    // stock or delivery-fee column throws and the whole call returns Failed.
                    result.Price = Convert.ToDouble(row["sprice"]);
                    result.CostPrice = Convert.ToDouble(row["wprice1"]);
                    result.SupplyPrice = Convert.ToDouble(row["wprice2"]);
                    result.StreetPrice = Convert.ToDouble(row["nprice"]);
                    result.Count = Convert.ToDouble(row["stock"]);
                    result.DelivMethod = Convert.ToString(row["deliv"]);
                    result.DelivPrice = Convert.ToDouble(row["deliv_fee"]);

                    try
                    {
                        result.MadeDate = Convert.ToDateTime(row["made_date"].ToString());
                    }
                    catch
                    {
                        result.MadeDate = DateTime.MinValue;
                    }

                    try
                    {
                        result.ExprDate = Convert.ToDateTime(row["expr_date"].ToString());
                    }
                    catch
                    {
                        result.ExprDate = DateTime.MinValue;
                    }

                    result.OptType = Convert.ToString(row["opt_type"]);
                    // OptSelectType is filled only when OptType matches SELECT or INPUT as a
                    // regex; for example "SELECT" keeps opt_type_select, while "NONE" or "MIX"
                    // yields an empty string.
                    result.OptSelectType = System.Text.RegularExpressions.Regex.IsMatch(result.OptType, "SELECT|INPUT") ? Convert.ToString(row["opt_type_select"]) : "";
                    result.UseAddOpt = Convert.ToBoolean(row["use_addopt"]);
                    // Options are loaded on the same connection using the option type and
                    // add-option flag just read; GetProdOptList returns an empty list instead of
                    // throwing, so option problems never fail the product lookup.
                    result.opts = GetProdOptList(m, result.MasterCode, result.OptType, result.UseAddOpt);



                    result.Content = Convert.ToString(row["content"]);
                    result.ContentSub = Convert.ToString(row["content2"]);
                    result.ContentAd = Convert.ToString(row["content3"]);
                    // Per-mall content is fetched only when the m0020 feature check passes or one
                    // of the user's master malls has code B851; otherwise ContentData keeps
                    // whatever value the new result object starts with.
                    if (AppData.CheckEAS("m0020") || AppData.User.MasterMalls.Any(o => o.Code == "B851"))
                    {
                        result.ContentData = GetProdContentData(m, MasterCode);
                    }
                    result.Keyword1 = Convert.ToString(row["keyword1"]);
                    result.Keyword2 = Convert.ToString(row["keyword2"]);
                    result.Keyword3 = Convert.ToString(row["keyword3"]);
                    result.Keyword4 = Convert.ToString(row["keyword4"]);
                    result.Keyword5 = Convert.ToString(row["keyword5"]);
                    // Each stored image value, img1 through img10, is turned into a URL by
                    // ProdProcess.getImageUrl in order.
                    result.Image1 = ProdProcess.getImageUrl(Convert.ToString(row["img1"]));
                    result.Image2 = ProdProcess.getImageUrl(Convert.ToString(row["img2"]));
                    result.Image3 = ProdProcess.getImageUrl(Convert.ToString(row["img3"]));
                    result.Image4 = ProdProcess.getImageUrl(Convert.ToString(row["img4"]));
                    result.Image5 = ProdProcess.getImageUrl(Convert.ToString(row["img5"]));
                    result.Image6 = ProdProcess.getImageUrl(Convert.ToString(row["img6"]));
                    result.Image7 = ProdProcess.getImageUrl(Convert.ToString(row["img7"]));
                    result.Image8 = ProdProcess.getImageUrl(Convert.ToString(row["img8"]));
                    result.Image9 = ProdProcess.getImageUrl(Convert.ToString(row["img9"]));
                    result.Image10 = ProdProcess.getImageUrl(Convert.ToString(row["img10"]));

                    // CertData is copied only when use_cert is "A", which GetCertType labels 신고대상;
                    // for "B" or any other value it is an empty string.
                    result.CertType = GetCertType(Convert.ToString(row["use_cert"]));
                    result.CertData = result.CertType == "신고대상" ? Convert.ToString(row["cert"]) : "";
                    result.Memo = Convert.ToString(row["note"]);
                    result.ImgTag = Convert.ToString(row["imgtag"]);

                    // The Siil entries are parsed from this same product row, not from a separate
                    // query.
                    result.SiilData = GetProdSiilData(row);

                    
                    // The three inventory fields are read only for users with OrderStock enabled;
                    // for others they keep their defaults, and the sku_code and stock columns are
                    // never touched.
                    if (AppData.User.OrderStock)
                    {
                        result.SKUCode = Convert.ToString(row["sku_code"]);
                        result.StockReal = Convert.ToDouble(row["stock_real"]);
                        result.StockSafe = Convert.ToDouble(row["stock_safe"]);
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                // Every failure, from authentication to a missing product, is reported with the
                // fixed ErrorCode 9999 and the exception text, so callers can tell causes apart
                // only by the message.
                result.Error.ErrorCode = 9999;
                result.Error.ErrorMessage = ex.Message;
                result.Status = ResultStatus.Failed;

                return result;
            }
            finally
            {
                // The return value has already been taken when finally runs, so nulling the local
                // does not affect the object the caller receives on either path.
                result = null;
            }
        }

        private List<ProdContentData> GetProdContentData(BeatMysql m, string code)
        {
            List<ProdContentData> contents = new List<ProdContentData>();
            try
            {
                // HIGH_PRIORITY is a MySQL SELECT modifier; the {2} slot receives either the
                // literal 1, which keeps every row for the code, or an IN list of (site_code,
                // site_id) pairs.
                string query = "select high_priority * from {0} where code='{1}' and {2}";
                string where = "1";
                // Pairs are built from every mall with AutoProd "1"; for example malls (A100,
                // shop1) and (B200, shop2) give where = (site_code, site_id) IN (('A100',
                // 'shop1'),('B200', 'shop2')). With no such mall the filter stays 1.
                string[] masters = AppData.User.Malls.Where(o => o.AutoProd == "1").Select(o => String.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray();
                if (masters.Length > 0) where = String.Format("(site_code, site_id) IN ({0})", String.Join(",", masters));
                using (DataSet ds = m.GetDataSet(string.Format(query, AppData.TB_ShopDetailMallContent, EscapeSql(code), where), "content_data"))
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        List<string> urls = new List<string>();
                        ds.Tables[0].AsEnumerable().ToList().ForEach(row =>
                        {
                            // Each row is matched again against MasterMalls, not Malls, with
                            // AutoProd "1"; rows whose mall is not found are skipped, so the
                            // result holds one entry per matched mall row.
                            DMall site = AppData.User.MasterMalls.FirstOrDefault(o => o.AutoProd == "1" && o.Code == Convert.ToString(row["site_code"]) && o.ID == Convert.ToString(row["site_id"]));
                            if (site == null) return;
                            string[] IMAGE_TAG = new string[] { "img1", "img2", "img3", "img4", "img5", "img6", "img7", "img8", "img9", "img10" };
                            // For site code B851 the content column is overwritten in the DataRow
                            // with one "imgN|url" line per non-empty image column, joined with
                            // CRLF; for example only img1 and img3 set gives
                            // "img1|<url1>\r\nimg3|<url3>". If all ten are empty the stored
                            // content is kept.
                            if (site.Code == "B851")
                            {
                                // urls is reset for each B851 row so the image list of one row
                                // never carries into the next.
                                urls = new List<string>();
                                for (int i = 1; i <= 10; i++)
                                {
                                    if (Convert.ToString(row[IMAGE_TAG[i - 1]]) != "")
                                    {
                                        urls.Add(string.Format("{0}|{1}", IMAGE_TAG[i - 1], ProdProcess.getImageUrl(Convert.ToString(row[IMAGE_TAG[i - 1]]))));
                                    }
                                }

                                if (urls.Count > 0)
                                {
                                    row["content"] = string.Join("\r\n", urls.ToArray());
                                }
                            }

                            ProdContentData content = new ProdContentData();
                            content.SiteName = AppData.GetSiteName(site.Code);
                            content.SiteCode = site.Code;
                            content.SiteId = site.ID;
                            content.Content = Convert.ToString(row["content"]);
                            content.ContentSub = Convert.ToString(row["content2"]);
                            content.ContentAd = Convert.ToString(row["content3"]);
                            content.ContentEng = Convert.ToString(row["eng_content"]);
                            content.ContentChina = Convert.ToString(row["china_content"]);
                            content.ContentJapan = Convert.ToString(row["japan_content"]);
                            contents.Add(content);
                        });
                        urls = null;
                    }
                }
            }
            catch { }
            // Any failure, including a missing column, ends in the empty catch and returns the
            // entries collected before it, so a partial list is possible and null is never
            // returned.
            return contents;
        }

        private List<ProdSiilData> GetProdSiilData(DataRow row)
        {
            var result = new List<ProdSiilData>();
            try
            {
                List<Dictionary<string, string>> prods = new List<Dictionary<string, string>>();
                // getProdInfoData fills prods from the row. Each dictionary must hold siil_data,
                // siil_index and siil_data1 to siil_data22, or the indexer throws
                // KeyNotFoundException and the catch returns only the entries built before that
                // one.
                ProdProcess.getProdInfoData(row, ref prods, false);
                prods.ForEach(o =>
                {
                    ProdSiilData siil = new ProdSiilData();
                    siil.code = o["siil_data"];
                    siil.index = o["siil_index"];
                    siil.data1 = o["siil_data1"];
                    siil.data2 = o["siil_data2"];
                    siil.data3 = o["siil_data3"];
                    siil.data4 = o["siil_data4"];
                    siil.data5 = o["siil_data5"];
                    siil.data6 = o["siil_data6"];
                    siil.data7 = o["siil_data7"];
                    siil.data8 = o["siil_data8"];
                    siil.data9 = o["siil_data9"];
                    siil.data10 = o["siil_data10"];
                    siil.data11 = o["siil_data11"];
                    siil.data12 = o["siil_data12"];
                    siil.data13 = o["siil_data13"];
                    siil.data14 = o["siil_data14"];
                    siil.data15 = o["siil_data15"];
                    siil.data16 = o["siil_data16"];
                    siil.data17 = o["siil_data17"];
                    siil.data18 = o["siil_data18"];
                    siil.data19 = o["siil_data19"];
                    siil.data20 = o["siil_data20"];
                    siil.data21 = o["siil_data21"];
                    siil.data22 = o["siil_data22"];
                    result.Add(siil);
                });
                prods = null;
            }
            catch { }
            return result;
        }

        private string GetCertType(string cert)
        {
            // Maps the stored use_cert code to its display label; null, empty and any code other
            // than A or B all fall to the 신고대상아님 label.
            switch (cert)
            {
                case "A":
                    return "신고대상";
                case "B":
                    return "상세설명내등록";
                default:
                    return "신고대상아님";
            }
        }

        /// <summary>
        /// 상품의 옵션 리스트를 불러온다
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code">상품의 고유코드</param>
        /// <param name="optType"></param>
        /// <param name="useAddOpt">추가옵션의 검색여부</param>
        /// <returns></returns>
        private List<ProdOptData> GetProdOptList(BeatMysql m, string code, string optType, bool useAddOpt)
        {
            // The caller always receives a list: empty when nothing needs loading or the query
            // fails, partial when a later row fails to convert.
            List<ProdOptData> opts = new List<ProdOptData>();
            try
            {
                // The query runs only if there is a main option type or add-options are wanted;
                // optType NONE with useAddOpt false skips the database entirely.
                if (!optType.Equals("NONE") || useAddOpt)
                {
                    // Worked WHERE cases: NONE with add-options gives (type='ADDOPT'); MIX with
                    // add-options gives (type in ('SELECT','INPUT') or type='ADDOPT'); SELECT
                    // without add-options gives (type='SELECT'). The " or " joiner is added only
                    // when optWhere is non-empty, which keeps the parenthesised expression valid.
                    string optWhere = optType.Equals("NONE") ? "" : optType == "MIX" ? "type in ('SELECT','INPUT')" : string.Format("type='{0}'", EscapeSql(optType));
                    string query = string.Format("select * from {0} where code='{1}' and ({2}{3})", AppData.TB_ShopOpt, EscapeSql(code), optWhere, useAddOpt ? string.Format("{0}type='ADDOPT'", (optWhere != "" ? " or " : "")) : "");
                    using (DataSet ds = m.GetDataSet(query, AppData.TB_ShopOpt))
                    {
                        // The table is read back by the TB_ShopOpt name that was given to
                        // GetDataSet.
                        if (ds.Tables[AppData.TB_ShopOpt].Rows.Count > 0)
                        {
                            ds.Tables[AppData.TB_ShopOpt].AsEnumerable().ToList().ForEach(row =>
                            {
                                ProdOptData opt = new ProdOptData();
                                opt.code = Convert.ToString(row["code"]);
                                opt.type = Convert.ToString(row["type"]);
                                opt.manager_code = Convert.ToString(row["manage_code"]);
                                opt.title1 = Convert.ToString(row["misc1"]);
                                opt.opt1 = Convert.ToString(row["opt1"]);
                                opt.title2 = Convert.ToString(row["misc2"]);
                                opt.opt2 = Convert.ToString(row["opt2"]);
                                opt.title3 = Convert.ToString(row["misc3"]);
                                opt.opt3 = Convert.ToString(row["opt3"]);
                                // price, stock and weight use Convert.ToDecimal, so a DBNull
                                // throws and, through the catch, leaves only the options added
                                // before that row.
                                opt.price = Convert.ToDecimal(row["price"]);
                                opt.stock = Convert.ToDecimal(row["stock"]);
                                opt.weight = Convert.ToDecimal(row["weight"]);
                                opt.soldout = Convert.ToBoolean(row["soldout"]);
                                opt.barcode_user = Convert.ToString(row["barcode_user"]);
                                
                                // SKU and stock fields are read only under OrderStock, the same
                                // gate GetProdDataInfomation uses for the product's own inventory
                                // fields.
                                if (AppData.User.OrderStock)
                                {
                                    opt.sku_code = Convert.ToString(row["sku_code"]);
                                    opt.stock_real = Convert.ToDecimal(row["stock_real"]);
                                    opt.stock_safe = Convert.ToDecimal(row["stock_safe"]);
                                }

                                opts.Add(opt);
                            });
                        }
                    }
                }
            }
            catch { }
            return opts;
        }

        /// <summary>
        /// 사용자 카테고리명을 카테고리코드로 번역
        /// </summary>
        /// <param name="UserCateNames"></param>
        /// <returns></returns>
        private static string[] GetUserCateCodesFromCatenames(string[] UserCateNames)
        {
            // Each name is looked up separately and converted with ToString, so the result has the
            // same length and order as UserCateNames. ToArray runs inside the using block, which
            // matters because the query is lazy and needs the connection still open.
            string[] cateCodes;
            using (BeatMysql beatMysql = new BeatMysql(AppData.User.UserConnProd))
            {
                cateCodes = (from o in UserCateNames
                         select ProdProcess.GetProdMyCateLeafByName(beatMysql, o).ToString()).ToArray<string>();
            }
            return cateCodes;
        }

        /// <summary>
        /// 사용자 카테고리명을 카테고리코드로 번역(부모포함자신)
        /// </summary>
        /// <param name="UserCateNames"></param>
        /// <returns></returns>
        private static string[] GetUserCateCodesFromCatenamesListAll(string[] UserCateNames)
        {
            // Appends, for each name in input order, everything GetMyCateParentAndMe2 returns;
            // names in the same branch can produce repeated codes, and List.AddRange keeps them. A
            // null array throws in the foreach.
            List<string> source = new List<string>();
            using (BeatMysql beatMysql = new BeatMysql(AppData.User.UserConnProd))
            {
                foreach (string cateName in UserCateNames)
                {
                    source.AddRange(ProdProcess.GetMyCateParentAndMe2(cateName));
                }
            }
            return source.ToArray<string>();
        }

        private DialogResult setMessageBoxResult(MessageBoxResult a)
        {
            // Any value other than YES or NO, such as an arbitrary int cast to the enum, maps to
            // Cancel.
            if (a == MessageBoxResult.YES) return DialogResult.Yes;
            if (a == MessageBoxResult.NO) return DialogResult.No;
            return DialogResult.Cancel;
        }
        #endregion
        #region 전송/변경/연장/동기화
        /// <summary>
        /// 상품 등록 쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="UserCateNames">대상 사용자 카테고리명</param>
        /// <param name="MaxCountLimit">1회에 등록할 개수 제한</param>
        /// <param name="MessageBoxResult">OK, Cancel 상자가 있을경우 미리 선택할 버튼</param>
        public void RegistProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit,MessageBoxResult MessageBoxResult)
        {
            try
            {
                // No CheckAuth here. The log entry is written first, then the arguments are
                // evaluated left to right: group code, category list, mall list. A MallInfo with
                // no match in AppData.User.Malls makes First throw InvalidOperationException, and
                // the empty catch swallows it, so the void call returns normally with nothing
                // queued.
                AppWork.AddWorkExecuteLog("API", "상품등록(API)");
                // Category names are expanded to codes including their parent categories before
                // queuing; the leading true and MaxCountLimit are passed straight through to
                // BGDo_RegistProd.
                WorkBackGround.BGDo_RegistProd(true, MaxCountLimit, AppWork.GetGroupCode("API상품등록",true), GetUserCateCodesFromCatenamesListAll(UserCateNames), WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), setMessageBoxResult(MessageBoxResult));
            }
            catch { }
        }

        /// <summary>
        /// 상품 수정 쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="UserCateNames">대상 사용자 카테고리명</param>
        /// <param name="MaxCountLimit">1회에 등록할 개수 제한</param>
        /// <param name="MessageBoxResult">OK, Cancel 상자가 있을경우 미리 선택할 버튼</param>
        public void ModifyingProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, MessageBoxResult MessageBoxResult)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "상품수정(API)");
                // The edit, sold-out, extend and sync methods follow the same flow as
                // RegistProdToMall, differing only in the BGDo_ call, the log text and the
                // group-code label.
                WorkBackGround.BGDo_EditProd(true, MaxCountLimit, AppWork.GetGroupCode("API상품수정", true), GetUserCateCodesFromCatenamesListAll(UserCateNames), WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), setMessageBoxResult(MessageBoxResult));
            }
            catch { }
        }

        /// <summary>
        /// 상품 일시품절 쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="UserCateNames">대상 사용자 카테고리명</param>
        /// <param name="MaxCountLimit">1회에 등록할 개수 제한</param>
        /// <param name="MessageBoxResult">OK, Cancel 상자가 있을경우 미리 선택할 버튼</param>
        public void CancelingProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, MessageBoxResult MessageBoxResult)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "상품일시품절(API)");
                WorkBackGround.BGDo_CancelProd(true, MaxCountLimit, AppWork.GetGroupCode("API상품일시품절", true), GetUserCateCodesFromCatenamesListAll(UserCateNames), WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), setMessageBoxResult(MessageBoxResult));
            }
            catch { }
        }

        /// <summary>
        /// 상품 연장 쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="UserCateNames">대상 사용자 카테고리명</param>
        /// <param name="MaxCountLimit">1회에 등록할 개수 제한</param>
        /// <param name="MessageBoxResult">OK, Cancel 상자가 있을경우 미리 선택할 버튼</param>
        public void ExtendProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, MessageBoxResult MessageBoxResult)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "상품연장(API)");
                WorkBackGround.BGDo_ExtendProd(true, MaxCountLimit, AppWork.GetGroupCode("API상품연장", true), GetUserCateCodesFromCatenamesListAll(UserCateNames), WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), setMessageBoxResult(MessageBoxResult));
            }
            catch { }
        }

        /// <summary>
        /// 상품 동기화 쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="UserCateNames">대상 사용자 카테고리명</param>
        /// <param name="MaxCountLimit">1회에 등록할 개수 제한</param>
        /// <param name="MessageBoxResult">OK, Cancel 상자가 있을경우 미리 선택할 버튼</param>
        public void SyncProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, MessageBoxResult MessageBoxResult)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "상품동기화(API)");
                WorkBackGround.BGDo_SyncProd(true, MaxCountLimit, AppWork.GetGroupCode("API상품동기화",true), GetUserCateCodesFromCatenamesListAll(UserCateNames), WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), setMessageBoxResult(MessageBoxResult));
            }
            catch { }
        }


        #endregion
        #region 상태 조회/수집/변경
        /// <summary>
        /// 상품 슬레이브 가져오기
        /// </summary>
        /// <param name="MasterCode"></param>
        /// <returns></returns>
        public GetProdSlaveResponseType GetProdSlave(string MasterCode,MallInfo Mall)
        {
            // slaveResult exists before the try so the catch can return it with an empty ProdSlave
            // and the error filled in.
            GetProdSlaveResponseType slaveResult = new GetProdSlaveResponseType();

            try
            {
                CheckAuth();

                if (String.IsNullOrEmpty(MasterCode))
                {
                    throw new Exception("마스터코드는 필수입니다.");
                }

                using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd))
                {
                    List<string> where = new List<string>();

                    where.Add($"a.code='{EscapeSql(MasterCode)}'");
                    // A null Mall throws NullReferenceException and returns Failed; an empty
                    // MallId or MallCode simply drops that filter, so a Mall with both empty
                    // returns every mall row for the product.
                    if (!String.IsNullOrEmpty(Mall.MallId))
                    {
                        where.Add($"a.site_id='{EscapeSql(Mall.MallId)}'");
                    }
                    if (!String.IsNullOrEmpty(Mall.MallCode))
                    {
                        where.Add($"a.site_code='{EscapeSql(Mall.MallCode)}'");
                    }
                    // Conditions are joined with " and " and the code condition is always first;
                    // for example code P1 with only mall code A100 gives: where a.code='P1' and
                    // a.site_code='A100'.
                    string whereToString = string.Join(" and ", where.ToArray());
                    whereToString = "where " + whereToString;

                    string query = string.Format(@"select a.code,a.site_code,a.site_id,a.slave_reg_code,a.name3,a.site_stock,a.site_buy,a.slave_state,a.site_sprice
                                from {0} as a {1} order by a.number asc", AppData.TB_ShopDetailMall, whereToString);

                    DataTable dataTable = m.GetDataSet(query, "slave_data").Tables["slave_data"];

                    dataTable.TableName = "slave_data";

                    slaveResult.ProdSlave = new ProdSlave();
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // Rows are kept only if their (site_code, site_id) matches a master mall
                        // with AutoProd "1"; rows for other malls are dropped without any message.
                        if (AppData.User.MasterMalls.Any(o => o.AutoProd == "1" && o.Code == Convert.ToString(dataRow["site_code"]) && o.ID == Convert.ToString(dataRow["site_id"])))
                        {
                            SlaveData slave = new SlaveData();

                            slave.Mall.MallCode = Convert.ToString(dataRow["site_code"]);
                            slave.Mall.MallId = Convert.ToString(dataRow["site_id"]);
                            slave.SiteProdCode = Convert.ToString(dataRow["slave_reg_code"]);
                            slave.SlaveProdName = Convert.ToString(dataRow["name3"]);
                            slave.SlaveState = Convert.ToString(dataRow["slave_state"]);
                         
                            // site_stock, site_buy and site_sprice use Convert.ToInt32, so a
                            // DBNull in any of them throws and the call returns Failed with no
                            // slaves.
                            slave.SlaveStock = Convert.ToInt32(dataRow["site_stock"]);
                            slave.SlaveBuy = Convert.ToInt32(dataRow["site_buy"]);
                            slave.SlavePrice = Convert.ToInt32(dataRow["site_sprice"]);

                            slaveResult.ProdSlave.SlaveList.Add(slave);
                        }
                    }

                    // The emptiness check runs after the loop on the raw rows, so rows that all
                    // fail the master-mall filter still return Success with an empty SlaveList,
                    // while no rows at all return Failed.
                    if (dataTable.Rows.Count == 0)
                    {
                        throw new Exception("조회된 데이터가 없습니다.");
                    }

                    slaveResult.ProdSlave.MasterCode = MasterCode;
                    slaveResult.Status = ResultStatus.Success;
                }

                return slaveResult;
            }
            catch (Exception ex)
            {
                slaveResult.Error.ErrorCode = 9999;
                slaveResult.Error.ErrorMessage = ex.Message;
                slaveResult.Status = ResultStatus.Failed;
                slaveResult.ProdSlave = new ProdSlave();

                return slaveResult;
            }
            finally
            {
                slaveResult = null;
            }
        }

        /// <summary>
        /// 상품 상태변경(마스터코드 필요)
        /// </summary>
        /// <param name="MasterCodes"></param>
        /// <param name="NewStatus"></param>
        /// <returns></returns>
        public RegistProdResultType[] ProdChangeStatusForMaster(string[] MasterCodes, CommonData.ProdState NewStatus)
        {
            // tmp is replaced with a new SlaveProd for each row, so every entry added to
            // slaveProds is a distinct object.
            List<SlaveProd> slaveProds = new List<SlaveProd>();
            SlaveProd tmp = new SlaveProd();
            bool master = true;
            try
            {
                // No CheckAuth here. An empty array throws and the catch returns an empty array
                // rather than a Failed entry; a null array does the same through
                // NullReferenceException.
                if (MasterCodes.Length == 0)
                {
                    throw new Exception("master-code fields are required");
                }

                using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd))
                {
                    // Runs for every requested code, with ProdState.판매대기 and false, before the
                    // mall rows are selected below.
                    ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, MasterCodes, false);
                    
                    // Codes are escaped one by one and joined into an IN list; for example P1 and
                    // P2 give code in ('P1','P2'). Ordering by site_code then site_id groups the
                    // eventual result entries by mall.
                    string query = string.Format("select site_code,site_id,code from {0} where code in ('{1}') order by site_code,site_id", AppData.TB_ShopDetailMall, String.Join("','", MasterCodes.Select(EscapeSql)));
                    DataRowCollection rows = m.GetDataSet(query, AppData.TB_ShopDetailMall).Tables[0].Rows;
                    if (rows.Count > 0)
                    {
                        foreach (DataRow row in rows)
                        {
                            tmp = new SlaveProd();
                            tmp.MallData.MallCode = Convert.ToString(row["site_code"]);
                            tmp.MallData.MallId = Convert.ToString(row["site_id"]);
                            tmp.MasterCode = Convert.ToString(row["code"]);
                            slaveProds.Add(tmp);
                        }
                    }
                    else
                    {
                        master = false;
                    }
                }
                if (master)
                {
                    // Every found (mall, code) row becomes one slave item, so the returned array
                    // has one entry per mall row rather than one per master code.
                    return ProdChangeStatusForSlave(slaveProds.ToArray(), NewStatus);
                }
                // When no mall rows exist, a single Failed entry is returned whose code field
                // lists every requested code comma-joined, for example "P1,P2".
                return new RegistProdResultType[] { new RegistProdResultType( ResultStatus.Failed, "해당하는 상품이 없습니다.", String.Join(",",MasterCodes)) };
            }
            catch
            {
                // Any exception, including a database error, yields an empty array, so callers
                // cannot tell failure from nothing-to-do by this result alone.
                return new RegistProdResultType[] { };
            }
        }

        /// <summary>
        /// 상품 상태변경(마스터코드, 쇼핑몰코드, 쇼핑몰아이디 필요)
        /// </summary>
        /// <param name="SlaveCodes"></param>
        /// <param name="NewStatus"></param>
        /// <returns></returns>
        public RegistProdResultType[] ProdChangeStatusForSlave(SlaveProd[] SlaveCodes, CommonData.ProdState NewStatus)
        {
            // result lives outside the try so an exception midway still returns every entry
            // already added for earlier items.
            List<RegistProdResultType> result = new List<RegistProdResultType>();
            try
            {
                if (SlaveCodes.Length == 0)
                {
                    throw new Exception("SlaveProd[] are required");
                }

                using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd))
                {

                    List<SlaveProd> tpl = SlaveCodes.ToList();
                    // Items are handled in input order and each adds exactly one result entry
                    // unless an exception ends the loop; a duplicated item is processed twice.
                    foreach (SlaveProd tp in tpl)
                    {
                        string query = string.Format("select slave_state from {0} where site_code='{1}' and site_id='{2}' and code='{3}'", AppData.TB_ShopDetailMall, EscapeSql(tp.MallData.MallCode), EscapeSql(tp.MallData.MallId), EscapeSql(tp.MasterCode));
                        object state = m.SelectFieldObject(query);
                        // A missing slave_state row gets one repair attempt:
                        // UpdateDefaultShopDetailMallAll runs for that single code with true, the
                        // select is repeated, and if it is still null the item is reported as
                        // TransferError and the loop moves on.
                        if (state == null)
                        {
                            ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new string[1] { tp.MasterCode }, true);
                            state = m.SelectFieldObject(query);
                            if (state == null)
                            {                                
                                result.Add(new RegistProdResultType(ResultStatus.TransferError, string.Format("해당하는 상품이 없습니다.", state, NewStatus.ToString()), tp.MasterCode,tp.MallData.MallCode,tp.MallData.MallId));
                                continue;
                            }
                        }

                        // state as string gives null for a non-string column value. The rule check
                        // receives the current state and the target enum name; allowed and stored
                        // gives Success, allowed but not stored gives TransferError, and
                        // disallowed gives Failed, each message quoting both states.
                        if (ProdProcess.ProdOnlyChangeRuleCheck(state as string, NewStatus.ToString()))
                        {
                            if (ProdProcess.ChangeState(m, tp.MallData.MallCode, tp.MallData.MallId, tp.MasterCode, NewStatus, string.Format("API를 통해  [{0}] => [{1}] 변경", state, NewStatus.ToString()), null) == true)
                            {
                                result.Add(new RegistProdResultType(ResultStatus.Success, "", tp.MasterCode, tp.MallData.MallCode, tp.MallData.MallId));
                            }
                            else
                            {
                                result.Add(new RegistProdResultType(ResultStatus.TransferError, string.Format("상태 변경에 실패 했습니다. 잠시후 재시도 부탁드립니다. [{0}] => [{1}]", state, NewStatus.ToString()), tp.MasterCode, tp.MallData.MallCode, tp.MallData.MallId));
                            }
                        }
                        else
                        {
                            result.Add(new RegistProdResultType(ResultStatus.Failed, string.Format("변경할 수 없는 상태의 상품입니다. [{0}] => [{1}]", state, NewStatus.ToString()), tp.MasterCode, tp.MallData.MallCode, tp.MallData.MallId));
                        }
                    }
                }
                return result.ToArray();
            }
            catch
            {
                return result.ToArray();
            }
        }
        #endregion
        #region 등록
        /// <summary>
        /// 상품 정보 등록
        /// </summary>
        /// <param name="ProdData">상품 정보</param>
        /// <param name="EditOnly">수정전용, true 일 경우 신규 자료 추가되지 않음</param>
        /// <returns></returns>
        public RegistProdResultType RegistProd(CommonData.DProdData ProdData, bool EditOnly)
        {
            // RegistProd has no try block and no CheckAuth, so connection or save errors propagate
            // to the caller as exceptions, unlike the other result-returning methods.
            using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd))
            {
                var rowMaster = ProdProcess.GetProdDataMaster(m, ProdData.code);

                // When the caller gives an existing code but no number, the stored row's number is
                // copied in before saving; for example code P1 with number 0 and a stored row
                // numbered 57 is saved with number 57.
                if (!string.IsNullOrEmpty(ProdData.code) && ProdData.number == 0 && rowMaster != null)
                {
                    ProdData.number = Convert.ToInt32(rowMaster["number"]);
                }

                // EditOnly stops before any save when no master row exists, returning status None
                // with a not-found message.
                if (EditOnly && rowMaster == null)
                {
                    return new RegistProdResultType(ResultStatus.None, "존재하지 않는 상품 입니다.", ProdData.code);
                }

                // SaveProdOne's count becomes a bool (greater than zero), passed with the failure
                // text and the code to the result constructor.
                return new RegistProdResultType(ProdProcess.SaveProdOne(m, ProdData, false) > 0, "상품 저장에 실패하였습니다. 잠시 후 다시 시도하여 주십시오.", ProdData.code);
            }
        }

        #endregion
        #endregion
        #region 주문
        #region 수집
        /// <summary>
        /// 주문 정보 등록 쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="Scrap">주문 가져오기</param>
        /// <param name="Check">체크아웃 주문가져오기</param>
        /// /// <param name="Sync">연관 입금대기주문 동기화</param>
        public void ScrapOrderToMall(MallInfo[] WorkingMalls, bool Scrap, bool Check, bool Sync)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "주문수집(API)");
                // Same queue pattern as the product ToMall methods: no CheckAuth, an unmatched
                // mall makes First throw, and the exception is swallowed after the log line is
                // written. Scrap, Check and Sync are forwarded as given.
                AppWork.AddScrapOrderWorkFunc(true, Scrap, Check, Sync, WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), AppWork.GetGroupCode("API주문수집",true), false);
            }
            catch { }
        }


        /// <summary>
        /// 주문 리스트
        /// </summary>
        /// <param name="SearchType">날짜구분, 주문일자는 입금완료 시 사용이 불가능</param>
        /// <param name="States">주문상태구분, 입금완료, 입금대기, ...</param>
        /// <param name="StartDate">검색시작일자</param>
        /// <param name="EndDate">검색종료일자</param>
        /// <returns></returns>
        public int GetOrderDataListCount(MallInfo[] Malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate)
        {
            try
            {
                string dateColumn = SearchType == SearchOrderType.BY_ORDER ? "wdate" : "";
                dateColumn = SearchType == SearchOrderType.BY_ORDER ? "state_date" : dateColumn;
                // A manual-site entry built from the AppData.ManualSite values is appended to a
                // copy of the user's malls, so MallInfo pairs naming the manual site resolve too;
                // AppData.User.Malls itself is left unchanged.
                List<DMall> mallList = AppData.User.Malls.ToArray().ToList();
                mallList.Add(new DMall
                {
                    Name = AppData.ManualSiteName,
                    Code = AppData.ManualSiteCode,
                    ID = AppData.ManualSiteID,
                    ID2 = AppData.ManualSiteID,
                    NickName = AppData.ManualSiteName,
                    AutoOrder = "0",
                    AutoOrderHalf = "0",
                    AutoProd = "0",
                    AutoCs = "0",
                    AutoGallery = "0",
                    AutoPay = "0"
                });

                // No CheckAuth here, and the count uses UserConn, the order connection.
                using (BeatMysql bM = new BeatMysql(AppData.User.UserConn))
                {
                    // Null Malls is passed through as null; otherwise every pair must match, since
                    // First throws on a miss and the catch turns it into 0. A return of 0
                    // therefore means either no matching orders or a failed call.
                    return OrderProcess.GetOrderDataListPage(bM, (Malls == null ? null : Malls.Select(o1 => mallList.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList()), SearchType, States, StartDate, EndDate);
                }
            }
            catch {
                return 0;
            }
        }
        /// <summary>
        /// 주문 리스트
        /// </summary>
        /// <param name="SearchType">날짜구분, 주문일자는 입금완료 시 사용이 불가능</param>
        /// <param name="States">주문상태구분, 입금완료, 입금대기, ...</param>
        /// <param name="StartDate">검색시작일자</param>
        /// <param name="EndDate">검색종료일자</param>
        /// <returns></returns>
        public OrderInfomationDataType[] GetOrderDataList(MallInfo[] Malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate,bool ChangeState,int Page,int Count)
        {
            OrderInfomationDataType tmp;
            List<OrderInfomationDataType> tmpL = new List<OrderInfomationDataType>();
            string dateColumn = SearchType == SearchOrderType.BY_ORDER ? "wdate" : "";
            dateColumn = SearchType == SearchOrderType.BY_ORDER ? "state_date" : dateColumn;
            try
            {
                CheckAuth();

                using (BeatMysql m = new BeatMysql(AppData.User.UserConn))
                {
                    List<DMall> mallList = AppData.User.Malls.ToArray().ToList();
                    mallList.Add(new DMall
                    {
                        Name = AppData.ManualSiteName,
                        Code = AppData.ManualSiteCode,
                        ID = AppData.ManualSiteID,
                        ID2 = AppData.ManualSiteID,
                        NickName = AppData.ManualSiteName,
                        AutoOrder = "0",
                        AutoOrderHalf = "0",
                        AutoProd = "0",
                        AutoCs = "0",
                        AutoGallery = "0",
                        AutoPay = "0"
                    });

                    // FirstOrDefault plus the null check produce a specific "MallInfo not in EMP"
                    // error, which the catch passes back word for word instead of the generic
                    // message.
                    DMall[] result = null;
                    if (Malls != null)
                    {
                        result = Malls.Select(o1 => mallList.FirstOrDefault(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToArray();
                        if (result.Any(o => o == null))
                        {
                            throw new Exception("EMP에 존재하지 않는 MallInfo 정보가 설정 되어 있습니다. XML을 수정하여 주시기 바랍니다.");
                        }
                    }
                    // ChangeState, Page and Count are forwarded to OrderProcess.GetOrderDataList
                    // unchanged; this method adds no paging of its own.
                    DataSet ds = OrderProcess.GetOrderDataList(m, (Malls == null ? null : result.ToList()), SearchType, States, StartDate, EndDate,ChangeState,Page,Count);

                    // The same two-state array, NONE and IsOrdered, is passed to
                    // OrderProcess.ChangeState for every row when ChangeState is requested.
                    OrderState[] agrees = new OrderState[] { OrderState.NONE, OrderState.IsOrdered };

                    // tmp is an outer variable captured by the lambda and reassigned for each row;
                    // rows are handled one at a time, so each new object is complete before the
                    // next row starts.
                    ds.Tables[0].AsEnumerable().ToList().ForEach(row =>
                    {
                        tmp = new OrderInfomationDataType();


                        tmp.UniqueId = Convert.ToString(row["uniq"]);
                        tmp.Number = Convert.ToString(row["number"]);
                        tmp.SiteCode = Convert.ToString(row["site_code"]);
                        tmp.SiteName = AppData.GetSiteName(tmp.SiteCode);
                        tmp.SiteId = Convert.ToString(row["site_id"]);
                        tmp.Userid = Convert.ToString(row["wid"]);
                        try
                        {
                            tmp.WriteDate = Convert.ToDateTime(row["wdate"].ToString());
                        }
                        catch
                        {
                            tmp.WriteDate = DateTime.MinValue;
                        }

                        try
                        {
                            tmp.OrderDate = Convert.ToDateTime(row["odate"].ToString());
                        }
                        catch
                        {
                            tmp.OrderDate = DateTime.MinValue;
                        }

                        try
                        {
                            tmp.CashDate = Convert.ToDateTime(row["cdate"].ToString());
                        }
                        catch
                        {
                            tmp.CashDate = DateTime.MinValue;
                        }

                        try
                        {
                            tmp.DelivDate = Convert.ToDateTime(row["ddate"].ToString());
                        }
                        catch
                        {
                            tmp.DelivDate = DateTime.MinValue;
                        }

                        try
                        {
                            tmp.StateDate = Convert.ToDateTime(row["state_date"].ToString());
                        }
                        catch
                        {
                            tmp.StateDate = DateTime.MinValue;
                        }

                        try
                        {
                            tmp.SendDate = Convert.ToDateTime(row["deli_date"].ToString());
                        }
                        catch
                        {
                            tmp.SendDate = DateTime.MinValue;
                        }

                        // Unlike deliv_method below, the state conversion has no local fallback,
                        // so an exception here ends the whole call in the catch with a single
                        // error element.
                        tmp.OrderState = (OrderState)AppUtils.getEnum(typeof(OrderState), Convert.ToString(row["state"]));
                        tmp.OrderCode = Convert.ToString(row["ocode"]);
                        tmp.ProdCode = Convert.ToString(row["pcode"]);
                        tmp.ProdName = Convert.ToString(row["pname"]);

                        tmp.Option = Convert.ToString(row["popt"]);
                        tmp.OptionPrice = Convert.ToDouble(row["popt_price"]);

                        tmp.PlusOption = Convert.ToString(row["popt_plus"]);
                        tmp.PlusOptionPrice = Convert.ToDouble(row["popt_plus_price"]);

                        tmp.CostPrice = Convert.ToDouble(row["wprice1"]);
                        tmp.SupplyPrice = Convert.ToDouble(row["wprice2"]);
                        tmp.Price = Convert.ToDouble(row["price"]);
                        tmp.Count = Convert.ToDouble(row["count"]);

                        try
                        {
                            // An exception from the deliv_method conversion is replaced by
                            // NONE_OR_NOTMATCH, so one unusual value does not fail the list.
                            tmp.DelivMethod = (OrderDelivMethod)AppUtils.getEnum(typeof(OrderDelivMethod), Convert.ToString(row["deliv_method"]));
                        }
                        catch {
                            tmp.DelivMethod = OrderDelivMethod.NONE_OR_NOTMATCH;
                        }
                        tmp.DelivPrice = Convert.ToDouble(row["deliv_price"]);

                        tmp.OrderId = Convert.ToString(row["oaid"]);
                        tmp.OrderName = Convert.ToString(row["oname"]);
                        tmp.OrderTel = Convert.ToString(row["otel"]);
                        tmp.OrderHtel = Convert.ToString(row["ohtel"]);
                        tmp.OrderEmail = Convert.ToString(row["oemail"]);

                        tmp.RecipientName = Convert.ToString(row["gname"]);
                        tmp.RecipientNameEng = Convert.ToString(row["gname_eng"]);
                        tmp.RecipientTel = Convert.ToString(row["gtel"]);
                        tmp.RecipientHtel = Convert.ToString(row["ghtel"]);
                        tmp.RecipientZip = Convert.ToString(row["gzip"]);
                        tmp.RecipientAddress = Convert.ToString(row["gaddress"]);

                        tmp.Msg = Convert.ToString(row["msg"]);

                        tmp.Sender = Convert.ToString(row["sender"]);
                        tmp.SenderNo = Convert.ToString(row["sendno"]);

                        tmp.MasterCode = Convert.ToString(row["master_code"]);
                        tmp.SellerCode = Convert.ToString(row["pcode2"]);

                        tmp.NoticeMsg = Convert.ToString(row["notice_msg"]);
                        tmp.CustomerId = Convert.ToString(row["customer"]);
                        tmp.Bonus = Convert.ToString(row["bonus"]);

                        tmp.GprivateNo = Convert.ToString(row["gprivate_no2"]);

                        // SKU codes are looked up only when inventory is on and the row is
                        // inventory-matched; every sku_code for the order number is comma-joined,
                        // for example rows A1 and B2 give "A1,B2", and no rows leave SKUCode
                        // unset.
                        if (AppData.User.OrderStock && Convert.ToBoolean(row["inven_match"]))
                        {
                            using (DataSet dsInven = m.GetDataSet(string.Format("select sku_code, stock from {0} where order_pk='{1}'", AppData.TB_OrderInven, tmp.Number), AppData.TB_OrderInven))
                            {
                                if (dsInven.Tables[0].Rows.Count > 0)
                                {
                                    tmp.SKUCode = string.Join(",", dsInven.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["sku_code"])).ToArray());
                                }
                            }
                        }

                        tmpL.Add(tmp);

                        // Groupkey is assigned after the object was added; the list holds the
                        // reference, so the added entry still carries it.
                        tmp.Groupkey = Convert.ToString(row["groupkey"]);

                        // State changes happen row by row while reading, so if a later row throws,
                        // orders already changed stay changed even though the caller receives only
                        // the error element.
                        if (ChangeState)
                        {
                            OrderProcess.ChangeState(m, Convert.ToInt32(row["number"]), OrderState.IsOrdered, "API 호출", agrees, OrderProcess.ChangeStateTypeList.normal, row);
                        }
                    });

                    return tmpL.ToArray();
                }
            }
            catch (Exception ex)
            {
                tmp = new OrderInfomationDataType();

                // Only CheckAuth errors, detected by "CheckAuth()" in the stack trace text, and
                // the mall-mismatch message are passed through; anything else becomes a generic
                // check-the-parameters message. The error is returned as a one-element array
                // rather than an empty one.
                tmp.Error.ErrorMessage = (ex.StackTrace.Contains("CheckAuth()") || ex.Message.Contains("EMP에 존재하")) ? ex.Message : "주문검색 실패. Parameter 를 다시한번 확인해주시기 바랍니다.";
                return new OrderInfomationDataType[] { tmp };
            }
            finally
            {
                tmp = null;
                tmpL = null;
            }
        }


        #endregion
        #region 송장전송
        /// <summary>
        /// 송장XML을 업로드한다. 주문번호 필수
        /// </summary>
        /// <param name="XMLFileURL">송장 XML 파일명</param>
        /// <param name="ChangeState">변경해쇼핑몰로 전송할지 여부</param>
        /// <param name="OverWrite">기존 자료에 덮어쓸지 여부</param>
        /// <returns></returns>
        public UploadDeliveNoResultType UploadDeliveNoByXML(string XMLFileURL,bool ChangeState,bool OverWrite)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "송장 XML 업로드(API)");
                // DELEVERY upload of an XML source: ChangeState and OverWrite are forwarded,
                // followed by a fixed 0 and two nulls; the result wraps the process object after
                // OrderUpoadByEXCELorXML returns.
                var pig = new EMP.TOrder.Excel.OrderUploadProcess(XMLFileURL, EMP.TOrder.Excel.OrderUploadProcess.ProdUpoadByEXCELorXMLMode.XML, EMP.TOrder.Excel.OrderUploadProcess.OrderUpoadType.DELEVERY, ChangeState, OverWrite, 0, null, null);
                pig.OrderUpoadByEXCELorXML();

                return new UploadDeliveNoResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadDeliveNoResultType(ResultStatus.Failed, ex.Message);
            }
        }
        #endregion
        #region 주문서작성
        public UploadOrderResultType UploadOrderByXML(string XMLFileURL)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "직접입력주문 XML 업로드(API)");
                // Same order-upload process with the ADDORDER type; both flags are fixed to false,
                // so the caller cannot request state changes or overwriting through this entry
                // point.
                var pig = new EMP.TOrder.Excel.OrderUploadProcess(XMLFileURL, EMP.TOrder.Excel.OrderUploadProcess.ProdUpoadByEXCELorXMLMode.XML, EMP.TOrder.Excel.OrderUploadProcess.OrderUpoadType.ADDORDER, false, false, 0, null, null);
                pig.OrderUpoadByEXCELorXML();

                return new UploadOrderResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadOrderResultType(ResultStatus.Failed, ex.Message);
            }
        }
        #endregion
        #region 정산
        #endregion
        #endregion
        public void SendOrderToMall(MallInfo[] WorkingMalls)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "송장전송(API)");
                // Queues send-order work for the resolved malls with the fixed flags true, true,
                // false, false; as with the other queue methods, an unmatched mall or any other
                // error is swallowed after the log line.
                AppWork.AddSendOrderWorkFunc(true, true, false, false, WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), AppWork.GetGroupCode("API송장전송", true), false);
            }
            catch { }
        }
        #region CS
        #region 조회
        /// <summary>
        /// 문의,답변 조회
        /// </summary>
        /// <param name="Malls">대상 쇼핑몰</param>
        /// <param name="States">답변상태</param>
        /// <param name="StartDate">검색시작일자</param>
        /// <param name="EndDate">검색종료일자</param>
        /// <returns></returns>
        public int GetCSDataListPage(MallInfo[] Malls, CSState[] States, string StartDate, string EndDate)
        {
            try
            {
                // Unlike the order count, no manual-site entry is added, so only the user's own
                // malls can be named; an unmatched pair makes First throw and the method returns
                // 0, the same value as an empty result.
                List<DMall> mallList = AppData.User.Malls.ToArray().ToList();

                using (BeatMysql m = new BeatMysql(AppData.User.UserConn))
                {
                    return CSProcess.GetCSDataListPage(m, (Malls == null ? null : Malls.Select(o1 => mallList.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList()), States, StartDate, EndDate);
                }
            }
            catch {
                return 0;
            }
        }
        /// <summary>
        /// 문의,답변 조회
        /// </summary>
        /// <param name="Malls">대상 쇼핑몰</param>
        /// <param name="States">답변상태</param>
        /// <param name="StartDate">검색시작일자</param>
        /// <param name="EndDate">검색종료일자</param>
        /// <returns></returns>
        public CSInfomationDataType[] GetCSDataList(MallInfo[] Malls, CSState[] States, string StartDate, string EndDate,int Page)
        {
            CSInfomationDataType tmp;
            List<CSInfomationDataType> tmpL = new List<CSInfomationDataType>();
            try
            {
                CheckAuth();

                using (BeatMysql m = new BeatMysql(AppData.User.UserConn))
                {
                    List<DMall> mallList = AppData.User.Malls.ToArray().ToList();
                    // The DataSet from CSProcess.GetCSDataList is read directly from its first
                    // table; Page is forwarded unchanged, and a null Malls means no mall filter is
                    // passed.
                    CSProcess.GetCSDataList(m, (Malls == null ? null : Malls.Select(o1 => mallList.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList()), States, StartDate, EndDate,Page).Tables[0].AsEnumerable().ToList().ForEach(row =>
                    {
                        tmp = new CSInfomationDataType();

                        tmp.Number = Convert.ToString(row["number"]);
                        tmp.SiteCode = Convert.ToString(row["site_code"]);
                        tmp.SiteName = AppData.GetSiteName(tmp.SiteCode);
                        tmp.SiteId = Convert.ToString(row["site_id"]);
                        tmp.Userid = Convert.ToString(row["tid"]);
                        try
                        {
                            tmp.WriteDate = Convert.ToDateTime(row["wdate"].ToString());
                        }
                        catch
                        {
                            tmp.WriteDate = DateTime.MinValue;
                        }

                        try
                        {
                            tmp.StateDate = Convert.ToDateTime(row["state_date"].ToString());
                        }
                        catch
                        {
                            tmp.StateDate = DateTime.MinValue;
                        }

                        // The CSState conversion has no local fallback; an exception here sends
                        // the whole call to the catch, which returns one element with a generic
                        // message.
                        tmp.CSState = (CSState)AppUtils.getEnum(typeof(CSState), Convert.ToString(row["state"]));
                        tmp.CSType = Convert.ToString(row["type"]);
                        tmp.OrderCode = Convert.ToString(row["orderCode"]);
                        tmp.ProdCode = Convert.ToString(row["pcode"]);

                        tmp.AskName = Convert.ToString(row["qname"]);
                        tmp.AskID = Convert.ToString(row["qid"]);
                        tmp.AskTel = Convert.ToString(row["qtel"]);
                        tmp.AskHtel = Convert.ToString(row["qhtel"]);
                        tmp.AskEmail = Convert.ToString(row["qemail"]);
                        try
                        {
                            tmp.AskDate = Convert.ToDateTime(row["qdate"].ToString());
                        }
                        catch
                        {
                            tmp.AskDate = DateTime.MinValue;
                        }

                        tmp.AskSubject = Convert.ToString(row["qsubject"]);
                        tmp.AskContent = Convert.ToString(row["qcontent"]);

                        tmp.ReplyID = Convert.ToString(row["aid"]);
                        try
                        {
                            tmp.ReplyDate = Convert.ToDateTime(row["adate"].ToString());
                        }
                        catch
                        {
                            tmp.ReplyDate = DateTime.MinValue;
                        }
                        tmp.ReplySubject = Convert.ToString(row["asubject"]);
                        tmp.ReplyContent = Convert.ToString(row["acontent"]);

                        tmp.MasterCode = Convert.ToString(row["master_code"]);

                        tmpL.Add(tmp);
                    });

                    return tmpL.ToArray();
                }
            }
            catch
            {
                // Every failure, including CheckAuth's, gets the same generic message here;
                // CheckAuth's own text is not passed through as it is for orders.
                tmp = new CSInfomationDataType();
                tmp.Error.ErrorMessage = "문의검색 실패. Parameter 를 다시한번 확인해주시기 바랍니다.";
                return new CSInfomationDataType[] { tmp };
            }
            finally
            {
                tmp = null;
                tmpL = null;
            }
        }
        #endregion
        #region 답변
        /// <summary>
        /// 답변 대량등록용 XML 업로드
        /// </summary>
        /// <param name="XMLFileURL">Xml 파일명[xml,json,yxml]</param>
        /// <param name="OverWrite">true:기존답변덮어쓰기,false:기존답변있을시 답변등록안함</param>
        /// <returns></returns>
        public UploadCSReplyResultType UploadCSReplyByXML(string XMLFileURL,bool OverWrite)
        {
            try
            {
                CheckAuth();

                AppWork.AddWorkExecuteLog("API", "답변 XML 업로드(API)");
                // REPLY upload of an XML source: OverWrite is forwarded and the two trailing
                // arguments are null; the result wraps the process object after
                // CSUpoadByEXCELorXML returns.
                var pig = new EMP.TCS.Excel.CSUploadProcess(XMLFileURL, EMP.TCS.Excel.CSUploadProcess.ProdUpoadByEXCELorXMLMode.XML, EMP.TCS.Excel.CSUploadProcess.ProdUpoadType.REPLY, OverWrite, null, null);
                pig.CSUpoadByEXCELorXML();

                return new UploadCSReplyResultType(ResultStatus.Success, "", pig);
            }
            catch (Exception ex)
            {
                return new UploadCSReplyResultType(ResultStatus.Failed, ex.Message);
            }
        }

        /// <summary>
        /// 문의,답변 수집 쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="QnA">상품문의</param>
        public void ScrapCSToMall(MallInfo[] WorkingMalls, bool QnA, bool Message, bool Review)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "문의수집(API)");
                // Review is forced to false unless the m0008 feature check passes, while QnA and
                // Message are forwarded as given.
                if (!AppData.CheckEAS("m0008"))
                    Review = false;
                AppWork.AddScrapCSWorkFunc(true, QnA, Message, Review, WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), AppWork.GetGroupCode("API문의수집", true), false);
            }
            catch { }
        }

        /// <summary>
        /// 문의,답변 전송쇼핑몰로 전송
        /// </summary>
        /// <param name="WorkingMalls">대상 쇼핑몰</param>
        /// <param name="QnA">상품문의</param>
        public void SendCSToMall(MallInfo[] WorkingMalls, bool QnA, bool Message, bool Review)
        {
            try
            {
                AppWork.AddWorkExecuteLog("API", "답변전송(API)");
                // Same Review gate as ScrapCSToMall before the send work is queued.
                if (!AppData.CheckEAS("m0008"))
                    Review = false;
                AppWork.AddSendCSWorkFunc(true, QnA, Message, Review, WorkingMalls.Select(o1 => AppData.User.Malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), AppWork.GetGroupCode("API답변전송", true), false);
            }
            catch { }
        }
        #endregion
        #endregion       
        #region WorkingLog
        /// <summary>
        /// 작업 기록 가져오기(작업로그 확장 부가서비스 필요.)
        /// </summary>
        /// <param name="Mall">검색 할 쇼핑몰</param>
        /// <param name="State">작업 상태</param>
        /// <param name="WorkType">작업 타입</param>
        /// <param name="WorkName">작업 이름</param>
        /// <param name="page">몇번째 페이지</param>
        /// <param name="pagerow">한 페이지에 몇줄 가져올지</param>
        /// <returns></returns>
        public WorkListResponseType GetWorkList(MallInfo Mall, string Wid, string State, string WorkType, string WorkName, int page, int pagerow)
        {
            WorkListResponseType workResult = new WorkListResponseType();

            try
            {
                CheckAuth();

                // Work logs are read over the separate UserConnLog connection and only for users
                // with SaveWorkLog enabled; others get Failed with the add-on-service message.
                if (!AppData.User.SaveWorkLog)
                {
                    throw new Exception("작업로그 확장 부가서비스 사용시 호출 가능한 API입니다.");
                }

                using (BeatMysql m = new BeatMysql(AppData.User.UserConnLog))
                {
                    // Paging is clamped before use: page at least 1, pagerow 10 when zero or
                    // negative and at most 500. For example page 3 with pagerow 20 gives Limit 40
                    // , 20, and page 0 with pagerow 1000 gives Limit 0 , 500.
                    if (page <= 0)
                    {
                        page = 1;
                    }

                    if (pagerow <= 0)
                    {
                        pagerow = 10;
                    }

                    if (pagerow > 500)
                    {
                        pagerow = 500;
                    }

                    List<string> where = new List<string>();

                    // Results are limited to the user's own malls by a (site_code,site_id) IN list
                    // built from AppData.User.Malls.
                    string[] masters = AppData.User.Malls.Select(o => $"('{o.Code}','{o.ID}')").ToArray();
                    if (masters.Length > 0) where.Add($"(site_code,site_id) IN ({String.Join(",", masters)})");


                    if (Mall != null)
                    {
                        if (!string.IsNullOrEmpty(Mall.MallId))
                        {
                            where.Add($"site_id='{EscapeSql(Mall.MallId)}'");
                        }
                        if (!string.IsNullOrEmpty(Mall.MallCode))
                        {
                            where.Add($"site_code='{EscapeSql(Mall.MallCode)}'");
                        }
                    }
                    if (!string.IsNullOrEmpty(Wid))
                    {
                        where.Add($"wid='{EscapeSql(Wid)}'");
                    }
                    if (!string.IsNullOrEmpty(State))
                    {
                        // State and WorkType must exactly match, case-sensitively, a name in
                        // ProcessState or EMP.WorkType; only values that pass reach the query,
                        // which is why they are inserted without EscapeSql.
                        if (!Enum.GetNames(typeof(CommonData.ProcessState)).Any(o => o.Equals(State)))
                        {
                            throw new Exception("작업상태[State] 값이 잘못되었습니다.");
                        }
                        where.Add($"state='{State}'");
                    }
                    if (!string.IsNullOrEmpty(WorkType))
                    {
                        if (!Enum.GetNames(typeof(EMP.WorkType)).Any(o => o.Equals(WorkType)))
                        {
                            throw new Exception("작업종류[WorkType] 값이 잘못되었습니다.");
                        }
                        where.Add($"type='{WorkType}'");
                    }
                    if (!string.IsNullOrEmpty(WorkName))
                    {
                        where.Add($"work_name='{EscapeSql(WorkName)}'");
                    }
                    // Conditions are joined with " and " after a leading "where"; for example Wid
                    // "u1" with a valid State gives where (site_code,site_id) IN (...) and
                    // wid='u1' and state='...'.
                    string whereToString = string.Join(" and ", where.ToArray());
                    whereToString = "where " + whereToString;

                    string query = string.Format("select * from {0} {1} order by number DESC Limit {2} , {3}", AppData.TB_Work, whereToString, (page - 1) * pagerow, pagerow);

                    // The table is read back by the name "work"; a null table or zero rows both
                    // end as Failed with an empty WorkList.
                    DataTable dataTable = m.GetDataSet(query, "work").Tables["work"];
                    if (dataTable != null)
                    {
                        dataTable.TableName = "work";
                        workResult.WorkList = new List<Work>();
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            Work work = new Work();

                            work.Mall = new MallInfo();
                            work.Id = Convert.ToString(dataRow["pid"]);
                            // wdate, start_date and end_date are converted without a fallback, so
                            // a DBNull or unparsable date fails the whole page.
                            work.Date = Convert.ToDateTime(dataRow["wdate"].ToString());
                            work.State = Convert.ToString(dataRow["state"]);
                            work.Mall.MallCode = Convert.ToString(dataRow["site_code"]);
                            work.Mall.MallId = Convert.ToString(dataRow["site_id"]);
                            work.WorkType = Convert.ToString(dataRow["type"]);
                            work.WId = Convert.ToString(dataRow["wid"]);
                            work.WorkName = Convert.ToString(dataRow["work_name"]);
                            work.Sdate = Convert.ToDateTime(dataRow["start_date"].ToString());
                            work.Edate = Convert.ToDateTime(dataRow["end_date"].ToString());
                            work.Msg = Convert.ToString(dataRow["state_msg"].ToString());
                            work.Ip = Convert.ToString(dataRow["ip"].ToString());

                            workResult.WorkList.Add(work);
                        }

                        if (dataTable.Rows.Count == 0 || workResult.WorkList.Count == 0)
                        {
                            throw new Exception("조회된 데이터가 없습니다.");
                        }
                    }
                    else
                    {
                        throw new Exception("조회된 데이터가 없습니다");
                    }

                    workResult.Status = ResultStatus.Success;
                }
                return workResult;
            }
            catch (Exception ex)
            {
                workResult.Error.ErrorCode = 9999;
                workResult.Error.ErrorMessage = ex.Message;
                workResult.Status = ResultStatus.Failed;
                workResult.WorkList = new List<Work>();
                return workResult;
            }
            finally
            {
                workResult = null;
            }
        }

        /// <summary>
        /// 작업 기록 상세정보(작업로그 확장 부가서비스 필요)
        /// </summary>
        /// <param name="Id">작업 아이디</param>
        /// <returns></returns>
        public WorkResponseType GetWorkDetail(string Id)
        {
            WorkResponseType workDetailResult = new WorkResponseType();

            try
            {
                CheckAuth();

                if (!AppData.User.SaveWorkLog)
                {
                    throw new Exception("작업로그 확장 부가서비스 사용시 호출 가능한 API입니다.");
                }

                // Id is escaped and used both for the work row and for whichever detail table is
                // chosen below.
                if (String.IsNullOrEmpty(Id))
                {
                    throw new Exception("작업ID는 필수입니다.");
                }

                using (BeatMysql m = new BeatMysql(AppData.User.UserConnLog))
                {
                    string query = string.Format("select * from {0} where pid='{1}' ", AppData.TB_Work, EscapeSql(Id));

                    DataTable dataTable = m.GetDataSet(query, "work").Tables["work"];
                    if (dataTable != null)
                    {
                        dataTable.TableName = "work";
                        // Only the first row for the pid is used; the loop breaks right after
                        // filling Work.
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            workDetailResult.Work = new Work();

                            workDetailResult.Work.Mall = new MallInfo();
                            workDetailResult.Work.Id = Convert.ToString(dataRow["pid"]);
                            workDetailResult.Work.Date = Convert.ToDateTime(dataRow["wdate"].ToString());
                            workDetailResult.Work.State = Convert.ToString(dataRow["state"]);
                            workDetailResult.Work.Mall.MallCode = Convert.ToString(dataRow["site_code"]);
                            workDetailResult.Work.Mall.MallId = Convert.ToString(dataRow["site_id"]);
                            workDetailResult.Work.WorkType = Convert.ToString(dataRow["type"]);
                            workDetailResult.Work.WId = Convert.ToString(dataRow["wid"]);
                            workDetailResult.Work.WorkName = Convert.ToString(dataRow["work_name"]);
                            workDetailResult.Work.Sdate = Convert.ToDateTime(dataRow["start_date"].ToString());
                            workDetailResult.Work.Edate = Convert.ToDateTime(dataRow["end_date"].ToString());
                            workDetailResult.Work.Msg = Convert.ToString(dataRow["state_msg"].ToString());
                            workDetailResult.Work.Ip = Convert.ToString(dataRow["ip"].ToString());

                            break;
                        }

                        if (dataTable.Rows.Count == 0)
                        {
                            throw new Exception("조회된 데이터가 없습니다.");
                        }

                        // && binds tighter than ||, so this reads (contains 상품 and not 상품평) or
                        // contains 갤러리. For example "상품등록" and gallery names go to the product
                        // detail table, while "상품평수집" skips this branch and, lacking 주문, 송장 and
                        // 발주, reaches the CS branch through its 상품평 check.
                        if (workDetailResult.Work.WorkName.Contains("상품") && !workDetailResult.Work.WorkName.Contains("상품평") || workDetailResult.Work.WorkName.Contains("갤러리"))
                        {
                            string querygoods = string.Format("select * from {0} where pid='{1}' ", AppData.TB_WorkLogProd, EscapeSql(Id));
                            DataTable dataTablegoods = m.GetDataSet(querygoods, "work").Tables["work"];

                            if (dataTablegoods != null)
                            {
                                foreach (DataRow dataRowgoods in dataTablegoods.Rows)
                                {
                                    ProdWorkDetail work = new ProdWorkDetail();

                                    work.Mall = new MallInfo();
                                    work.MasterCode = Convert.ToString(dataRowgoods["code"]);
                                    work.SiteProdCode = Convert.ToString(dataRowgoods["slave_reg_code"]);
                                    work.Mall.MallCode = Convert.ToString(dataRowgoods["site_code"]);
                                    work.Mall.MallId = Convert.ToString(dataRowgoods["site_id"]);
                                    work.DetailState = Convert.ToString(dataRowgoods["state"]);
                                    work.DetailMsg = Convert.ToString(dataRowgoods["msg"]);
                                    workDetailResult.WorkDetail.Add(work);
                                }
                            }
                        }
                        else if (workDetailResult.Work.WorkName.Contains("주문") || workDetailResult.Work.WorkName.Contains("송장") || workDetailResult.Work.WorkName.Contains("발주"))
                        {
                            // Names containing 주문, 송장 or 발주 read the order detail log; the
                            // branches are tested in order, so a name containing both 상품 and 주문
                            // stays in the product branch.
                            string queryorder = string.Format("select * from {0} where pid='{1}' ", AppData.TB_WorkLogOrder, EscapeSql(Id));
                            DataTable dataTableorder = m.GetDataSet(queryorder, "work").Tables["work"];

                            if (dataTableorder != null)
                            {
                                foreach (DataRow dataRoworder in dataTableorder.Rows)
                                {
                                    OrderWorkDetail work = new OrderWorkDetail();

                                    work.Number = Convert.ToString(dataRoworder["number"]);
                                    work.OrderCode = Convert.ToString(dataRoworder["ocode"]);
                                    work.OrderName = Convert.ToString(dataRoworder["oname"]);
                                    work.RecipientName = Convert.ToString(dataRoworder["gname"]);
                                    work.Sender = Convert.ToString(dataRoworder["sender"]);
                                    work.SenderNo = Convert.ToString(dataRoworder["sendno"]);
                                    work.DetailState = Convert.ToString(dataRoworder["result"]);
                                    work.DetailMsg = Convert.ToString(dataRoworder["result_error"]);
                                    workDetailResult.WorkDetail.Add(work);
                                }
                            }
                        }
                        else if (workDetailResult.Work.WorkName.Contains("상품평") || workDetailResult.Work.WorkName.Contains("긴급") || workDetailResult.Work.WorkName.Contains("문의"))
                        {
                            // The CS branch takes names containing 상품평, 긴급 or 문의; a name matching
                            // none of the three branches ends as Failed with the inquiry-failure
                            // message even though the work row itself was found.
                            string querycs = string.Format("select * from {0} where pid='{1}' ", AppData.TB_WorkLogCS, EscapeSql(Id));
                            DataTable dataTablecs = m.GetDataSet(querycs, "work").Tables["work"];

                            if (dataTablecs != null)
                            {
                                foreach (DataRow dataRowcs in dataTablecs.Rows)
                                {
                                    CsWorkDetail work = new CsWorkDetail();

                                    work.Number = Convert.ToString(dataRowcs["number"]);
                                    work.CsType = Convert.ToString(dataRowcs["type"]);
                                    work.AskName = Convert.ToString(dataRowcs["qname"]);
                                    work.AskID = Convert.ToString(dataRowcs["qid"]);
                                    work.AskSubject = Convert.ToString(dataRowcs["qsubject"]);
                                    work.DetailState = Convert.ToString(dataRowcs["result"]);
                                    work.DetailMsg = Convert.ToString(dataRowcs["result_error"]);
                                    workDetailResult.WorkDetail.Add(work);
                                }
                            }
                        }
                        else
                        {
                            throw new Exception("문의 조회에 실패하였습니다. 본사로 문의주시기 바랍니다.");
                        }
                    }
                    else
                    {
                        throw new Exception("작업ID로 조회된 데이터가 없습니다.");
                    }

                    workDetailResult.Status = ResultStatus.Success;
                }
                return workDetailResult;
            }
            catch (Exception ex)
            {
                workDetailResult.Error.ErrorCode = 9999;
                workDetailResult.Error.ErrorMessage = ex.Message;
                workDetailResult.Status = ResultStatus.Failed;
                workDetailResult.Work = new Work();
                workDetailResult.WorkDetail = new List<WorkDetail>();
                return workDetailResult;
            }
            finally
            {
                workDetailResult = null;
            }
        }
        #endregion
        #region CmtHistory
        /// <summary>
        /// 메모 정보(상품)
        /// </summary>
        /// <returns></returns>
        public GetProdCmtResponseType GetProdCmtList(string MasterCode)
        {
            GetProdCmtResponseType cmtListResult = new GetProdCmtResponseType();
            try
            {
                CheckAuth();

                if (String.IsNullOrEmpty(MasterCode))
                {
                    throw new Exception("마스터코드는 필수입니다.");
                }

                using (BeatMysql m = new BeatMysql(AppData.User.UserConnProd))
                {
                    // Product memos are read from TB_ShopCS by pcode in row-number order; dates
                    // are returned as the raw column text rather than parsed.
                    string query = string.Format(@"select a.wdate, a.type, a.wid, a.msg
                                from {0} as a where pcode='{1}' order by a.number", AppData.TB_ShopCS, EscapeSql(MasterCode));

                    DataTable dataTable = m.GetDataSet(query, "cmt").Tables["cmt"];

                    dataTable.TableName = "cmt";

                    cmtListResult.ProdCmtList = new List<ProdCmt>();

                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        ProdCmt cmt = new ProdCmt();

                        cmt.Msg = dataRow["msg"].ToString();
                        cmt.Type = dataRow["type"].ToString();
                        cmt.Date = dataRow["wdate"].ToString();
                        cmt.Wid = dataRow["wid"].ToString();

                        cmtListResult.ProdCmtList.Add(cmt);
                    }

                    // An empty memo list is reported as Failed with a no-data message, not as
                    // Success with an empty list.
                    if (dataTable.Rows.Count == 0 || cmtListResult.ProdCmtList.Count == 0)
                    {
                        throw new Exception("조회된 데이터가 없습니다.");
                    }

                    cmtListResult.Status = ResultStatus.Success;
                    cmtListResult.MasterCode = MasterCode;
                }
                return cmtListResult;
            }
            catch (Exception ex)
            {
                cmtListResult.Error.ErrorCode = 9999;
                cmtListResult.Error.ErrorMessage = ex.Message;
                cmtListResult.Status = ResultStatus.Failed;
                cmtListResult.ProdCmtList = new List<ProdCmt>();
                return cmtListResult;
            }
            finally
            {
                cmtListResult = null;
            }
        }

        /// <summary>
        /// 메모 정보(주문)
        /// </summary>
        /// <returns></returns>
        public GetOrderCmtResponseType GetOrderCmtList(string Number)
        {
            GetOrderCmtResponseType cmtListResult = new GetOrderCmtResponseType();
            try
            {
                CheckAuth();

                if (String.IsNullOrEmpty(Number))
                {
                    throw new Exception("주문 디비번호는 필수입니다.");
                }

                using (BeatMysql m = new BeatMysql(AppData.User.UserConn))
                {
                    // Order memos use the order connection and match pnumber against the order's
                    // database number, escaped the same way as the product code.
                    string query = string.Format(@"select a.wdate, a.type, a.wid, a.msg
                                from {0} as a where pnumber='{1}' order by a.number", AppData.TB_OrderCS, EscapeSql(Number));

                    DataTable dataTable = m.GetDataSet(query, "cmt").Tables["cmt"];

                    dataTable.TableName = "cmt";

                    cmtListResult.OrderCmtList = new List<OrderCmt>();

                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        OrderCmt cmt = new OrderCmt();

                        cmt.Msg = dataRow["msg"].ToString();
                        cmt.Type = dataRow["type"].ToString();
                        cmt.Date = dataRow["wdate"].ToString();
                        cmt.Wid = dataRow["wid"].ToString();

                        cmtListResult.OrderCmtList.Add(cmt);
                    }

                    // Same rule as the product memos: no rows means Failed with an empty
                    // OrderCmtList.
                    if (dataTable.Rows.Count == 0 || cmtListResult.OrderCmtList.Count == 0)
                    {
                        throw new Exception("조회된 데이터가 없습니다.");
                    }

                    cmtListResult.Status = ResultStatus.Success;
                    cmtListResult.Number = Number;
                }
                return cmtListResult;
            }
            catch (Exception ex)
            {
                cmtListResult.Error.ErrorCode = 9999;
                cmtListResult.Error.ErrorMessage = ex.Message;
                cmtListResult.Status = ResultStatus.Failed;
                cmtListResult.OrderCmtList = new List<OrderCmt>();
                return cmtListResult;
            }
            finally
            {
                cmtListResult = null;
            }
        }
        #endregion
    }
}
