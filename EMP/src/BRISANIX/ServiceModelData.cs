/*
 * Declares the WCF data contracts that the BRISANIX service sends and receives, plus a
 * configuration element that plugs HostNameAddressBehavior into WCF. Most response types derive
 * from ResultType, so each one carries a ResultStatus and an ErrorType next to its own fields. The
 * upload result types are filled from a finished OrderUploadProcess, ProdUploadProcess or
 * CSUploadProcess, copying its counts once at construction. The record types (order, product, CS,
 * set) are flat field bags where empty strings, zero and DateTime.MinValue stand for "not set".
 * DataContractSerializer does not run field initializers when it deserializes, so members missing
 * from an incoming payload arrive as null or default rather than these initial values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using EMP.TOrder.Excel;
using EMP.VelnoVel.Excel;
using EMP.TCS.Excel;
namespace BRISANIX
{
    /// <summary>
    /// Lets a WCF configuration file attach HostNameAddressBehavior through a behaviorExtensions
    /// registration instead of adding it in code.
    /// </summary>
    public class HostNameAddressBehaviorExtension : BehaviorExtensionElement
    {
        /// <summary>
        /// WCF reads this type to check that the configured element matches the behavior it
        /// produces, so it must stay in step with what CreateBehavior returns.
        /// </summary>
        public override Type BehaviorType
        {
            get
            {
                return typeof(HostNameAddressBehavior);
            }
        }


        /// <summary>
        /// Called by the configuration system whenever it builds the behavior; it returns a new
        /// instance on each call, so no state is shared between hosts.
        /// </summary>
        protected override object CreateBehavior()
        {
            return new HostNameAddressBehavior();
        }
    }



    /// <summary>
    /// Summary returned for a delivery-number upload; its shape and construction are identical to
    /// UploadOrderResultType.
    /// </summary>
    [DataContract]
    public class UploadDeliveNoResultType : ResultType
    {
        /// <summary>
        /// Used when no process object is available; counts stay 0, the strings stay empty and
        /// ResultData stays an empty array, so the server never sends a null list.
        /// </summary>
        public UploadDeliveNoResultType(ResultStatus status, string error_msg) : base(status, error_msg) { }
        /// <summary>
        /// SuccessCount is derived rather than tracked: for TotalCount 10 and FailedCount 3 it
        /// becomes 7. A null pc, or a null pc.ResultData, throws here.
        /// </summary>
        public UploadDeliveNoResultType(ResultStatus status, string error_msg, OrderUploadProcess pc) :base(status, error_msg) {
            SrcUrl = pc.SrcFileName;
            TotalCount = pc.TotalCount;
            SuccessCount = pc.TotalCount - pc.FailedCount;
            FailedCount = pc.FailedCount;
            ResultFileName = pc.ResultFileName;
            // ToArray makes a copy, so rows the process adds after this constructor runs do not
            // appear in the result.
            ResultData = pc.ResultData.ToArray();
        }
        [DataMember]
        public int TotalCount;
        [DataMember]
        public int SuccessCount;
        [DataMember]
        public int FailedCount;
        [DataMember]
        public string SrcUrl = "";
        [DataMember]
        public string ResultFileName = "";
        [DataMember]
        public ResultDetail[] ResultData = new ResultDetail[0];

    }

    /// <summary>
    /// Summary returned for an order upload: counts, the source and result file names, and one
    /// ResultDetail per processed row.
    /// </summary>
    [DataContract]
    public class UploadOrderResultType : ResultType
    {
        /// <summary>
        /// Status-only form for failures that happen before any process exists; the collections
        /// keep their empty defaults.
        /// </summary>
        public UploadOrderResultType(ResultStatus status, string error_msg) : base(status, error_msg) { }
        /// <summary>
        /// Copies a snapshot of the process; SuccessCount is TotalCount minus FailedCount, so it is
        /// only meaningful once the process has finished counting both.
        /// </summary>
        public UploadOrderResultType(ResultStatus status, string error_msg, OrderUploadProcess pc) : base(status, error_msg) {
            SrcUrl = pc.SrcFileName;
            TotalCount = pc.TotalCount;
            SuccessCount = pc.TotalCount - pc.FailedCount;
            FailedCount = pc.FailedCount;
            ResultFileName = pc.ResultFileName;
            ResultData = pc.ResultData.ToArray();
        }
        [DataMember]
        public int TotalCount;
        [DataMember]
        public int SuccessCount;
        [DataMember]
        public int FailedCount;
        [DataMember]
        public string SrcUrl = "";
        [DataMember]
        public string ResultFileName = "";
        [DataMember]
        public ResultDetail[] ResultData = new ResultDetail[0];

    }
    /// <summary>
    /// Flat order record; it inherits Status and Error from ResultType, so a single lookup can
    /// report failure in the same object.
    /// </summary>
    [DataContract]
    public class OrderInfomationDataType : ResultType
    {
        /// <summary>
        /// Has no DataMember attribute, so it is not serialized; clients never see it, and a
        /// deserialized instance holds null here.
        /// </summary>
        public string UniqueId = "";
        [DataMember]
        public string Number = "";
        [DataMember]
        public string SiteName = "";
        [DataMember]
        public string SiteCode = "";
        [DataMember]
        public string SiteId = "";
        [DataMember]
        public string Userid = "";

        /// <summary>
        /// DateTime.MinValue is the "not set" marker for every date in this type.
        /// </summary>
        [DataMember]
        public DateTime WriteDate = DateTime.MinValue;

        /// <summary>
        /// New records start in BeforeReg until code assigns a later state.
        /// </summary>
        [DataMember]
        public CommonData.OrderState OrderState = CommonData.OrderState.BeforeReg;

        [DataMember]
        public DateTime OrderDate = DateTime.MinValue;
        [DataMember]
        public DateTime CashDate = DateTime.MinValue;
        [DataMember]
        public DateTime DelivDate = DateTime.MinValue;
        [DataMember]
        public DateTime StateDate = DateTime.MinValue;
        [DataMember]
        public DateTime SendDate = DateTime.MinValue;

        [DataMember]
        public string OrderCode = "";
        [DataMember]
        public string ProdCode = "";
        [DataMember]
        public string ProdName = "";
        [DataMember]
        public string Option = "";

        [DataMember]
        public string PlusOption = "";

        [DataMember]
        public double OptionPrice = 0;
        [DataMember]
        public double PlusOptionPrice = 0;
        [DataMember]
        public double CostPrice = 0;
        [DataMember]
        public double SupplyPrice = 0;
        [DataMember]
        public double Price = 0;
        /// <summary>
        /// Quantity is a double here, as are all the price fields.
        /// </summary>
        [DataMember]
        public double Count = 0;
        [DataMember]
        public double DelivPrice = 0;

        /// <summary>
        /// Delivery method is an enum here, unlike the string DelivMethod on
        /// ProdInfomationDataType.
        /// </summary>
        [DataMember]
        public CommonData.OrderDelivMethod DelivMethod = CommonData.OrderDelivMethod.Free;

        [DataMember]
        public string OrderId = "";
        [DataMember]
        public string OrderName = "";
        [DataMember]
        public string OrderTel = "";
        [DataMember]
        public string OrderHtel = "";
        [DataMember]
        public string OrderEmail = "";

        [DataMember]
        public string RecipientName = "";
        [DataMember]
        public string RecipientNameEng = "";
        [DataMember]
        public string RecipientTel = "";
        [DataMember]
        public string RecipientHtel = "";
        [DataMember]
        public string RecipientZip = "";
        [DataMember]
        public string RecipientAddress = "";

        [DataMember]
        public string Msg = "";
        [DataMember]
        public string Sender = "";
        [DataMember]
        public string SenderNo = "";

        [DataMember]
        public string MasterCode = "";
        [DataMember]
        public string SellerCode = "";
        [DataMember]
        public string NoticeMsg = "";
        [DataMember]
        public string CustomerId = "";
        [DataMember]
        public string Bonus = "";

        [DataMember]
        public string GprivateNo = "";

        [DataMember]
        public string SKUCode = "";

        [DataMember]
        public string Groupkey = "";

    }
    /// <summary>
    /// Links a master product code to one mall account.
    /// </summary>
    [DataContract]
    public class SlaveProd
    {
        [DataMember]
        public string MasterCode = "";

        [DataMember]
        public MallInfo MallData = new MallInfo();
    }
    /// <summary>
    /// Summary returned for a product upload; unlike the order variant, it also reports
    /// UserProdDBCnt copied from the process.
    /// </summary>
    [DataContract]
    public class UploadProdResultType : ResultType
    {
        public UploadProdResultType(ResultStatus status, string error_msg) : base(status, error_msg) { }
        /// <summary>
        /// SuccessCount is derived as TotalCount minus FailedCount; a null pc or pc.ResultData
        /// throws.
        /// </summary>
        public UploadProdResultType(ResultStatus status, string error_msg, ProdUploadProcess pc) : base(status, error_msg) {
            SrcUrl = pc.SrcFileName;
            TotalCount = pc.TotalCount;
            SuccessCount = pc.TotalCount - pc.FailedCount;
            FailedCount = pc.FailedCount;
            UserProdDBCnt = pc.UserProdDBCnt;
            ResultFileName = pc.ResultFileName;
            ResultData = pc.ResultData.ToArray();
        }
        /// <summary>
        /// Private, but DataMember still makes DataContractSerializer emit it, so clients receive
        /// the value even though other server code cannot read it.
        /// </summary>
        [DataMember]
        private int UserProdDBCnt;
        [DataMember]
        public int TotalCount;
        [DataMember]
        public int SuccessCount;
        [DataMember]
        public int FailedCount;
        [DataMember]
        public string SrcUrl = "";
        [DataMember]
        public string ResultFileName = "";
        [DataMember]
        public ResultDetail[] ResultData = new ResultDetail[0];

    }

    /// <summary>
    /// Result of registering one product, identified by its master code and optionally by the slave
    /// site it was registered to.
    /// </summary>
    [DataContract]
    public class RegistProdResultType : ResultType
    {
        /// <summary>
        /// The bool form goes through ResultType(bool, string): false yields Failed with ErrorCode
        /// 0 and the message, and true discards the message.
        /// </summary>
        public RegistProdResultType(bool condition, string error_msg, string master_code) : base(condition, error_msg) {
            MasterCode = master_code;
        }
        /// <summary>
        /// The status form keeps error_msg only for Failed or TransferError, as ResultType decides.
        /// </summary>
        public RegistProdResultType(ResultStatus status, string error_msg, string master_code) :base(status,error_msg) {
            MasterCode = master_code;
        }
        /// <summary>
        /// Adds the slave site code and id; the other constructors leave both empty.
        /// </summary>
        public RegistProdResultType(ResultStatus status, string error_msg, string master_code, string site_code, string site_id) : base(status, error_msg)
        {
            MasterCode = master_code;
            SlaveSiteCode = site_code;
            SlaveSiteId = site_id;
        }
        [DataMember]
        public string MasterCode = "";
        [DataMember]
        public string SlaveSiteCode = "";
        [DataMember]
        public string SlaveSiteId = "";
    }


    /// <summary>
    /// Full product record, including options, per-site content, keywords, image slots and stock.
    /// </summary>
    [DataContract]
    public class ProdInfomationDataType : ResultType
    {

        [DataMember]
        public string MasterCode = "";

        [DataMember]
        public DateTime WriteDate = DateTime.MinValue;
        [DataMember]
        public string Userid = "";
        [DataMember]
        public string CustomerId = "";

        [DataMember]
        public string ProdName = "";
        [DataMember]
        public string ProdNameAd = "";
        [DataMember]
        public string ProdNameShort = "";
        [DataMember]
        public string Bonus = "";

        [DataMember]
        public string CateCode = "";
        [DataMember]
        public string CateName = "";
        [DataMember]
        public string TaxType = "";
        [DataMember]
        public string Model = "";
        [DataMember]
        public string Brand = "";
        [DataMember]
        public string Maker = "";
        [DataMember]
        public string MadeIn = "";
        [DataMember]
        public string MyCateName = "";

        [DataMember]
        public DateTime MadeDate = DateTime.MinValue;
        [DataMember]
        public DateTime ExprDate = DateTime.MinValue;

        [DataMember]
        public double Price = 0;
        [DataMember]
        public double CostPrice = 0;
        [DataMember]
        public double SupplyPrice = 0;
        [DataMember]
        public double StreetPrice = 0;
        [DataMember]
        public double Count = 0;
        [DataMember]
        public double DelivPrice = 0;

        /// <summary>
        /// Stored as a literal text string with a non-empty default, not as the OrderDelivMethod
        /// enum, so callers compare it as text.
        /// </summary>
        [DataMember]
        public string DelivMethod = "무료";

        [DataMember]
        public string OptType = "";
        [DataMember]
        public string OptSelectType = "";
        [DataMember]
        public bool UseAddOpt = false;
        /// <summary>
        /// Option rows for the product; they start empty on the server side, but are null after
        /// deserialization if the payload omits them.
        /// </summary>
        [DataMember]
        public List<ProdOptData> opts = new List<ProdOptData>();

        [DataMember]
        public string Content = "";
        [DataMember]
        public string ContentSub = "";
        [DataMember]
        public string ContentAd = "";

        /// <summary>
        /// Each entry carries site identifiers and its own set of content texts, which keeps
        /// per-site descriptions next to the shared Content fields.
        /// </summary>
        [DataMember]
        public List<ProdContentData> ContentData = new List<ProdContentData>();

        [DataMember]
        public string Keyword1 = "";
        [DataMember]
        public string Keyword2 = "";
        [DataMember]
        public string Keyword3 = "";
        [DataMember]
        public string Keyword4 = "";
        [DataMember]
        public string Keyword5 = "";


        /// <summary>
        /// Images are held in ten fixed slots rather than a list, so an eleventh image has no place
        /// in this contract.
        /// </summary>
        [DataMember]
        public string Image1 = "";
        [DataMember]
        public string Image2 = "";
        [DataMember]
        public string Image3 = "";
        [DataMember]
        public string Image4 = "";
        [DataMember]
        public string Image5 = "";
        [DataMember]
        public string Image6 = "";
        [DataMember]
        public string Image7 = "";
        [DataMember]
        public string Image8 = "";
        [DataMember]
        public string Image9 = "";
        [DataMember]
        public string Image10 = "";

        [DataMember]
        public string CertType = "";
        [DataMember]
        public string CertData = "";

        [DataMember]
        public string Memo = "";

        [DataMember]
        public string ImgTag = "";

        /// <summary>
        /// Real and safe stock are doubles here, while ProdOptData keeps stock_real and stock_safe
        /// as decimals.
        /// </summary>
        [DataMember]
        public double StockReal = 0;
        [DataMember]
        public double StockSafe = 0;

        /// <summary>
        /// Each entry is a ProdSiilData row of generic positional fields.
        /// </summary>
        [DataMember]
        public List<ProdSiilData> SiilData = new List<ProdSiilData>();

        [DataMember]
        public string SKUCode = "";

    }
    /// <summary>
    /// Content for one site; the site is identified by SiteName, SiteCode and SiteId, with plain,
    /// sub, ad and three language variants.
    /// </summary>
    [DataContract]
    public class ProdContentData
    {
        [DataMember]
        public string SiteName = "";

        [DataMember]
        public string SiteCode = "";
        [DataMember]
        public string SiteId = "";

        [DataMember]
        public string Content = "";
        [DataMember]
        public string ContentSub = "";
        [DataMember]
        public string ContentAd = "";
        [DataMember]
        public string ContentEng = "";
        [DataMember]
        public string ContentChina = "";
        [DataMember]
        public string ContentJapan = "";
    }
    /// <summary>
    /// Row of 22 positional string slots plus code and index; the fields have no initializers, so
    /// unset slots are null rather than empty.
    /// </summary>
    [DataContract]
    public class ProdSiilData
    {
        [DataMember]
        public string code;
        [DataMember]
        public string index;
        [DataMember]
        public string data1;
        [DataMember]
        public string data2;
        [DataMember]
        public string data3;
        [DataMember]
        public string data4;
        [DataMember]
        public string data5;
        [DataMember]
        public string data6;
        [DataMember]
        public string data7;
        [DataMember]
        public string data8;
        [DataMember]
        public string data9;
        [DataMember]
        public string data10;
        [DataMember]
        public string data11;
        [DataMember]
        public string data12;
        [DataMember]
        public string data13;
        [DataMember]
        public string data14;
        [DataMember]
        public string data15;
        [DataMember]
        public string data16;
        [DataMember]
        public string data17;
        [DataMember]
        public string data18;
        [DataMember]
        public string data19;
        [DataMember]
        public string data20;
        [DataMember]
        public string data21;
        [DataMember]
        public string data22;
    }
    /// <summary>
    /// One product option: up to three title/value pairs with their own price, stock, weight, SKU
    /// and barcode. The strings default to null and the numbers to 0.
    /// </summary>
    [DataContract]
    public class ProdOptData
    {
        [DataMember]
        public string code;

        [DataMember]
        public string manager_code;

        [DataMember]
        public string title1;
        [DataMember]
        public string title2;
        [DataMember]
        public string title3;
        [DataMember]
        public string opt1;
        [DataMember]
        public string opt2;
        [DataMember]
        public string opt3;
        /// <summary>
        /// Option amounts use decimal, while the product-level prices in ProdInfomationDataType use
        /// double.
        /// </summary>
        [DataMember]
        public decimal price;

        [DataMember]
        public bool soldout;
        [DataMember]
        public decimal stock;
        [DataMember]
        public decimal weight;

        [DataMember]
        public string type;

        [DataMember]
        public string sku_code;

        [DataMember]
        public decimal stock_real;

        [DataMember]
        public decimal stock_safe;

        [DataMember]
        public string barcode_user;
    }
    /// <summary>
    /// The contract name is fixed as "Slave", so renaming the class does not change the wire
    /// format, but changing Name would break existing clients.
    /// </summary>
    [DataContract(Name = "Slave")]
    public class SlaveData
    {
        [DataMember]
        public string SiteProdCode;

        [DataMember]
        public string SlaveState;

        [DataMember]
        public string SlaveProdName;

        /// <summary>
        /// Price, stock and buy counts are ints here, so fractional values from other product types
        /// cannot be carried.
        /// </summary>
        [DataMember]
        public int SlavePrice = 0;

        [DataMember]
        public int SlaveStock = 0;
        [DataMember]
        public int SlaveBuy = 0;

        /// <summary>
        /// Starts as an empty MallInfo, so server code can set MallCode and MallId without a null
        /// check.
        /// </summary>
        [DataMember]
        public MallInfo Mall = new MallInfo();
    }

    /// <summary>
    /// Groups every slave listing under one master product code.
    /// </summary>
    [DataContract]
    public class ProdSlave
    {

        [DataMember]
        public string MasterCode = "";
        [DataMember]
        public List<SlaveData> SlaveList = new List<SlaveData>();
    }

    /// <summary>
    /// Response wrapper for slave listings; ProdSlave is pre-created, so a failed response still
    /// sends an empty structure.
    /// </summary>
    [DataContract]
    public class GetProdSlaveResponseType : ResultType
    {
        [DataMember]
        public ProdSlave ProdSlave = new ProdSlave();
    }

    /// <summary>
    /// Saved settings set for one site account, with flags for the base set and a bookmark.
    /// </summary>
    [DataContract]
    public class SetInfomationDataType : ResultType
    {
        [DataMember]
        public string SetNumber = "";
        [DataMember]
        public DateTime WriteDate = DateTime.MinValue;
        [DataMember]
        public string SiteName = "";
        [DataMember]
        public string SiteCode = "";
        [DataMember]
        public string SiteId = "";
        [DataMember]
        public string SetName = "";
        [DataMember]
        public bool BaseSet = false;
        [DataMember]
        public bool BookMark = false;

        /// <summary>
        /// Not a DataMember, so it stays server-side only and is null on deserialized instances.
        /// </summary>
        public string MainCateName = "";
    }
    /// <summary>
    /// Error payload nested in every ResultType; ErrorCode 0 with an empty message means no error
    /// was recorded.
    /// </summary>
    [DataContract]
    public class ErrorType
    {
        public ErrorType()
        {

        }
        /// <summary>
        /// Sets both fields directly; ResultType itself never uses this constructor.
        /// </summary>
        public ErrorType(int code, string msg)
        {
            ErrorCode = code;
            ErrorMessage = msg;
        }
        [DataMember]
        public int ErrorCode = 0;
        [DataMember]
        public string ErrorMessage = "";
    }
    /// <summary>
    /// Base envelope for service responses; Error is always created by its initializer, so code
    /// reading Error.ErrorMessage does not need a null check after construction on the server.
    /// </summary>
    [DataContract]
    public class ResultType
    {
        /// <summary>
        /// The parameterless form yields Success with an empty error, which is the result the
        /// record types get by default.
        /// </summary>
        public ResultType()
        {

        }
        /// <summary>
        /// true sets Success and ignores errorMsg; false sets Failed and writes errorMsg with
        /// ErrorCode 0.
        /// </summary>
        public ResultType(bool condition, string errorMsg)
        {
            if(condition == true)
            {
                Status = ResultStatus.Success;
            }
            else
            {
                Status = ResultStatus.Failed;
                Error.ErrorCode = 0;
                Error.ErrorMessage = errorMsg;
            }
        }
        /// <summary>
        /// Of the statuses, only Failed and TransferError store the message; any other status,
        /// Success included, drops it. ErrorCode is never changed here and stays 0.
        /// </summary>
        public ResultType(ResultStatus status, string errorMsg)
        {
            if (status == ResultStatus.Failed || status == ResultStatus.TransferError)
            {
                Error.ErrorMessage = errorMsg;
            }
            Status = status;
        }

        [DataMember]
        public ResultStatus Status = ResultStatus.Success;
        [DataMember]
        public ErrorType Error = new ErrorType();
    }

    /// <summary>
    /// Outcome of one item within an upload, keyed by Code.
    /// </summary>
    [DataContract]
    public class ResultDetail
    {
        public ResultDetail()
        {

        }
        /// <summary>
        /// Unlike ResultType, the message is kept on both branches, so a successful row can still
        /// carry a note.
        /// </summary>
        public ResultDetail(string code, bool condition, string errorMsg)
        {
            Code = code;
            if (condition == true)
            {
                Status = ResultStatus.Success;
                ErrorMessage = errorMsg;
            }
            else
            {
                Status = ResultStatus.Failed;
                ErrorMessage = errorMsg;
            }
        }
        [DataMember]
        public ResultStatus Status = ResultStatus.Success;

        [DataMember]
        public string Code = "";

        [DataMember]
        public string ErrorMessage = "";
    }


    /// <summary>
    /// Identifies one mall account by code and id; both default to empty strings.
    /// </summary>
    [DataContract]
    public class MallInfo
    {
        [DataMember]
        public string MallCode = "";
        [DataMember]
        public string MallId = "";
    }

    /// <summary>
    /// Summary returned for a CS reply upload; it is built the same way as the order and
    /// delivery-number results.
    /// </summary>
    [DataContract]
    public class UploadCSReplyResultType : ResultType
    {
        public UploadCSReplyResultType(ResultStatus status, string error_msg) : base(status, error_msg) { }
        /// <summary>
        /// SuccessCount is TotalCount minus FailedCount, and ResultData is an array copy taken at
        /// this point; a null pc or pc.ResultData throws.
        /// </summary>
        public UploadCSReplyResultType(ResultStatus status, string error_msg, CSUploadProcess pc) : base(status, error_msg) {
            SrcUrl = pc.SrcFileName;
            TotalCount = pc.TotalCount;
            SuccessCount = pc.TotalCount - pc.FailedCount;
            FailedCount = pc.FailedCount;
            ResultFileName = pc.ResultFileName;
            ResultData = pc.ResultData.ToArray();
        }
        [DataMember]
        public int TotalCount;
        [DataMember]
        public int SuccessCount;
        [DataMember]
        public int FailedCount;
        [DataMember]
        public string SrcUrl = "";
        [DataMember]
        public string ResultFileName = "";
        [DataMember]
        public ResultDetail[] ResultData = new ResultDetail[0];

    }
    /// <summary>
    /// Flat customer-service inquiry record: the inquiry, the reply, and links to an order, a
    /// product and a master code.
    /// </summary>
    [DataContract]
    public class CSInfomationDataType : ResultType
    {
        [DataMember]
        public string Number = "";
        [DataMember]
        public string SiteName = "";
        [DataMember]
        public string SiteCode = "";
        [DataMember]
        public string SiteId = "";
        [DataMember]
        public string Userid = "";

        [DataMember]
        public DateTime WriteDate = DateTime.MinValue;

        /// <summary>
        /// New records start in BeforeReg; StateDate stays DateTime.MinValue until a state change
        /// is recorded.
        /// </summary>
        [DataMember]
        public CommonData.CSState CSState = CommonData.CSState.BeforeReg;

        [DataMember]
        public DateTime StateDate = DateTime.MinValue;


        [DataMember]
        public string CSType = "";
        [DataMember]
        public string OrderCode = "";
        [DataMember]
        public string ProdCode = "";

        [DataMember]
        public string AskName = "";

        [DataMember]
        public string AskID = "";

        [DataMember]
        public string AskTel = "";
        [DataMember]
        public string AskHtel = "";
        [DataMember]
        public string AskEmail = "";

        /// <summary>
        /// The ask and reply dates also use DateTime.MinValue for "not set", so a missing reply
        /// shows as MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime AskDate = DateTime.MinValue;

        [DataMember]
        public string AskSubject = "";
        [DataMember]
        public string AskContent = "";

        [DataMember]
        public string ReplyID = "";

        [DataMember]
        public DateTime ReplyDate = DateTime.MinValue;

        [DataMember]
        public string ReplySubject = "";
        [DataMember]
        public string ReplyContent = "";

        [DataMember]
        public string MasterCode = "";

    }
}
