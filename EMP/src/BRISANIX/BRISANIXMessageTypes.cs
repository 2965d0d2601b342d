/*
 * Two data-contract types carry results out of the Beldaro service. OrderInfomationDataTypeBeldaro
 * extends the base order type with fields filled while order rows are mapped.
 * BeldaroInfomationDataType extends ResultType and holds one order-history row. Every member is a
 * public DataMember field with an empty-string, zero, false or MinValue default, and a field keeps
 * that default when the mapping code leaves it unset.
 */
using System;
using System.Net.Json;
using System.Runtime.Serialization;

namespace BRISANIX
{
    /// <summary>
    /// 주문정보 구조체
    /// </summary>
    [DataContract()]
    public class OrderInfomationDataTypeBeldaro : OrderInfomationDataType
    {
        /// <summary>
        /// 출고처
        /// </summary>
        [DataMember()]
        public bool OutSkirts = false;
        /// <summary>
        /// 주문번호(수원지사)
        /// </summary>
        [DataMember()]
        public string OrderNo = "";
        /// <summary>
        /// 발주코드
        /// </summary>
        [DataMember()]
        public string OptCode = "";
        /// <summary>
        /// 송장고유번호
        /// </summary>
        [DataMember()]
        public string Uniq = "";
        /// <summary>
        /// 수령자주소1(읍면동까지)
        /// </summary>
        [DataMember()]
        public string RecipientAddress1 = "";
        /// <summary>
        /// 수령자주소2(읍면동까지 제외한 나머지주소)
        /// </summary>
        [DataMember()]
        public string RecipientAddress2 = "";
        /// <summary>
        /// 고유번호
        /// </summary>
        [DataMember()]
        public double UniqKey = 0;

    }
        /// <summary>
    /// 주문정보 구조체
    /// </summary>
    [DataContract()]
    public class BeldaroInfomationDataType : ResultType
    {
        /// <summary>
        /// Filled from the row's "number" column.
        /// </summary>
        [DataMember()]
        public string Number = "";
        [DataMember()]
        public string SiteName = "";
        [DataMember()]
        public string SiteCode = "";
        [DataMember()]
        public string SiteId = "";
        [DataMember()]
        public string Userid = "";
        /// <summary>
        /// Stays DateTime.MinValue when the "wdate" value cannot be parsed as a date.
        /// </summary>
        [DataMember()]
        public DateTime WriteDate = System.DateTime.MinValue;
        [DataMember()]
        public DateTime PaymentDate = System.DateTime.MinValue;
        /// <summary>
        /// Built with the pattern "####-##", so a numeric 123456 becomes "1234-56".
        /// </summary>
        [DataMember()]
        public string Month = "";
        [DataMember()]
        public string Type = "";
        [DataMember()]
        public string OrderCode = "";
        /// <summary>
        /// Filled from "misc1" only for site codes A112 and B378, and empty for every other site.
        /// </summary>
        [DataMember()]
        public string OrderCode2 = "";
        [DataMember()]
        public string ProdCode = "";
        [DataMember()]
        public string MasterCode = "";
        [DataMember()]
        public string ProdName = "";
        [DataMember()]
        public string Option = "";
        [DataMember()]
        public double Count = 0;
        [DataMember()]
        public string OrderName = "";
        /// <summary>
        /// Filled from the row's "price" column.
        /// </summary>
        [DataMember()]
        public double PaymentPrice = 0;        
        /// <summary>
        /// Filled from the row's "order_pk" column.
        /// </summary>
        [DataMember()]
        public string OrderPK = "";
    }
}
