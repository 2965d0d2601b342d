/*
 * Lotte implementation of the invoice print process. It reads the chosen form's settings as the
 * first row of the FormInfo table and loads the order rows for invoice printing, naming the first
 * table OrderData. It requires a non-empty customer code ("id") and asks the web service whether
 * the delivery type is registered. CheckDeliveryServiceStatus and ValidateDeliveryInvoiceForm both
 * read FormInfoDataRow, so LoadDeliveryInvoiceForm must run before either of them. The publishing
 * members return empty collections, and UpdateOrderData does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EMP.Common;
using CommonLib;
using C1.Win.C1FlexGrid;
using EMP.emp_omp.kr.co.fenralix.amp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EMP.TOrder.DeliveryInvoicePrint.Process.LOTTE
{
    internal class LotteDeliveryInvoicePrintProcess : DeliveryInvoicePrintProcess, IDeliveryInvoicePublishble
    {
        public LotteDeliveryInvoicePrintProcess(int formNumber, string orderSql, bool groupping, bool isReprint = false, SetPercentChangeHandler percentChanged = null) : base(formNumber, orderSql, groupping, isReprint, percentChanged)
        {
        }


        /// <summary>
        /// 해당 택배사 송장발행 서비스를 이용할 수 있는 상태인지 확인한다.
        /// Item1 = 최종 상태, Item2 = 메시지
        /// </summary>
        /// <returns></returns>
        protected override RioTuple<bool, string> CheckDeliveryServiceStatus()
        {
            using (EMP_OMPService wService = new EMP_OMPService())
            {
                // Reuses the application's cookie container so this call shares cookies with
                // AppData.AmpWeb.
                wService.CookieContainer = AppData.AmpWeb.CookieContainer;
                var deliveryStatus = JObject.Parse(wService.DelivStatusCheck(AppData.User.AMPKey, this.FormInfoDataRow["delivey_type"].ToString()));
                // Only a regist value of "0" fails the check, returning the service's msg. Any
                // other value, including a missing key (which Convert.ToString turns into ""),
                // falls through to success.
                if (System.Convert.ToString(deliveryStatus["regist"]) == "0")
                {
                    return new RioTuple<bool, string>(false, System.Convert.ToString(deliveryStatus["msg"]));
                }
            }
            return new RioTuple<bool, string>(true, "");
        }

        /// <summary>
        /// 설정한 송장발행 설정을 불러옴 
        /// </summary>
        protected override void LoadDeliveryInvoiceForm()
        {
            // Uses only the first row of FormInfo; the row then drives the validation and the
            // status check.
            this.FormInfoDataRow = OrderProcess.GetPrintDelivForm(this.m, this.FormNumber).Tables["FormInfo"].Rows[0];
        }

        /// <summary>
        /// 대상이 되는 주문 데이터를 불러옴
        /// </summary>
        protected override void LoadOrderData()
        {
            this.OrderDataSet = OrderProcess.GetOutputDataSet(this.m, this.OrderSql, this.Groupping, this.FormNumber, OutputType.송장인쇄);
            this.OrderDataSet.Tables[0].TableName = "OrderData";
        }

        protected override void UpdateOrderData()
        {
        }

        /// <summary>
        /// 송장발행 설정 유효성 검사(롯데 경우 업체 코드 필요)
        /// </summary>
        /// <returns></returns>
        protected override RioTuple<bool, string> ValidateDeliveryInvoiceForm()
        {
            // Convert.ToString turns both an empty string and DBNull into "", so a missing
            // customer code also fails here.
            if(Convert.ToString(this.FormInfoDataRow["id"]) == "")
            {
                return new RioTuple<bool, string>(false, "롯데(구,현대) 송장발행 설정에 택배사고객코드가 입력되지 않았습니다.");
            }

            return new RioTuple<bool, string>(true, "");
        }

        /// <summary>
        /// Returns a new empty dictionary on each call; nothing is published.
        /// </summary>
        public Dictionary<string, string> DeliveryInvoicePublish()
        {
            return new Dictionary<string, string>();
        }

        public List<DataTable[]> GetPackingDataTable()
        {
            return new List<DataTable[]>();
        }
    }
}
