/*
 * Describes work-history records and their results for data-contract serialization. A Work holds
 * one job's id, times, address, message, state, mall and type, and WorkResponseType pairs a Work
 * with a list of details. That list is typed to the abstract WorkDetail, and its KnownType
 * attributes let the serializer carry product, order or CS detail entries in it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using EMPServer;
using CommonData;

namespace BRISANIX
{
    [DataContract]
    public class Work
    {
        [DataMember]
        public string Id = "";
        /// <summary>
        /// Date, Sdate and Edate default to DateTime.MinValue. State, Mall and WorkType have no
        /// initializer and start as null.
        /// </summary>
        [DataMember]
        public DateTime Date = DateTime.MinValue;
        [DataMember]
        public string WId = "";
        [DataMember]
        public string WorkName = "";
        [DataMember]
        public DateTime Sdate = DateTime.MinValue;
        [DataMember]
        public DateTime Edate = DateTime.MinValue;
        [DataMember]
        public string Ip = "";
        [DataMember]
        public string Msg = "";

        [DataMember]
        public string State;   

        [DataMember]
        public MallInfo Mall;
        [DataMember]
        public string WorkType;

    }

    /* 작업결과 정보*/
    [DataContract]
    [KnownType(typeof(ProdWorkDetail))]
    [KnownType(typeof(OrderWorkDetail))]
    [KnownType(typeof(CsWorkDetail))]
    public abstract class WorkDetail
    {

    }

    [DataContract(Name = "ProdWorkDetail")]
    public class ProdWorkDetail : WorkDetail
    {
        [DataMember]
        public string MasterCode = "";       
        [DataMember]
        public string SiteProdCode = "";
        [DataMember]
        public MallInfo Mall = new MallInfo();
        [DataMember]
        public string DetailState = "";
        [DataMember]
        public string DetailMsg = "";
    }

    [DataContract(Name="OrderWorkDetail")]
    public class OrderWorkDetail : WorkDetail
    {
        [DataMember]
        public string Number = "";
        [DataMember]
        public string OrderCode = "";
        [DataMember]
        public string OrderName = "";
        /// <summary>
        /// RecipientName has no DataMember attribute, so it isn't serialized, and neither is
        /// DetailState below.
        /// </summary>
        public string RecipientName = "";
        [DataMember]
        public string Sender = "";
        [DataMember]
        public string SenderNo = "";
        public string DetailState = "";
        [DataMember]
        public string DetailMsg = "";

    }

    [DataContract(Name = "CsWorkDetail")]
    public class CsWorkDetail : WorkDetail
    {
        [DataMember]
        public string Number = "";
        [DataMember]
        public string CsType = "";
        [DataMember]
        public string AskName = "";
        [DataMember]
        public string AskID = "";
        [DataMember]
        public string AskSubject = "";
        /// <summary>
        /// DetailState is left out of serialization here too, unlike in ProdWorkDetail.
        /// </summary>
        public string DetailState = "";
        [DataMember]
        public string DetailMsg = "";

    }

    /* 작업결과 정보 end*/

    // 작업내역 목록 응답타입
    [DataContract]
    public class WorkListResponseType : ResultType
    {
        [DataMember]
        public List<Work> WorkList = new List<Work>();

    }

    // 작업결과 응답타입
    [DataContract]
    public class WorkResponseType : ResultType
    {
        [DataMember(Name = "Work")]
        public Work Work = null;

        /// <summary>
        /// Entries may be any of the three KnownType subclasses; the list starts empty while Work
        /// above starts null.
        /// </summary>
        [DataMember(Name = "WorkDetail")]
        public List<WorkDetail> WorkDetail = new List<WorkDetail>();

    }

}
