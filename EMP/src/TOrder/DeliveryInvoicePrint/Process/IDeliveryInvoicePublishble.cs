using EMP.TOrder.DeliveryInvoicePrint.Process.LOTTE;
using System.Collections.Generic;
using System.Data;

namespace EMP.TOrder.DeliveryInvoicePrint.Process
{
    /// <summary>
    /// 택배사 TM에서 제공하고 있는 PublisherAPI의 사용을 위한 IDeliveryInvoicePublishble 
    /// </summary>
    internal interface IDeliveryInvoicePublishble
    {
        /// <summary>
        /// PublisherAPI를 이용하여 송장번호 발행
        /// </summary>
        Dictionary<string /*orderSeq*/, string /*InvoiceNo*/> DeliveryInvoicePublish();
        /// <summary>
        /// 싱글 패킹/고객별, 수령자 묶음/재출력 등에 이은 발행된 송장번호의 주문데이터에 대한 DataTable
        /// </summary>
        /// <returns></returns>
        List<DataTable[]/* OrderDataTable */> GetPackingDataTable();
    }
}
