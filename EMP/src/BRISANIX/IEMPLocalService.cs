/*
 * Declares the WCF operations a local caller can invoke. Callers upload product, order,
 * delivery-number and CS-reply data by file name or location, push or scrape products, orders and
 * CS items to and from malls, page through orders and CS items, and look up work entries.
 * IEMPLocalService is the base contract, and IEMPBeldaro and IEMPSelbevo inherit it. An endpoint
 * bound to either derived contract therefore exposes every base operation plus that contract's
 * extra order or settlement queries. Several operations come as count/list pairs with the same
 * filters, so a caller gets the size first and then pages through the list.
 */
using CommonData;
using System.ServiceModel;

namespace BRISANIX
{
    /// <summary>
    /// 로컬 API(WCF) 계약. AppData.StartWCF 가 http://host:port/emp 에 EMPLocalService 와 함께 올린다.
    /// </summary>
    [ServiceContract]
    public interface IEMPLocalService
    {
        #region 상품
        /// <summary>
        /// The same four mode flags, in the same order, recur in the Excel and both global
        /// variants. WCF puts parameter names into the message, so renaming one of them changes
        /// what every existing client must send.
        /// </summary>
        [OperationContract]
        UploadProdResultType RegistProdByXML(string XMLFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError, bool UseAddOnlyMode);
        [OperationContract]
        UploadProdResultType RegistProdByEXCEL(string EXCELFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError, bool UseAddOnlyMode);
        /// <summary>
        /// The slave and content uploads take a single file argument and no mode flags. The XML
        /// forms name it UserFileName rather than a URL.
        /// </summary>
        [OperationContract]
        UploadProdResultType RegistProdSlaveByXML(string UserFileName);
        [OperationContract]
        UploadProdResultType RegistProdSlaveByEXCEL(string EXCELFileURL);
        [OperationContract]
        UploadProdResultType RegistProdContentByXML(string UserFileName);
        [OperationContract]
        UploadProdResultType RegistProdContentByEXCEL(string EXCELFileURL);
        /// <summary>
        /// The global variants differ from RegistProdByXML and RegistProdByEXCEL only by the
        /// leading SiteCode argument.
        /// </summary>
        [OperationContract]
        UploadProdResultType RegistProdGlobalByXML(string SiteCode, string XMLFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError, bool UseAddOnlyMode);
        [OperationContract]
        UploadProdResultType RegistProdGlobalByEXCEL(string SiteCode, string EXCELFileURL, bool UseEditOnlyMode, bool UseNoEditSlave, bool UseForceImgCateError, bool UseAddOnlyMode);
        [OperationContract]
        ProdInfomationDataType GetProdDataInfomation(string MasterCode);
        /// <summary>
        /// The register, modify, cancel, extend and sync mall operations share one signature and
        /// return void, so no per-product result reaches the caller through this contract. Their
        /// last parameter's type is declared inside the EMPLocalService class, which ties the
        /// contract to that class.
        /// </summary>
        [OperationContract]
        void RegistProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, EMPLocalService.MessageBoxResult MessageBoxResult);
        [OperationContract]
        void ModifyingProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, EMPLocalService.MessageBoxResult MessageBoxResult);
        [OperationContract]
        void CancelingProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, EMPLocalService.MessageBoxResult MessageBoxResult);
        [OperationContract]
        void ExtendProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, EMPLocalService.MessageBoxResult MessageBoxResult);
        [OperationContract]
        void SyncProdToMall(MallInfo[] WorkingMalls, string[] UserCateNames, int MaxCountLimit, EMPLocalService.MessageBoxResult MessageBoxResult);
        [OperationContract]
        GetProdSlaveResponseType GetProdSlave(string MasterCode, MallInfo Mall);
        /// <summary>
        /// Masters are addressed by code and slaves by SlaveProd records. Both take the target
        /// ProdState and answer with an array of RegistProdResultType.
        /// </summary>
        [OperationContract]
        RegistProdResultType[] ProdChangeStatusForMaster(string[] MasterCodes, ProdState NewStatus);
        [OperationContract]
        RegistProdResultType[] ProdChangeStatusForSlave(SlaveProd[] SlaveCodes, ProdState NewStatus);
        [OperationContract]
        RegistProdResultType RegistProd(DProdData ProdData, bool EditOnly);
        [OperationContract]
        GetProdCmtResponseType GetProdCmtList(string MasterCode);
        #endregion

        #region 주문
        /// <summary>
        /// Returns nothing, so the caller sees scraped orders only by querying afterwards with the
        /// order list operations.
        /// </summary>
        [OperationContract]
        void ScrapOrderToMall(MallInfo[] WorkingMalls, bool Scrap, bool Check, bool Sync);
        /// <summary>
        /// Takes the same filter as GetOrderDataList minus ChangeState, Page and Count, so the two
        /// pair up for paging. Dates travel as plain strings, so their format is a convention the
        /// contract itself never checks.
        /// </summary>
        [OperationContract]
        int GetOrderDataListCount(MallInfo[] Malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate);
        /// <summary>
        /// ChangeState is the only list argument that does more than filter or page, and it is
        /// absent from the count call. Page and Count size the slice the caller receives.
        /// </summary>
        [OperationContract]
        OrderInfomationDataType[] GetOrderDataList(MallInfo[] Malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate, bool ChangeState, int Page, int Count);
        [OperationContract]
        UploadDeliveNoResultType UploadDeliveNoByXML(string XMLFileURL, bool ChangeState, bool OverWrite);
        [OperationContract]
        UploadOrderResultType UploadOrderByXML(string XMLFileURL);
        [OperationContract]
        void SendOrderToMall(MallInfo[] WorkingMalls);
        [OperationContract]
        GetOrderCmtResponseType GetOrderCmtList(string Number);
        #endregion

        #region 문의(CS)
        /// <summary>
        /// Answers a page figure rather than a row count. GetCSDataList takes only a Page number
        /// with no row count, so the caller never chooses the page size for CS queries.
        /// </summary>
        [OperationContract]
        int GetCSDataListPage(MallInfo[] Malls, CSState[] States, string StartDate, string EndDate);
        [OperationContract]
        CSInfomationDataType[] GetCSDataList(MallInfo[] Malls, CSState[] States, string StartDate, string EndDate, int Page);
        [OperationContract]
        UploadCSReplyResultType UploadCSReplyByXML(string XMLFileURL, bool OverWrite);
        /// <summary>
        /// The three flags choose which kinds of CS item (questions, messages, reviews) the call
        /// covers. SendCSToMall takes the same three flags.
        /// </summary>
        [OperationContract]
        void ScrapCSToMall(MallInfo[] WorkingMalls, bool QnA, bool Message, bool Review);
        [OperationContract]
        void SendCSToMall(MallInfo[] WorkingMalls, bool QnA, bool Message, bool Review);
        #endregion

        #region 작업
        /// <summary>
        /// Paging here uses the lower-case page and pagerow, and every filter except Mall arrives
        /// as a string.
        /// </summary>
        [OperationContract]
        WorkListResponseType GetWorkList(MallInfo Mall, string Wid, string State, string WorkType, string WorkName, int page, int pagerow);
        [OperationContract]
        WorkResponseType GetWorkDetail(string Id);
        #endregion
    }

    /// <summary>
    /// 벨다로(커스텀 고객) 로컬 API 계약: 기본 계약에 주문/정산 조회를 더한다.
    /// </summary>
    [ServiceContract]
    public interface IEMPBeldaro : IEMPLocalService
    {
        /// <summary>
        /// Unlike the base GetOrderDataList, this variant has no SearchType argument and returns
        /// the Beldaro-specific element type.
        /// </summary>
        [OperationContract]
        OrderInfomationDataTypeBeldaro[] GetOrderDataListBeldaro(MallInfo[] Malls, OrderState[] States, string StartDate, string EndDate, bool ChangeState, int Page, int Count);
        /// <summary>
        /// The count and list take identical filters (Malls, SearchType, Month, StartDate,
        /// EndDate), so a change to one signature must be mirrored in the other for paging to stay
        /// consistent.
        /// </summary>
        [OperationContract]
        int GetBeldaroDataListCount(MallInfo[] Malls, SearchBeldaroType SearchType, string Month, string StartDate, string EndDate);
        [OperationContract]
        BeldaroInfomationDataType[] GetBeldaroDataList(MallInfo[] Malls, SearchBeldaroType SearchType, string Month, string StartDate, string EndDate, int Page, int Count);
        [OperationContract]
        UploadOrderResultType UploadOrderByXMLBeldaro(string XMLFileURL);
    }

    /// <summary>
    /// 셀베보(amp_bin618) 로컬 API 계약: 기본 계약에 주문 조회를 더한다.
    /// </summary>
    [ServiceContract]
    public interface IEMPSelbevo : IEMPLocalService
    {
        /// <summary>
        /// Has the same parameters as the base GetOrderDataList; only the returned element type
        /// differs.
        /// </summary>
        [OperationContract]
        OrderInfomationDataTypeSelbevo[] GetOrderDataListSelbevo(MallInfo[] Malls, SearchOrderType SearchType, OrderState[] States, string StartDate, string EndDate, bool ChangeState, int Page, int Count);
    }
}
