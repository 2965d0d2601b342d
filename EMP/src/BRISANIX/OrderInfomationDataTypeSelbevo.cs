/*
 * Extends the order record with two serialized string fields, nPayOptCode and PaymentNumber, which
 * default to empty.
 */
using System.Runtime.Serialization;

namespace BRISANIX
{
    [DataContract]
    public class OrderInfomationDataTypeSelbevo : OrderInfomationDataType
    {
        [DataMember]
        public string nPayOptCode = "";

        [DataMember]
        public string PaymentNumber = "";
    }
}
