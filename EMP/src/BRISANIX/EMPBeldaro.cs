/*
 * Serves order queries and XML order upload through IEMPBeldaro. It turns DataSet rows from
 * EMP.OrderProcess and EMP.BeldaroProcess into the message types. The list methods open a
 * BeatMysql on the user connection, resolve each MallInfo code/ID pair to a DMall, fetch one page
 * of rows and copy the columns field by field. GetOrderDataListBeldaro can also move each row it
 * reads to state 준비. CheckAuth runs first in every public method except GetBeldaroDataListCount.
 * Its exceptions reach the caller only as an error element or a Failed result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace BRISANIX
{
    /// <summary>
    /// Service class behind IEMPBeldaro; every public method either returns an error object, an
    /// empty count or a Failed result instead of letting an exception reach the caller.
    /// </summary>
    public class EMPBeldaro : EMPLocalService, IEMPBeldaro
    {
        /// <summary>
        /// 인증 체크
        /// </summary>
        private void CheckAuth()
        {
            // The readiness check comes before the login check, so a main form that is not yet
            // created is reported first.
            if (EMP.Program.mf == null)
            {
                throw new Exception("EMP가 실행 준비중입니다. 잠시 후 다시 시도하여 주십시오.");
            }
            else if (!EMP.AppData.User.AMPLogined)
            {
                throw new Exception("EMP에 로그인되어 있지 않습니다. 해당 PC에서 EMP에 로그인 후 API 호출을 이용해 주십시오.");
            }
            // Runs only after both checks pass. An exception here also reaches the caller's catch.
            EMP.AppData.UpdateCheckAndDo("", null, false);
        }

        /// <summary>
        /// 주문 리스트를 가져온다.
        /// </summary>
        /// <param name="Malls">몰</param>
        /// <param name="States">가져올 주문상태배열</param>        
        /// <param name="StartDate">가져올 구매시간 시작일</param>
        /// <param name="EndDate">가져올 구매시간 종료일</param>
        /// <param name="ChangeState">주문처리상태로 변경여부</param>
        /// <param name="Page">페이지번호(1부터 시작)</param>
        /// <param name="Count">페이지당 건수</param>
        public OrderInfomationDataTypeBeldaro[] GetOrderDataListBeldaro(MallInfo[] Malls, CommonData.OrderState[] States, string StartDate, string EndDate, bool ChangeState, int Page, int Count)
        {
            // One variable is shared by every lambda call. Each row assigns a new instance before
            // adding it, so the list holds a distinct object per row.
            OrderInfomationDataTypeBeldaro tmp;
            List<OrderInfomationDataTypeBeldaro> tmpL = new List<OrderInfomationDataTypeBeldaro>();
            try
            {
                CheckAuth();
                using (var m = new CommonLib.BeatMysql(EMP.AppData.User.UserConn))
                {
                    // ToList builds a new list, so adding the manual-entry site below does not
                    // change User.Malls. MallInfo entries that name the manual site code and ID
                    // can then still be resolved.
                    var malls = EMP.AppData.User.Malls.ToArray().ToList();
                    malls.Add(new CommonData.DMall()
                    {
                        Name = EMP.AppData.ManualSiteName,
                        Code = EMP.AppData.ManualSiteCode,
                        ID = EMP.AppData.ManualSiteID,
                        ID2 = EMP.AppData.ManualSiteID,
                        NickName = EMP.AppData.ManualSiteName,
                        AutoOrder = "0",
                        AutoOrderHalf = "0",
                        AutoProd = "0",
                        AutoCs = "0",
                        AutoGallery = "0",
                        AutoPay = "0"
                    });
                    // A null Malls is passed on as null. First throws when a code/ID pair matches
                    // no mall, and the outer catch then returns the generic error element.
                    DataSet d = EMP.OrderProcess.GetOrderDataList(m, Malls == null ? null : Malls.Select(o1 => 
                    {
                        return malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId);
                    }).ToList(), States, StartDate, EndDate, ChangeState, Page, Count);
                    // These two states are handed to every ChangeState call below.
                    CommonData.OrderState[] agrees = new CommonData.OrderState[] { CommonData.OrderState.None, CommonData.OrderState.준비 };
                    // A second connection on the product database, used only for the model lookup
                    // per row.
                    using (var m2 = new CommonLib.BeatMysql(EMP.AppData.User.UserConnProd))
                    {
                        d.Tables[0].AsEnumerable().ToList().ForEach(row =>
                        {
                            tmp = new OrderInfomationDataTypeBeldaro();
                            tmp.UniqueId = Convert.ToString(row["uniq"]);
                            tmp.Number = Convert.ToString(row["number"]);
                            tmp.SiteCode = Convert.ToString(row["site_code"]);
                            tmp.SiteName = EMP.AppData.GetSiteName(tmp.SiteCode);
                            tmp.SiteId = Convert.ToString(row["site_id"]);
                            tmp.Userid = Convert.ToString(row["wid"]);
                            // Each date is parsed in its own try. A DBNull value becomes ""
                            // through ToString, Convert.ToDateTime throws on it, and the field
                            // falls back to MinValue instead of aborting the list.
                            try
                            {
                                tmp.WriteDate = Convert.ToDateTime(row["wdate"].ToString());
                            }
                            catch
                            {
                                tmp.WriteDate = System.DateTime.MinValue;                                
                            }
                            try
                            {
                                tmp.OrderDate = Convert.ToDateTime(row["odate"].ToString());
                            }
                            catch
                            {
                                tmp.OrderDate = System.DateTime.MinValue;
                            }
                            try
                            {
                                tmp.CashDate = Convert.ToDateTime(row["cdate"].ToString());
                            }
                            catch
                            {
                                tmp.CashDate = System.DateTime.MinValue;
                            }
                            try
                            {
                                tmp.DelivDate = Convert.ToDateTime(row["ddate"].ToString());
                            }
                            catch
                            {
                                tmp.DelivDate = System.DateTime.MinValue;
                            }
                            try
                            {
                                tmp.StateDate = Convert.ToDateTime(row["state_date"].ToString());
                            }
                            catch
                            {
                                tmp.StateDate = System.DateTime.MinValue;
                            }
                            try
                            {
                                tmp.SendDate = Convert.ToDateTime(row["deli_date"].ToString());
                            }
                            catch
                            {
                                tmp.SendDate = System.DateTime.MinValue;
                            }
                            // Neither this parse nor the numeric conversions below have their own
                            // catch. If they throw, the whole call ends in the outer catch.
                            tmp.OrderState = (CommonData.OrderState)CommonData.AppUtils.getEnum(typeof(CommonData.OrderState), Convert.ToString(row["state"]));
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
                            // An unrecognised delivery method falls back to 미설정 rather than
                            // failing the row.
                            try
                            {
                                tmp.DelivMethod = (CommonData.OrderDelivMethod)CommonData.AppUtils.getEnum(typeof(CommonData.OrderDelivMethod), Convert.ToString(row["deliv_method"]));
                            }
                            catch
                            {
                                tmp.DelivMethod = CommonData.OrderDelivMethod.미설정;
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
                            // Only the first two parts are used. With fewer parts,
                            // RecipientAddress1 and RecipientAddress2 keep their "" defaults.
                            string[] addr = EMP.OrderProcess.splitAddr(tmp.RecipientAddress);
                            if (addr.Length > 0) tmp.RecipientAddress1 = addr[0];
                            if (addr.Length > 1) tmp.RecipientAddress2 = addr[1];
                            tmp.Msg = Convert.ToString(row["msg"]);
                            tmp.Sender = Convert.ToString(row["sender"]);
                            tmp.SenderNo = Convert.ToString(row["sendno"]);                            
                            tmp.MasterCode = Convert.ToString(row["master_code"]);
                            tmp.SellerCode = Convert.ToString(row["pcode2"]);
                            tmp.NoticeMsg = Convert.ToString(row["notice_msg"]);
                            tmp.CustomerId = Convert.ToString(row["customer"]);
                            tmp.Bonus = Convert.ToString(row["bonus"]);
                            tmp.GprivateNo = Convert.ToString(row["gprivate_no2"]);
                            // The SKU lookup runs only when the user's OrderStock setting is on
                            // and the row's inven_match converts to true.
                            if(EMP.AppData.User.OrderStock && Convert.ToBoolean(row["inven_match"]))
                            {
                                // The order Number is escaped with MySqlHelper.EscapeString before
                                // it is placed in the quoted literal. The query runs on the first
                                // connection.
                                using (var ds = m.GetDataSet(string.Format("select sku_code, stock from {0} where order_pk='{1}'", EMP.AppData.TB_OrderInven, MySqlHelper.EscapeString(tmp.Number)), EMP.AppData.TB_OrderInven))
                                {
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        // Several SKU rows are joined by commas, so "A1" and "B2"
                                        // give "A1,B2". With no rows, SKUCode is left unset.
                                        tmp.SKUCode = string.Join(",", ds.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["sku_code"])).ToArray());
                                    }
                                }
                            }
                            // Any failure of the model lookup is swallowed, so OptCode keeps ""
                            // and mapping continues.
                            try
                            {
                                if(!string.IsNullOrEmpty(tmp.MasterCode))
                                {
                                    tmp.OptCode = m2.SelectFieldQuery(string.Format("select model from {0} where code='{1}'", EMP.AppData.TB_Shop, MySqlHelper.EscapeString(tmp.MasterCode)));
                                }
                            } catch
                            {

                            }
                            // OrderNo comes from the user_custom_str1 column.
                            tmp.OrderNo = Convert.ToString(row["user_custom_str1"]);
                            // outskirts is read as a number: 0 gives false and any other value
                            // gives true.
                            tmp.OutSkirts = Convert.ToBoolean(Convert.ToInt16(row["outskirts"]));                            
                            // Uniq repeats the value already stored in UniqueId from the same
                            // column.
                            tmp.Uniq = Convert.ToString(row["uniq"]);
                            tmp.UniqKey = Convert.ToDouble(row["uniqKey"]);
                            tmp.Groupkey = Convert.ToString(row["groupkey"]);

                            tmpL.Add(tmp);
                            // The state change happens right after each row is mapped. Rows
                            // handled before a later exception have already been changed when the
                            // caller receives the error element.
                            if (ChangeState)
                            {
                                // The row's number is converted to Int32 for ChangeState, and the
                                // DataRow itself is passed along.
                                EMP.OrderProcess.ChangeState(m, Convert.ToInt32(row["number"]), CommonData.OrderState.준비, "API 호출", agrees, EMP.OrderProcess.ChangeStateTypeList.normal, row);
                            }
                        });
                    }
                    // ToArray copies the list before finally runs, so nulling tmpL there does not
                    // empty the returned array.
                    return tmpL.ToArray();
                }
            }
            //Catch - Exception
            catch
            {
                // Failure returns a single fresh element whose Error carries a fixed message; the
                // real exception text is not passed on.
                tmp = new OrderInfomationDataTypeBeldaro();
                tmp.Error.ErrorMessage = "주문검색 실패. Parameter 를 다시한번 확인해주시기 바랍니다.";
                return new OrderInfomationDataTypeBeldaro[] { tmp };
            }
            //Finally
            finally
            {
                tmp = null;
                tmpL = null;
            }
        }

        /// <summary>
        /// 주문이력 갯수를 가져온다.
        /// </summary>
        /// <param name="Malls">몰</param>
        /// <param name="SearchType">검색타입, 월별/기간별</param>
        /// <param name="Month">월</param>
        /// <param name="StartDate">구매시작일</param>
        /// <param name="EndDate">구매종료일</param>        
        public int GetBeldaroDataListCount(MallInfo[] Malls, SearchBeldaroType SearchType, string Month, string StartDate, string EndDate)
        {
            try
            {
                // For monthly searches, Month must parse with Convert.ToDateTime. It is then
                // rewritten as a four-digit year and two-digit month ("yyyyMM").
                if (SearchType == SearchBeldaroType.월별 && !string.IsNullOrEmpty(Month))
                {
                    Month = Convert.ToDateTime(Month).ToString("yyyyMM");
                }
                // This method does not call CheckAuth, unlike the other public methods.
                using (var m = new CommonLib.BeatMysql(EMP.AppData.User.UserConn))
                {
                    CommonData.DMall[] malls2 = null;
                    if (Malls != null)
                    {
                        malls2 = Malls.Select(o1 =>
                        {
                            // Only malls in beldaroMalls count; unknown pairs are dropped instead
                            // of raising an error.
                            return EMP.AppData.User.beldaroMalls.FirstOrDefault(o => o.Code == o1.MallCode && o.ID == o1.MallId);
                        }).Where(o => o != null).ToArray();
                        // If none of the given pairs is known, the method returns 0 without
                        // querying. A null Malls skips this filter and is passed on as null.
                        if (malls2.Length == 0)
                            return 0;
                    }
                    return EMP.BeldaroProcess.GetOrderDataListPage(m, 
                        Malls == null ? null : malls2.ToList(), 
                        SearchType, Month, StartDate, EndDate);
                }
            }
            catch
            {
                // Every failure, including an unparsable Month, returns 0, which looks the same as
                // an empty result.
                return 0;
            }
        }
        /// <summary>
        /// 주문이력을 가져온다.
        /// </summary>
        /// <param name="Malls">몰</param>
        /// <param name="SearchType">검색타입, 월별/기간별</param>
        /// <param name="Month">월</param>
        /// <param name="StartDate">구매시작일</param>
        /// <param name="EndDate">구매종료일</param>
        /// <param name="Page">페이지번호(1부터 시작)</param>
        /// <param name="Count">페이지당 건수</param>
        public BeldaroInfomationDataType[] GetBeldaroDataList(MallInfo[] Malls, SearchBeldaroType SearchType, string Month, string StartDate, string EndDate, int Page, int Count)
        {
            BeldaroInfomationDataType tmp;
            List<BeldaroInfomationDataType> tmpL = new List<BeldaroInfomationDataType>();
            try
            {
                CheckAuth();
                // Same Month rewrite as in GetBeldaroDataListCount. A parse failure lands in the
                // catch below with the generic message.
                if (SearchType == SearchBeldaroType.월별 && !string.IsNullOrEmpty(Month))
                {
                    Month = Convert.ToDateTime(Month).ToString("yyyyMM");
                }
                using (var m = new CommonLib.BeatMysql(EMP.AppData.User.UserConn))
                {
                    CommonData.DMall[] malls2 = null;
                    if (Malls != null)
                    {
                        malls2 = Malls.Select(o1 =>
                        {
                            return EMP.AppData.User.beldaroMalls.FirstOrDefault(o => o.Code == o1.MallCode && o.ID == o1.MallId);
                        }).Where(o => o != null).ToArray();
                        // Here unknown malls end the call with an exception, where the count
                        // method returns 0. Its message starts with the text the catch looks for,
                        // so it reaches the caller unchanged.
                        if (malls2.Length == 0)
                            throw new Exception("EMP에 존재하지 않는 MallInfo 정보가 설정 되어 있습니다. Parameter 를 다시한번 확인해주시기 바랍니다.");
                    }
                    // Page and Count are passed through unchanged; the rows of the first table are
                    // then mapped one by one.
                    EMP.BeldaroProcess.GetOrderDataList(m,
                        Malls == null ? null : malls2.ToList(),
                        SearchType, Month, StartDate, EndDate, Page, Count).Tables[0].AsEnumerable().ToList().ForEach(row =>
                    {
                        tmp = new BeldaroInfomationDataType();
                        tmp.Number = Convert.ToString(row["number"]);
                        tmp.SiteCode = Convert.ToString(row["site_code"]);
                        tmp.SiteName = EMP.AppData.GetSiteName(tmp.SiteCode);
                        tmp.SiteId = Convert.ToString(row["site_id"]);
                        tmp.Userid = Convert.ToString(row["wid"]);
                        try
                        {
                            tmp.WriteDate = Convert.ToDateTime(row["wdate"].ToString());
                        }
                        catch
                        {
                            tmp.WriteDate = System.DateTime.MinValue;
                        }
                        try
                        {
                            tmp.PaymentDate = Convert.ToDateTime(row["remit_date"].ToString());
                        }
                        catch
                        {
                            tmp.PaymentDate = System.DateTime.MinValue;
                        }
                        // The numeric pattern applies only if the column value is a number. A
                        // string value is returned as it stands, because strings ignore format
                        // specifiers.
                        tmp.Month = string.Format("{0:####-##}", row["month"]);
                        tmp.Type = Convert.ToString(row["type"]);
                        tmp.OrderCode = Convert.ToString(row["ocode"]);
                        // Only sites A112 and B378 fill OrderCode2, from misc1.
                        switch (tmp.SiteCode)
                        {
                            case "A112":
                            case "B378":
                                tmp.OrderCode2 = Convert.ToString(row["misc1"]);
                                break;
                            default:
                                tmp.OrderCode2 = "";
                                break;
                        }
                        tmp.ProdCode = Convert.ToString(row["pcode"]);
                        tmp.MasterCode = Convert.ToString(row["master_code"]);
                        tmp.ProdName = Convert.ToString(row["pname"]);
                        tmp.Option = Convert.ToString(row["popt"]);
                        tmp.Count = Convert.ToDouble(row["count"]);
                        tmp.OrderName = Convert.ToString(row["oname"]);                        
                        // PaymentPrice is read from the "price" column.
                        tmp.PaymentPrice = Convert.ToDouble(row["price"]);
                        tmp.OrderPK = Convert.ToString(row["order_pk"]);

                        tmpL.Add(tmp);
                    });
                    return tmpL.ToArray();
                }
            }
            //Catch - Exception
            catch (Exception e)
            {
                tmp = new BeldaroInfomationDataType();
                // CheckAuth exceptions are recognised by their stack trace, and the unknown-mall
                // exception by its message prefix; only these messages pass through. Every other
                // error gets the generic text.
                tmp.Error.ErrorMessage = (e.StackTrace.Contains("CheckAuth()") || e.Message.Contains("EMP에 존재하")) ? e.Message : "주문검색 실패. Parameter 를 다시한번 확인해주시기 바랍니다.";
                return new BeldaroInfomationDataType[] { tmp };
            }
            //Finally
            finally
            {
                tmp = null;
                tmpL = null;
            }
        }

        /// <summary>
        /// 주문XML파일을 업로드하여 주문을 생성하고 발주서를 생성한다
        /// </summary>
        /// <param name="XMLFileURL">XML URL</param>
        public UploadOrderResultType UploadOrderByXMLBeldaro(string XMLFileURL)
        {
            try
            {
                // The execution log entry is written before the upload starts, so it is recorded
                // even if the upload fails.
                CheckAuth();
                EMP.AppWork.AddWorkExecuteLog("API", "쇼핑몰주문 XML 업로드(API)");
                // The upload runs in XML mode with the ADDSHOPORDER type, using the URL as the
                // source. The remaining flags and arguments are false, false, 0, null, null.
                EMP.TOrder.Excel.OrderUploadProcess o = new EMP.TOrder.Excel.OrderUploadProcess(XMLFileURL, EMP.TOrder.Excel.OrderUploadProcess.ProdUpoadByEXCELorXMLMode.XML, EMP.TOrder.Excel.OrderUploadProcess.OrderUpoadType.ADDSHOPORDER, false, false, 0, null, null);
                o.OrderUpoadByEXCELorXML();
                // The finished process object is returned with the Success status so the caller
                // can read its outcome.
                return new UploadOrderResultType(ResultStatus.Success, "", o);
            }
            catch (Exception e)
            {
                // Any exception, including one from CheckAuth, becomes a Failed result carrying
                // its message.
                return new UploadOrderResultType(ResultStatus.Failed, e.Message);
            }
        }

    }
}
