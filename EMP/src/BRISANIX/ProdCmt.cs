/*
 * Defines serializable comment entries for products and orders, each holding a date, writer id,
 * type and message. Response types pair a master code or an order number with its comment list and
 * inherit ResultType's fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRISANIX
{
    /*상품코멘트*/
    [DataContract]
    public class ProdCmt
    {
        /// <summary>
        /// The explicit Order values fix the serialized sequence as Date, Wid, Type, Msg.
        /// </summary>
        [DataMember(Order = 0)]
        public string Date;
        [DataMember(Order = 1)]
        public string Wid;
        [DataMember(Order = 2)]
        public string Type;
        [DataMember(Order = 3)]
        public string Msg;
    }

    [DataContract]
    public class GetProdCmtResponseType : ResultType
    {
        [DataMember]
        public string MasterCode = "";
        /// <summary>
        /// Starts empty rather than null, so a response without comments still serializes a list.
        /// </summary>
        [DataMember]
        public List<ProdCmt> ProdCmtList = new List<ProdCmt>();

    }

    /*주문코멘트*/
    [DataContract]
    public class OrderCmt
    {
        [DataMember(Order = 0)]
        public string Date;
        [DataMember(Order = 1)]
        public string Wid;
        [DataMember(Order = 2)]
        public string Type;
        [DataMember(Order = 3)]
        public string Msg;
    }

    [DataContract]
    public class GetOrderCmtResponseType : ResultType
    {
        [DataMember]
        public string Number = "";
        [DataMember]
        public List<OrderCmt> OrderCmtList = new List<OrderCmt>();

    }
}
