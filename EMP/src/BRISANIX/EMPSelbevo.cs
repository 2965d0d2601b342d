/*
 * Serves an order search that first checks the local EMP session, then loads order rows through
 * EMP.OrderProcess on a per-user MySQL connection. Each row is mapped into an
 * OrderInfomationDataTypeSelbevo, including two extra payment fields. CheckAuth throws when the
 * program or the login isn't ready. Those throws, like every other failure, land in the catch of
 * GetOrderDataListSelbevo, which returns a single item carrying an error message instead of
 * faulting. When order stock is enabled, a second query on the same connection fills each matching
 * order's SKU codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Data;
using Newtonsoft.Json.Linq;
using CommonData;

namespace BRISANIX
{
    public class EMPSelbevo : EMPLocalService, IEMPSelbevo
    {
        /// <summary>
        /// Throws instead of returning a flag, so callers must run it before touching user data.
        /// EMP.AppData.UpdateCheckAndDo runs only after both checks pass.
        /// </summary>
        private void CheckAuth() {
            // Fails whenever EMP.Program.mf hasn't been set yet.
            if (EMP.Program.mf == null)
                throw new Exception("EMP가 실행 준비중입니다. 잠시 후 다시 시도하여 주십시오.");

            if (!EMP.AppData.User.AMPLogined)
                throw new Exception("EMP에 로그인되어 있지 않습니다. 해당 PC에서 EMP에 로그인 후 API 호출을 이용해 주십시오.");

            EMP.AppData.UpdateCheckAndDo("", null, false);
        }

        public OrderInfomationDataTypeSelbevo[] GetOrderDataListSelbevo(MallInfo[] Malls, CommonData.SearchOrderType SearchType, CommonData.OrderState[] States, string StartDate, string EndDate, bool ChangeState, int Page, int Count)
        {
            // Declared outside the loop so the catch block can reuse it for the error item. Each
            // row assigns a fresh instance before adding it, so list entries never share an
            // object.
            OrderInfomationDataTypeSelbevo tmp;
            var tmpL = new List<OrderInfomationDataTypeSelbevo>();

            try
            {
                CheckAuth();

                // The connection is disposed when this block exits, whether by return or by
                // exception.
                using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(EMP.AppData.User.UserConn, null))
                {
                    var malls = EMP.AppData.User.Malls.ToList();
                    // The manual site is not part of the user's mall list, so an entry for it is
                    // appended here; requested malls that name it can then resolve below. All its
                    // automation flags are "0".
                    malls.Add(new CommonData.DMall() { Name = EMP.AppData.ManualSiteName, Code = EMP.AppData.ManualSiteCode, ID = EMP.AppData.ManualSiteID, ID2 = EMP.AppData.ManualSiteID, NickName = EMP.AppData.ManualSiteName, AutoOrder = "0", AutoOrderHalf = "0", AutoProd = "0", AutoCs = "0", AutoGallery = "0", AutoPay = "0" });

                    // Each requested MallInfo must match both Code and ID, so MallCode X with
                    // MallId a resolves only to the DMall with Code X and ID a. If none matches,
                    // First throws and the caller gets the error item. A null Malls passes through
                    // as null.
                    DataSet ds = EMP.OrderProcess.GetOrderDataList(m, Malls == null ? null : Malls.Select(o1 => malls.First(o => o.Code == o1.MallCode && o.ID == o1.MallId)).ToList(), SearchType, States, StartDate, EndDate, ChangeState, Page, Count);

                    // Only the first table of the returned DataSet is read.
                    ds.Tables[0].AsEnumerable().ToList().ForEach(row =>
                    {

                        tmp = new OrderInfomationDataTypeSelbevo();

                        tmp.UniqueId = Convert.ToString(row["uniq"]);
                        tmp.Number = Convert.ToString(row["number"]);
                        tmp.SiteCode = Convert.ToString(row["site_code"]);
                        tmp.SiteName = EMP.AppData.GetSiteName(tmp.SiteCode);
                        tmp.SiteId = Convert.ToString(row["site_id"]);
                        tmp.Userid = Convert.ToString(row["wid"]);
                        try
                        {
                            // Each date has its own try, so one bad value doesn't abort the row. A
                            // DBNull becomes an empty string through ToString, Convert.ToDateTime
                            // rejects it, and the field falls back to DateTime.MinValue.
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
                        // Unlike DelivMethod below, a failure in this conversion isn't caught per
                        // row, so it ends the whole call in the outer catch.
                        tmp.OrderState = (CommonData.OrderState)AppUtils.getEnum(typeof(CommonData.OrderState), Convert.ToString(row["state"]));
                        tmp.OrderCode = Convert.ToString(row["ocode"]);
                        tmp.ProdCode = Convert.ToString(row["pcode"]);
                        tmp.ProdName = Convert.ToString(row["pname"]);
                        tmp.Option = Convert.ToString(row["popt"]);
                        // The numeric conversions have no per-field fallback either; a DBNull or
                        // non-numeric value throws, and the whole result becomes the single error
                        // item.
                        tmp.OptionPrice = Convert.ToDouble(row["popt_price"]);
                        tmp.PlusOption = Convert.ToString(row["popt_plus"]);
                        tmp.PlusOptionPrice = Convert.ToDouble(row["popt_plus_price"]);
                        tmp.CostPrice = Convert.ToDouble(row["wprice1"]);
                        tmp.SupplyPrice = Convert.ToDouble(row["wprice2"]);
                        tmp.Price = Convert.ToDouble(row["price"]);
                        tmp.Count = Convert.ToDouble(row["count"]);
                        try
                        {
                            tmp.DelivMethod = (OrderDelivMethod)AppUtils.getEnum(typeof(OrderDelivMethod), Convert.ToString(row["deliv_method"]));
                        }
                        catch
                        {
                            tmp.DelivMethod = OrderDelivMethod.Unknown;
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
                        tmp.Groupkey = Convert.ToString(row["groupkey"]);


                        // The two Selbevo-only fields are filled from the misc9 and misc2 columns.
                        tmp.nPayOptCode = Convert.ToString(row["misc9"]);
                        tmp.PaymentNumber = Convert.ToString(row["misc2"]);

                        // The SKU lookup runs only when the user's OrderStock setting is on and
                        // this row's inven_match converts to true; otherwise SKUCode keeps its
                        // default.
                        if (EMP.AppData.User.OrderStock && Convert.ToBoolean(row["inven_match"]))
                        {
                            // Runs one extra query per matching row on the same connection. The
                            // key is the order number, escaped for MySQL, with null treated as an
                            // empty string.
                            using (DataSet ds2 = m.GetDataSet(string.Format("select sku_code, stock from {0} where order_pk='{1}'", EMP.AppData.TB_OrderInven, MySql.Data.MySqlClient.MySqlHelper.EscapeString(tmp.Number ?? "")), EMP.AppData.TB_OrderInven)) {
                                if (ds2.Tables[0].Rows.Count > 0) {
                                    // Joins every SKU code for the order with commas, so rows A1
                                    // and B2 give "A1,B2". When the query returns no rows, SKUCode
                                    // is left unchanged.
                                    tmp.SKUCode = String.Join(",",ds2.Tables[0].AsEnumerable().Select(o => Convert.ToString(o["sku_code"])).ToArray());
                                }
                            }
                        }                        

                        tmpL.Add(tmp);
                    });

                    // The array is built before the finally block clears the locals, so nulling
                    // them doesn't affect the returned result.
                    return tmpL.ToArray();
                }
            }
            catch
            {
                // Any exception from the checks, the mall lookup, the query or a conversion lands
                // here. It becomes a one-element array whose Error.ErrorMessage asks the caller to
                // recheck the parameters, and no partial rows are returned.
                tmp = new OrderInfomationDataTypeSelbevo();
                tmp.Error.ErrorMessage = "주문검색 실패. Parameter 를 다시한번 확인해주시기 바랍니다.";
                return new OrderInfomationDataTypeSelbevo[] { tmp };
            }
            finally
            {
                tmp = null;
                tmpL = null;
            }
        }

    }

}
