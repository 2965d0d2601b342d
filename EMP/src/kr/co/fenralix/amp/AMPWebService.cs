using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace EMP.kr.co.fenralix.amp {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AMPWebBinding", Namespace="urn:AMPWeb")]
    public class AMPWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAuthKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAuthKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBlockWorksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemberInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerInfo2014OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCustomerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProgramInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupportedMallsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupportedMalls2010OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupportedMalls2012OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupportedMalls2014OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMallInfomationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMallInfomations2014OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSMSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTalkInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTalkPlusFriendOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTalkTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSMSMultiOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendTalkAltOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewSendTalkAltOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendTalkMultiOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishDelivOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishDeliv_HLCOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeOMPAMP2PrintNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSiteURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSiteURL2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrackingURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOMPListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAMPListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSiteIDListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSiteIDList2014OperationCompleted;
        
        private System.Threading.SendOrPostCallback EditSiteIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindZIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadStartNoticeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProdSetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProdSetListCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProdSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncCateProdSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyProdSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback BaseProdSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadProdSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadProdRawSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProdSetByRawOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPinCodeByGUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetServerInfoByPinCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerInfoByPinCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestConnectByPinCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMinishopInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginFenralixSysadminOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSetImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDelImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncLoginInfoForWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuthKey2012OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserHiddenMallsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopNSignatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSenderDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountExDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKoreaStandardTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendFaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUseMallListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUseMallListOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddSystemQnaOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddSystemQnaDestroyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNoticeBeforeWorkingOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditSiteIDSecureOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditSiteIDSecure2017OperationCompleted;
        
        private System.Threading.SendOrPostCallback EditSiteIDSecure2017v2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMGESiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMGEDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMGELogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLAPIOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetLAPIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuthKey2014OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProgramLogInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CoopangInputLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderOptChangeForInvenMatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCurrencyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSignSmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmsYNOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserOsLoggingOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfigCh_logOperationCompleted;
        
        private System.Threading.SendOrPostCallback BlogpayIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerIpOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrderMaskingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback Insert_logOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditCtiUserInfoSecureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCtiUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCtiCompanyInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCTIAllowOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProdImgOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSiteFAQOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMPVenderInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPlanAldalixInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckMiscUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCertInfoToGMPOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMallTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback isFenralixIdOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public AMPWebService() {
            this.Url = global::EMP.Properties.Settings.Default.AMP_kr_co_fenralix_amp_AMPWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetAuthKeyCompletedEventHandler GetAuthKeyCompleted;
        
        /// <remarks/>
        public event DeleteAuthKeyCompletedEventHandler DeleteAuthKeyCompleted;
        
        /// <remarks/>
        public event GetUserInfoCompletedEventHandler GetUserInfoCompleted;
        
        /// <remarks/>
        public event getBlockWorksCompletedEventHandler getBlockWorksCompleted;
        
        /// <remarks/>
        public event GetMemberInfoCompletedEventHandler GetMemberInfoCompleted;
        
        /// <remarks/>
        public event GetCustomerInfoCompletedEventHandler GetCustomerInfoCompleted;
        
        /// <remarks/>
        public event GetCustomerInfo2014CompletedEventHandler GetCustomerInfo2014Completed;
        
        /// <remarks/>
        public event SetCustomerInfoCompletedEventHandler SetCustomerInfoCompleted;
        
        /// <remarks/>
        public event GetProgramInfoCompletedEventHandler GetProgramInfoCompleted;
        
        /// <remarks/>
        public event GetSupportedMallsCompletedEventHandler GetSupportedMallsCompleted;
        
        /// <remarks/>
        public event GetSupportedMalls2010CompletedEventHandler GetSupportedMalls2010Completed;
        
        /// <remarks/>
        public event GetSupportedMalls2012CompletedEventHandler GetSupportedMalls2012Completed;
        
        /// <remarks/>
        public event GetSupportedMalls2014CompletedEventHandler GetSupportedMalls2014Completed;
        
        /// <remarks/>
        public event GetMallInfomationsCompletedEventHandler GetMallInfomationsCompleted;
        
        /// <remarks/>
        public event GetMallInfomations2014CompletedEventHandler GetMallInfomations2014Completed;
        
        /// <remarks/>
        public event GetVersionInfoCompletedEventHandler GetVersionInfoCompleted;
        
        /// <remarks/>
        public event GetSMSInfoCompletedEventHandler GetSMSInfoCompleted;
        
        /// <remarks/>
        public event GetTalkInfoCompletedEventHandler GetTalkInfoCompleted;
        
        /// <remarks/>
        public event GetTalkPlusFriendCompletedEventHandler GetTalkPlusFriendCompleted;
        
        /// <remarks/>
        public event GetTalkTemplatesCompletedEventHandler GetTalkTemplatesCompleted;
        
        /// <remarks/>
        public event SendSMSMultiCompletedEventHandler SendSMSMultiCompleted;
        
        /// <remarks/>
        public event SendTalkAltCompletedEventHandler SendTalkAltCompleted;
        
        /// <remarks/>
        public event NewSendTalkAltCompletedEventHandler NewSendTalkAltCompleted;
        
        /// <remarks/>
        public event SendTalkMultiCompletedEventHandler SendTalkMultiCompleted;
        
        /// <remarks/>
        public event PublishDelivCompletedEventHandler PublishDelivCompleted;
        
        /// <remarks/>
        public event PublishDeliv_HLCCompletedEventHandler PublishDeliv_HLCCompleted;
        
        /// <remarks/>
        public event MakeOMPAMP2PrintNewCompletedEventHandler MakeOMPAMP2PrintNewCompleted;
        
        /// <remarks/>
        public event GetSiteURLCompletedEventHandler GetSiteURLCompleted;
        
        /// <remarks/>
        public event GetSiteURL2CompletedEventHandler GetSiteURL2Completed;
        
        /// <remarks/>
        public event GetTrackingURLCompletedEventHandler GetTrackingURLCompleted;
        
        /// <remarks/>
        public event GetOMPListCompletedEventHandler GetOMPListCompleted;
        
        /// <remarks/>
        public event GetAMPListCompletedEventHandler GetAMPListCompleted;
        
        /// <remarks/>
        public event GetSiteIDListCompletedEventHandler GetSiteIDListCompleted;
        
        /// <remarks/>
        public event GetSiteIDList2014CompletedEventHandler GetSiteIDList2014Completed;
        
        /// <remarks/>
        public event EditSiteIDCompletedEventHandler EditSiteIDCompleted;
        
        /// <remarks/>
        public event FindZIPCompletedEventHandler FindZIPCompleted;
        
        /// <remarks/>
        public event LoadStartNoticeCompletedEventHandler LoadStartNoticeCompleted;
        
        /// <remarks/>
        public event GetProdSetListCompletedEventHandler GetProdSetListCompleted;
        
        /// <remarks/>
        public event GetProdSetListCountCompletedEventHandler GetProdSetListCountCompleted;
        
        /// <remarks/>
        public event DeleteProdSetCompletedEventHandler DeleteProdSetCompleted;
        
        /// <remarks/>
        public event SyncCateProdSetCompletedEventHandler SyncCateProdSetCompleted;
        
        /// <remarks/>
        public event CopyProdSetCompletedEventHandler CopyProdSetCompleted;
        
        /// <remarks/>
        public event BaseProdSetCompletedEventHandler BaseProdSetCompleted;
        
        /// <remarks/>
        public event LoadProdSetCompletedEventHandler LoadProdSetCompleted;
        
        /// <remarks/>
        public event LoadProdRawSetCompletedEventHandler LoadProdRawSetCompleted;
        
        /// <remarks/>
        public event GetProdSetByRawCompletedEventHandler GetProdSetByRawCompleted;
        
        /// <remarks/>
        public event GetPinCodeByGUIDCompletedEventHandler GetPinCodeByGUIDCompleted;
        
        /// <remarks/>
        public event SetServerInfoByPinCodeCompletedEventHandler SetServerInfoByPinCodeCompleted;
        
        /// <remarks/>
        public event GetServerInfoByPinCodeCompletedEventHandler GetServerInfoByPinCodeCompleted;
        
        /// <remarks/>
        public event TestConnectByPinCodeCompletedEventHandler TestConnectByPinCodeCompleted;
        
        /// <remarks/>
        public event GetMinishopInfoCompletedEventHandler GetMinishopInfoCompleted;
        
        /// <remarks/>
        public event LoginFenralixSysadminCompletedEventHandler LoginFenralixSysadminCompleted;
        
        /// <remarks/>
        public event getSetImageCompletedEventHandler getSetImageCompleted;
        
        /// <remarks/>
        public event getDelImageCompletedEventHandler getDelImageCompleted;
        
        /// <remarks/>
        public event SyncLoginInfoForWebCompletedEventHandler SyncLoginInfoForWebCompleted;
        
        /// <remarks/>
        public event GetAuthKey2012CompletedEventHandler GetAuthKey2012Completed;
        
        /// <remarks/>
        public event GetUserHiddenMallsCompletedEventHandler GetUserHiddenMallsCompleted;
        
        /// <remarks/>
        public event GetShopNSignatureCompletedEventHandler GetShopNSignatureCompleted;
        
        /// <remarks/>
        public event GetSenderDataCompletedEventHandler GetSenderDataCompleted;
        
        /// <remarks/>
        public event GetAccountExDataCompletedEventHandler GetAccountExDataCompleted;
        
        /// <remarks/>
        public event GetKoreaStandardTimeCompletedEventHandler GetKoreaStandardTimeCompleted;
        
        /// <remarks/>
        public event SendFaxCompletedEventHandler SendFaxCompleted;
        
        /// <remarks/>
        public event GetUseMallListCompletedEventHandler GetUseMallListCompleted;
        
        /// <remarks/>
        public event SetUseMallListCompletedEventHandler SetUseMallListCompleted;
        
        /// <remarks/>
        public event AddSystemQnaCompletedEventHandler AddSystemQnaCompleted;
        
        /// <remarks/>
        public event AddSystemQnaDestroyCompletedEventHandler AddSystemQnaDestroyCompleted;
        
        /// <remarks/>
        public event GetNoticeBeforeWorkingCompletedEventHandler GetNoticeBeforeWorkingCompleted;
        
        /// <remarks/>
        public event EditSiteIDSecureCompletedEventHandler EditSiteIDSecureCompleted;
        
        /// <remarks/>
        public event EditSiteIDSecure2017CompletedEventHandler EditSiteIDSecure2017Completed;
        
        /// <remarks/>
        public event EditSiteIDSecure2017v2CompletedEventHandler EditSiteIDSecure2017v2Completed;
        
        /// <remarks/>
        public event GetMGESiteCompletedEventHandler GetMGESiteCompleted;
        
        /// <remarks/>
        public event GetMGEDataCompletedEventHandler GetMGEDataCompleted;
        
        /// <remarks/>
        public event SetMGELogCompletedEventHandler SetMGELogCompleted;
        
        /// <remarks/>
        public event GetLAPICompletedEventHandler GetLAPICompleted;
        
        /// <remarks/>
        public event SetLAPICompletedEventHandler SetLAPICompleted;
        
        /// <remarks/>
        public event GetAuthKey2014CompletedEventHandler GetAuthKey2014Completed;
        
        /// <remarks/>
        public event SetProgramLogInfoCompletedEventHandler SetProgramLogInfoCompleted;
        
        /// <remarks/>
        public event CoopangInputLogCompletedEventHandler CoopangInputLogCompleted;
        
        /// <remarks/>
        public event OrderOptChangeForInvenMatchCompletedEventHandler OrderOptChangeForInvenMatchCompleted;
        
        /// <remarks/>
        public event getCurrencyCompletedEventHandler getCurrencyCompleted;
        
        /// <remarks/>
        public event getSignSmsCompletedEventHandler getSignSmsCompleted;
        
        /// <remarks/>
        public event SmsYNCompletedEventHandler SmsYNCompleted;
        
        /// <remarks/>
        public event UserOsLoggingCompletedEventHandler UserOsLoggingCompleted;
        
        /// <remarks/>
        public event ConfigCh_logCompletedEventHandler ConfigCh_logCompleted;
        
        /// <remarks/>
        public event BlogpayIDCompletedEventHandler BlogpayIDCompleted;
        
        /// <remarks/>
        public event GetServerIpCompletedEventHandler GetServerIpCompleted;
        
        /// <remarks/>
        public event GetOrderMaskingInfoCompletedEventHandler GetOrderMaskingInfoCompleted;
        
        /// <remarks/>
        public event Insert_logCompletedEventHandler Insert_logCompleted;
        
        /// <remarks/>
        public event EditCtiUserInfoSecureCompletedEventHandler EditCtiUserInfoSecureCompleted;
        
        /// <remarks/>
        public event GetCtiUserInfoCompletedEventHandler GetCtiUserInfoCompleted;
        
        /// <remarks/>
        public event GetCtiCompanyInfoCompletedEventHandler GetCtiCompanyInfoCompleted;
        
        /// <remarks/>
        public event CheckCTIAllowCompletedEventHandler CheckCTIAllowCompleted;
        
        /// <remarks/>
        public event DeleteProdImgCompletedEventHandler DeleteProdImgCompleted;
        
        /// <remarks/>
        public event GetSiteFAQCompletedEventHandler GetSiteFAQCompleted;
        
        /// <remarks/>
        public event GetEMPVenderInfoCompletedEventHandler GetEMPVenderInfoCompleted;
        
        /// <remarks/>
        public event GetPlanAldalixInfoCompletedEventHandler GetPlanAldalixInfoCompleted;
        
        /// <remarks/>
        public event CheckMiscUpdateCompletedEventHandler CheckMiscUpdateCompleted;
        
        /// <remarks/>
        public event getCertInfoToGMPCompletedEventHandler getCertInfoToGMPCompleted;
        
        /// <remarks/>
        public event getMallTableCompletedEventHandler getMallTableCompleted;
        
        /// <remarks/>
        public event isFenralixIdCompletedEventHandler isFenralixIdCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetAuthKey", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("key")]
        public string GetAuthKey(string member_id, string user_id, string password) {
            object[] results = this.Invoke("GetAuthKey", new object[] {
                        member_id,
                        user_id,
                        password});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAuthKeyAsync(string member_id, string user_id, string password) {
            this.GetAuthKeyAsync(member_id, user_id, password, null);
        }
        
        /// <remarks/>
        public void GetAuthKeyAsync(string member_id, string user_id, string password, object userState) {
            if ((this.GetAuthKeyOperationCompleted == null)) {
                this.GetAuthKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthKeyOperationCompleted);
            }
            this.InvokeAsync("GetAuthKey", new object[] {
                        member_id,
                        user_id,
                        password}, this.GetAuthKeyOperationCompleted, userState);
        }
        
        private void OnGetAuthKeyOperationCompleted(object arg) {
            if ((this.GetAuthKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuthKeyCompleted(this, new GetAuthKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#DeleteAuthKey", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool DeleteAuthKey(string key) {
            object[] results = this.Invoke("DeleteAuthKey", new object[] {
                        key});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteAuthKeyAsync(string key) {
            this.DeleteAuthKeyAsync(key, null);
        }
        
        /// <remarks/>
        public void DeleteAuthKeyAsync(string key, object userState) {
            if ((this.DeleteAuthKeyOperationCompleted == null)) {
                this.DeleteAuthKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAuthKeyOperationCompleted);
            }
            this.InvokeAsync("DeleteAuthKey", new object[] {
                        key}, this.DeleteAuthKeyOperationCompleted, userState);
        }
        
        private void OnDeleteAuthKeyOperationCompleted(object arg) {
            if ((this.DeleteAuthKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAuthKeyCompleted(this, new DeleteAuthKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetUserInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetUserInfo(string key) {
            object[] results = this.Invoke("GetUserInfo", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserInfoAsync(string key) {
            this.GetUserInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void GetUserInfoAsync(string key, object userState) {
            if ((this.GetUserInfoOperationCompleted == null)) {
                this.GetUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInfoOperationCompleted);
            }
            this.InvokeAsync("GetUserInfo", new object[] {
                        key}, this.GetUserInfoOperationCompleted, userState);
        }
        
        private void OnGetUserInfoOperationCompleted(object arg) {
            if ((this.GetUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#getBlockWorks", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getBlockWorks() {
            object[] results = this.Invoke("getBlockWorks", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getBlockWorksAsync() {
            this.getBlockWorksAsync(null);
        }
        
        /// <remarks/>
        public void getBlockWorksAsync(object userState) {
            if ((this.getBlockWorksOperationCompleted == null)) {
                this.getBlockWorksOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBlockWorksOperationCompleted);
            }
            this.InvokeAsync("getBlockWorks", new object[0], this.getBlockWorksOperationCompleted, userState);
        }
        
        private void OngetBlockWorksOperationCompleted(object arg) {
            if ((this.getBlockWorksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBlockWorksCompleted(this, new getBlockWorksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetMemberInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetMemberInfo(string key) {
            object[] results = this.Invoke("GetMemberInfo", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMemberInfoAsync(string key) {
            this.GetMemberInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void GetMemberInfoAsync(string key, object userState) {
            if ((this.GetMemberInfoOperationCompleted == null)) {
                this.GetMemberInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemberInfoOperationCompleted);
            }
            this.InvokeAsync("GetMemberInfo", new object[] {
                        key}, this.GetMemberInfoOperationCompleted, userState);
        }
        
        private void OnGetMemberInfoOperationCompleted(object arg) {
            if ((this.GetMemberInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemberInfoCompleted(this, new GetMemberInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetCustomerInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetCustomerInfo(string key, string cid) {
            object[] results = this.Invoke("GetCustomerInfo", new object[] {
                        key,
                        cid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetCustomerInfoAsync(string key, string cid) {
            this.GetCustomerInfoAsync(key, cid, null);
        }
        
        /// <remarks/>
        public void GetCustomerInfoAsync(string key, string cid, object userState) {
            if ((this.GetCustomerInfoOperationCompleted == null)) {
                this.GetCustomerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomerInfoOperationCompleted);
            }
            this.InvokeAsync("GetCustomerInfo", new object[] {
                        key,
                        cid}, this.GetCustomerInfoOperationCompleted, userState);
        }
        
        private void OnGetCustomerInfoOperationCompleted(object arg) {
            if ((this.GetCustomerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomerInfoCompleted(this, new GetCustomerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetCustomerInfo2014", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetCustomerInfo2014(string key, string cid, string program_code) {
            object[] results = this.Invoke("GetCustomerInfo2014", new object[] {
                        key,
                        cid,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetCustomerInfo2014Async(string key, string cid, string program_code) {
            this.GetCustomerInfo2014Async(key, cid, program_code, null);
        }
        
        /// <remarks/>
        public void GetCustomerInfo2014Async(string key, string cid, string program_code, object userState) {
            if ((this.GetCustomerInfo2014OperationCompleted == null)) {
                this.GetCustomerInfo2014OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomerInfo2014OperationCompleted);
            }
            this.InvokeAsync("GetCustomerInfo2014", new object[] {
                        key,
                        cid,
                        program_code}, this.GetCustomerInfo2014OperationCompleted, userState);
        }
        
        private void OnGetCustomerInfo2014OperationCompleted(object arg) {
            if ((this.GetCustomerInfo2014Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomerInfo2014Completed(this, new GetCustomerInfo2014CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SetCustomerInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool SetCustomerInfo(string key, string cid, string customerList) {
            object[] results = this.Invoke("SetCustomerInfo", new object[] {
                        key,
                        cid,
                        customerList});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetCustomerInfoAsync(string key, string cid, string customerList) {
            this.SetCustomerInfoAsync(key, cid, customerList, null);
        }
        
        /// <remarks/>
        public void SetCustomerInfoAsync(string key, string cid, string customerList, object userState) {
            if ((this.SetCustomerInfoOperationCompleted == null)) {
                this.SetCustomerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCustomerInfoOperationCompleted);
            }
            this.InvokeAsync("SetCustomerInfo", new object[] {
                        key,
                        cid,
                        customerList}, this.SetCustomerInfoOperationCompleted, userState);
        }
        
        private void OnSetCustomerInfoOperationCompleted(object arg) {
            if ((this.SetCustomerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCustomerInfoCompleted(this, new SetCustomerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetProgramInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetProgramInfo(string key, string program_code) {
            object[] results = this.Invoke("GetProgramInfo", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetProgramInfoAsync(string key, string program_code) {
            this.GetProgramInfoAsync(key, program_code, null);
        }
        
        /// <remarks/>
        public void GetProgramInfoAsync(string key, string program_code, object userState) {
            if ((this.GetProgramInfoOperationCompleted == null)) {
                this.GetProgramInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProgramInfoOperationCompleted);
            }
            this.InvokeAsync("GetProgramInfo", new object[] {
                        key,
                        program_code}, this.GetProgramInfoOperationCompleted, userState);
        }
        
        private void OnGetProgramInfoOperationCompleted(object arg) {
            if ((this.GetProgramInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProgramInfoCompleted(this, new GetProgramInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSupportedMalls", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSupportedMalls() {
            object[] results = this.Invoke("GetSupportedMalls", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportedMallsAsync() {
            this.GetSupportedMallsAsync(null);
        }
        
        /// <remarks/>
        public void GetSupportedMallsAsync(object userState) {
            if ((this.GetSupportedMallsOperationCompleted == null)) {
                this.GetSupportedMallsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedMallsOperationCompleted);
            }
            this.InvokeAsync("GetSupportedMalls", new object[0], this.GetSupportedMallsOperationCompleted, userState);
        }
        
        private void OnGetSupportedMallsOperationCompleted(object arg) {
            if ((this.GetSupportedMallsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedMallsCompleted(this, new GetSupportedMallsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSupportedMalls2010", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSupportedMalls2010(string type) {
            object[] results = this.Invoke("GetSupportedMalls2010", new object[] {
                        type});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportedMalls2010Async(string type) {
            this.GetSupportedMalls2010Async(type, null);
        }
        
        /// <remarks/>
        public void GetSupportedMalls2010Async(string type, object userState) {
            if ((this.GetSupportedMalls2010OperationCompleted == null)) {
                this.GetSupportedMalls2010OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedMalls2010OperationCompleted);
            }
            this.InvokeAsync("GetSupportedMalls2010", new object[] {
                        type}, this.GetSupportedMalls2010OperationCompleted, userState);
        }
        
        private void OnGetSupportedMalls2010OperationCompleted(object arg) {
            if ((this.GetSupportedMalls2010Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedMalls2010Completed(this, new GetSupportedMalls2010CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSupportedMalls2012", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSupportedMalls2012(string type, string program_code) {
            object[] results = this.Invoke("GetSupportedMalls2012", new object[] {
                        type,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportedMalls2012Async(string type, string program_code) {
            this.GetSupportedMalls2012Async(type, program_code, null);
        }
        
        /// <remarks/>
        public void GetSupportedMalls2012Async(string type, string program_code, object userState) {
            if ((this.GetSupportedMalls2012OperationCompleted == null)) {
                this.GetSupportedMalls2012OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedMalls2012OperationCompleted);
            }
            this.InvokeAsync("GetSupportedMalls2012", new object[] {
                        type,
                        program_code}, this.GetSupportedMalls2012OperationCompleted, userState);
        }
        
        private void OnGetSupportedMalls2012OperationCompleted(object arg) {
            if ((this.GetSupportedMalls2012Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedMalls2012Completed(this, new GetSupportedMalls2012CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSupportedMalls2014", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSupportedMalls2014(string type, string program_code) {
            object[] results = this.Invoke("GetSupportedMalls2014", new object[] {
                        type,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportedMalls2014Async(string type, string program_code) {
            this.GetSupportedMalls2014Async(type, program_code, null);
        }
        
        /// <remarks/>
        public void GetSupportedMalls2014Async(string type, string program_code, object userState) {
            if ((this.GetSupportedMalls2014OperationCompleted == null)) {
                this.GetSupportedMalls2014OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedMalls2014OperationCompleted);
            }
            this.InvokeAsync("GetSupportedMalls2014", new object[] {
                        type,
                        program_code}, this.GetSupportedMalls2014OperationCompleted, userState);
        }
        
        private void OnGetSupportedMalls2014OperationCompleted(object arg) {
            if ((this.GetSupportedMalls2014Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedMalls2014Completed(this, new GetSupportedMalls2014CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetMallInfomations", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetMallInfomations(string type, string program_code) {
            object[] results = this.Invoke("GetMallInfomations", new object[] {
                        type,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMallInfomationsAsync(string type, string program_code) {
            this.GetMallInfomationsAsync(type, program_code, null);
        }
        
        /// <remarks/>
        public void GetMallInfomationsAsync(string type, string program_code, object userState) {
            if ((this.GetMallInfomationsOperationCompleted == null)) {
                this.GetMallInfomationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMallInfomationsOperationCompleted);
            }
            this.InvokeAsync("GetMallInfomations", new object[] {
                        type,
                        program_code}, this.GetMallInfomationsOperationCompleted, userState);
        }
        
        private void OnGetMallInfomationsOperationCompleted(object arg) {
            if ((this.GetMallInfomationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMallInfomationsCompleted(this, new GetMallInfomationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetMallInfomations2014", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetMallInfomations2014(string type, string program_code) {
            object[] results = this.Invoke("GetMallInfomations2014", new object[] {
                        type,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMallInfomations2014Async(string type, string program_code) {
            this.GetMallInfomations2014Async(type, program_code, null);
        }
        
        /// <remarks/>
        public void GetMallInfomations2014Async(string type, string program_code, object userState) {
            if ((this.GetMallInfomations2014OperationCompleted == null)) {
                this.GetMallInfomations2014OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMallInfomations2014OperationCompleted);
            }
            this.InvokeAsync("GetMallInfomations2014", new object[] {
                        type,
                        program_code}, this.GetMallInfomations2014OperationCompleted, userState);
        }
        
        private void OnGetMallInfomations2014OperationCompleted(object arg) {
            if ((this.GetMallInfomations2014Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMallInfomations2014Completed(this, new GetMallInfomations2014CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetVersionInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetVersionInfo(string key) {
            object[] results = this.Invoke("GetVersionInfo", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetVersionInfoAsync(string key) {
            this.GetVersionInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void GetVersionInfoAsync(string key, object userState) {
            if ((this.GetVersionInfoOperationCompleted == null)) {
                this.GetVersionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionInfoOperationCompleted);
            }
            this.InvokeAsync("GetVersionInfo", new object[] {
                        key}, this.GetVersionInfoOperationCompleted, userState);
        }
        
        private void OnGetVersionInfoOperationCompleted(object arg) {
            if ((this.GetVersionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVersionInfoCompleted(this, new GetVersionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSMSInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSMSInfo(string key) {
            object[] results = this.Invoke("GetSMSInfo", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSMSInfoAsync(string key) {
            this.GetSMSInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void GetSMSInfoAsync(string key, object userState) {
            if ((this.GetSMSInfoOperationCompleted == null)) {
                this.GetSMSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSMSInfoOperationCompleted);
            }
            this.InvokeAsync("GetSMSInfo", new object[] {
                        key}, this.GetSMSInfoOperationCompleted, userState);
        }
        
        private void OnGetSMSInfoOperationCompleted(object arg) {
            if ((this.GetSMSInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSMSInfoCompleted(this, new GetSMSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetTalkInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetTalkInfo(string key) {
            object[] results = this.Invoke("GetTalkInfo", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTalkInfoAsync(string key) {
            this.GetTalkInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void GetTalkInfoAsync(string key, object userState) {
            if ((this.GetTalkInfoOperationCompleted == null)) {
                this.GetTalkInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTalkInfoOperationCompleted);
            }
            this.InvokeAsync("GetTalkInfo", new object[] {
                        key}, this.GetTalkInfoOperationCompleted, userState);
        }
        
        private void OnGetTalkInfoOperationCompleted(object arg) {
            if ((this.GetTalkInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTalkInfoCompleted(this, new GetTalkInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetTalkPlusFriend", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetTalkPlusFriend(string key) {
            object[] results = this.Invoke("GetTalkPlusFriend", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTalkPlusFriendAsync(string key) {
            this.GetTalkPlusFriendAsync(key, null);
        }
        
        /// <remarks/>
        public void GetTalkPlusFriendAsync(string key, object userState) {
            if ((this.GetTalkPlusFriendOperationCompleted == null)) {
                this.GetTalkPlusFriendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTalkPlusFriendOperationCompleted);
            }
            this.InvokeAsync("GetTalkPlusFriend", new object[] {
                        key}, this.GetTalkPlusFriendOperationCompleted, userState);
        }
        
        private void OnGetTalkPlusFriendOperationCompleted(object arg) {
            if ((this.GetTalkPlusFriendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTalkPlusFriendCompleted(this, new GetTalkPlusFriendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetTalkTemplates", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetTalkTemplates(string key, string plus_friend_name) {
            object[] results = this.Invoke("GetTalkTemplates", new object[] {
                        key,
                        plus_friend_name});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTalkTemplatesAsync(string key, string plus_friend_name) {
            this.GetTalkTemplatesAsync(key, plus_friend_name, null);
        }
        
        /// <remarks/>
        public void GetTalkTemplatesAsync(string key, string plus_friend_name, object userState) {
            if ((this.GetTalkTemplatesOperationCompleted == null)) {
                this.GetTalkTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTalkTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetTalkTemplates", new object[] {
                        key,
                        plus_friend_name}, this.GetTalkTemplatesOperationCompleted, userState);
        }
        
        private void OnGetTalkTemplatesOperationCompleted(object arg) {
            if ((this.GetTalkTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTalkTemplatesCompleted(this, new GetTalkTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SendSMSMulti", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string SendSMSMulti(string key, string sender, string arr) {
            object[] results = this.Invoke("SendSMSMulti", new object[] {
                        key,
                        sender,
                        arr});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendSMSMultiAsync(string key, string sender, string arr) {
            this.SendSMSMultiAsync(key, sender, arr, null);
        }
        
        /// <remarks/>
        public void SendSMSMultiAsync(string key, string sender, string arr, object userState) {
            if ((this.SendSMSMultiOperationCompleted == null)) {
                this.SendSMSMultiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSMSMultiOperationCompleted);
            }
            this.InvokeAsync("SendSMSMulti", new object[] {
                        key,
                        sender,
                        arr}, this.SendSMSMultiOperationCompleted, userState);
        }
        
        private void OnSendSMSMultiOperationCompleted(object arg) {
            if ((this.SendSMSMultiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSMSMultiCompleted(this, new SendSMSMultiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SendTalkAlt", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string SendTalkAlt(string key, string plus_friend_name, string arr, string template_code, string from) {
            object[] results = this.Invoke("SendTalkAlt", new object[] {
                        key,
                        plus_friend_name,
                        arr,
                        template_code,
                        from});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendTalkAltAsync(string key, string plus_friend_name, string arr, string template_code, string from) {
            this.SendTalkAltAsync(key, plus_friend_name, arr, template_code, from, null);
        }
        
        /// <remarks/>
        public void SendTalkAltAsync(string key, string plus_friend_name, string arr, string template_code, string from, object userState) {
            if ((this.SendTalkAltOperationCompleted == null)) {
                this.SendTalkAltOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendTalkAltOperationCompleted);
            }
            this.InvokeAsync("SendTalkAlt", new object[] {
                        key,
                        plus_friend_name,
                        arr,
                        template_code,
                        from}, this.SendTalkAltOperationCompleted, userState);
        }
        
        private void OnSendTalkAltOperationCompleted(object arg) {
            if ((this.SendTalkAltCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendTalkAltCompleted(this, new SendTalkAltCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#NewSendTalkAlt", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string NewSendTalkAlt(string key, string plus_friend_name, string arr, string template_code, string from) {
            object[] results = this.Invoke("NewSendTalkAlt", new object[] {
                        key,
                        plus_friend_name,
                        arr,
                        template_code,
                        from});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void NewSendTalkAltAsync(string key, string plus_friend_name, string arr, string template_code, string from) {
            this.NewSendTalkAltAsync(key, plus_friend_name, arr, template_code, from, null);
        }
        
        /// <remarks/>
        public void NewSendTalkAltAsync(string key, string plus_friend_name, string arr, string template_code, string from, object userState) {
            if ((this.NewSendTalkAltOperationCompleted == null)) {
                this.NewSendTalkAltOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewSendTalkAltOperationCompleted);
            }
            this.InvokeAsync("NewSendTalkAlt", new object[] {
                        key,
                        plus_friend_name,
                        arr,
                        template_code,
                        from}, this.NewSendTalkAltOperationCompleted, userState);
        }
        
        private void OnNewSendTalkAltOperationCompleted(object arg) {
            if ((this.NewSendTalkAltCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NewSendTalkAltCompleted(this, new NewSendTalkAltCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SendTalkMulti", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string SendTalkMulti(string key, string plus_friend_name, string arr, string template_code) {
            object[] results = this.Invoke("SendTalkMulti", new object[] {
                        key,
                        plus_friend_name,
                        arr,
                        template_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendTalkMultiAsync(string key, string plus_friend_name, string arr, string template_code) {
            this.SendTalkMultiAsync(key, plus_friend_name, arr, template_code, null);
        }
        
        /// <remarks/>
        public void SendTalkMultiAsync(string key, string plus_friend_name, string arr, string template_code, object userState) {
            if ((this.SendTalkMultiOperationCompleted == null)) {
                this.SendTalkMultiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendTalkMultiOperationCompleted);
            }
            this.InvokeAsync("SendTalkMulti", new object[] {
                        key,
                        plus_friend_name,
                        arr,
                        template_code}, this.SendTalkMultiOperationCompleted, userState);
        }
        
        private void OnSendTalkMultiOperationCompleted(object arg) {
            if ((this.SendTalkMultiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendTalkMultiCompleted(this, new SendTalkMultiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#PublishDeliv", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string PublishDeliv(string key, string order_datas, string option_data, bool test_mode, bool rePrintDeliv) {
            object[] results = this.Invoke("PublishDeliv", new object[] {
                        key,
                        order_datas,
                        option_data,
                        test_mode,
                        rePrintDeliv});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PublishDelivAsync(string key, string order_datas, string option_data, bool test_mode, bool rePrintDeliv) {
            this.PublishDelivAsync(key, order_datas, option_data, test_mode, rePrintDeliv, null);
        }
        
        /// <remarks/>
        public void PublishDelivAsync(string key, string order_datas, string option_data, bool test_mode, bool rePrintDeliv, object userState) {
            if ((this.PublishDelivOperationCompleted == null)) {
                this.PublishDelivOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishDelivOperationCompleted);
            }
            this.InvokeAsync("PublishDeliv", new object[] {
                        key,
                        order_datas,
                        option_data,
                        test_mode,
                        rePrintDeliv}, this.PublishDelivOperationCompleted, userState);
        }
        
        private void OnPublishDelivOperationCompleted(object arg) {
            if ((this.PublishDelivCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishDelivCompleted(this, new PublishDelivCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#PublishDeliv_HLC", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string PublishDeliv_HLC(string key, string order_datas, string option_data, bool test_mode) {
            object[] results = this.Invoke("PublishDeliv_HLC", new object[] {
                        key,
                        order_datas,
                        option_data,
                        test_mode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PublishDeliv_HLCAsync(string key, string order_datas, string option_data, bool test_mode) {
            this.PublishDeliv_HLCAsync(key, order_datas, option_data, test_mode, null);
        }
        
        /// <remarks/>
        public void PublishDeliv_HLCAsync(string key, string order_datas, string option_data, bool test_mode, object userState) {
            if ((this.PublishDeliv_HLCOperationCompleted == null)) {
                this.PublishDeliv_HLCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishDeliv_HLCOperationCompleted);
            }
            this.InvokeAsync("PublishDeliv_HLC", new object[] {
                        key,
                        order_datas,
                        option_data,
                        test_mode}, this.PublishDeliv_HLCOperationCompleted, userState);
        }
        
        private void OnPublishDeliv_HLCOperationCompleted(object arg) {
            if ((this.PublishDeliv_HLCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishDeliv_HLCCompleted(this, new PublishDeliv_HLCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#MakeOMPAMP2PrintNew", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeOMPAMP2PrintNew(string key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeOMPAMP2PrintNew", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void MakeOMPAMP2PrintNewAsync(string key, string program_code, string data, string excel_code, string bundle) {
            this.MakeOMPAMP2PrintNewAsync(key, program_code, data, excel_code, bundle, null);
        }
        
        /// <remarks/>
        public void MakeOMPAMP2PrintNewAsync(string key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeOMPAMP2PrintNewOperationCompleted == null)) {
                this.MakeOMPAMP2PrintNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeOMPAMP2PrintNewOperationCompleted);
            }
            this.InvokeAsync("MakeOMPAMP2PrintNew", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeOMPAMP2PrintNewOperationCompleted, userState);
        }
        
        private void OnMakeOMPAMP2PrintNewOperationCompleted(object arg) {
            if ((this.MakeOMPAMP2PrintNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeOMPAMP2PrintNewCompleted(this, new MakeOMPAMP2PrintNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSiteURL", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSiteURL(string key, string site_code, string prod_code, string site_id, string etc2) {
            object[] results = this.Invoke("GetSiteURL", new object[] {
                        key,
                        site_code,
                        prod_code,
                        site_id,
                        etc2});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSiteURLAsync(string key, string site_code, string prod_code, string site_id, string etc2) {
            this.GetSiteURLAsync(key, site_code, prod_code, site_id, etc2, null);
        }
        
        /// <remarks/>
        public void GetSiteURLAsync(string key, string site_code, string prod_code, string site_id, string etc2, object userState) {
            if ((this.GetSiteURLOperationCompleted == null)) {
                this.GetSiteURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteURLOperationCompleted);
            }
            this.InvokeAsync("GetSiteURL", new object[] {
                        key,
                        site_code,
                        prod_code,
                        site_id,
                        etc2}, this.GetSiteURLOperationCompleted, userState);
        }
        
        private void OnGetSiteURLOperationCompleted(object arg) {
            if ((this.GetSiteURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteURLCompleted(this, new GetSiteURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSiteURL2", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSiteURL2(string key, string site_code, string prod_code, string site_id, string etc2, string from) {
            object[] results = this.Invoke("GetSiteURL2", new object[] {
                        key,
                        site_code,
                        prod_code,
                        site_id,
                        etc2,
                        from});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSiteURL2Async(string key, string site_code, string prod_code, string site_id, string etc2, string from) {
            this.GetSiteURL2Async(key, site_code, prod_code, site_id, etc2, from, null);
        }
        
        /// <remarks/>
        public void GetSiteURL2Async(string key, string site_code, string prod_code, string site_id, string etc2, string from, object userState) {
            if ((this.GetSiteURL2OperationCompleted == null)) {
                this.GetSiteURL2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteURL2OperationCompleted);
            }
            this.InvokeAsync("GetSiteURL2", new object[] {
                        key,
                        site_code,
                        prod_code,
                        site_id,
                        etc2,
                        from}, this.GetSiteURL2OperationCompleted, userState);
        }
        
        private void OnGetSiteURL2OperationCompleted(object arg) {
            if ((this.GetSiteURL2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteURL2Completed(this, new GetSiteURL2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetTrackingURL", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetTrackingURL(string key, string sender, string sendno) {
            object[] results = this.Invoke("GetTrackingURL", new object[] {
                        key,
                        sender,
                        sendno});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTrackingURLAsync(string key, string sender, string sendno) {
            this.GetTrackingURLAsync(key, sender, sendno, null);
        }
        
        /// <remarks/>
        public void GetTrackingURLAsync(string key, string sender, string sendno, object userState) {
            if ((this.GetTrackingURLOperationCompleted == null)) {
                this.GetTrackingURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrackingURLOperationCompleted);
            }
            this.InvokeAsync("GetTrackingURL", new object[] {
                        key,
                        sender,
                        sendno}, this.GetTrackingURLOperationCompleted, userState);
        }
        
        private void OnGetTrackingURLOperationCompleted(object arg) {
            if ((this.GetTrackingURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrackingURLCompleted(this, new GetTrackingURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetOMPList", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOMPList(string key) {
            object[] results = this.Invoke("GetOMPList", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetOMPListAsync(string key) {
            this.GetOMPListAsync(key, null);
        }
        
        /// <remarks/>
        public void GetOMPListAsync(string key, object userState) {
            if ((this.GetOMPListOperationCompleted == null)) {
                this.GetOMPListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOMPListOperationCompleted);
            }
            this.InvokeAsync("GetOMPList", new object[] {
                        key}, this.GetOMPListOperationCompleted, userState);
        }
        
        private void OnGetOMPListOperationCompleted(object arg) {
            if ((this.GetOMPListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOMPListCompleted(this, new GetOMPListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetAMPList", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetAMPList(string key) {
            object[] results = this.Invoke("GetAMPList", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAMPListAsync(string key) {
            this.GetAMPListAsync(key, null);
        }
        
        /// <remarks/>
        public void GetAMPListAsync(string key, object userState) {
            if ((this.GetAMPListOperationCompleted == null)) {
                this.GetAMPListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAMPListOperationCompleted);
            }
            this.InvokeAsync("GetAMPList", new object[] {
                        key}, this.GetAMPListOperationCompleted, userState);
        }
        
        private void OnGetAMPListOperationCompleted(object arg) {
            if ((this.GetAMPListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAMPListCompleted(this, new GetAMPListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSiteIDList", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSiteIDList(string key, string program_code) {
            object[] results = this.Invoke("GetSiteIDList", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSiteIDListAsync(string key, string program_code) {
            this.GetSiteIDListAsync(key, program_code, null);
        }
        
        /// <remarks/>
        public void GetSiteIDListAsync(string key, string program_code, object userState) {
            if ((this.GetSiteIDListOperationCompleted == null)) {
                this.GetSiteIDListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteIDListOperationCompleted);
            }
            this.InvokeAsync("GetSiteIDList", new object[] {
                        key,
                        program_code}, this.GetSiteIDListOperationCompleted, userState);
        }
        
        private void OnGetSiteIDListOperationCompleted(object arg) {
            if ((this.GetSiteIDListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteIDListCompleted(this, new GetSiteIDListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSiteIDList2014", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSiteIDList2014(string key, string program_code) {
            object[] results = this.Invoke("GetSiteIDList2014", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSiteIDList2014Async(string key, string program_code) {
            this.GetSiteIDList2014Async(key, program_code, null);
        }
        
        /// <remarks/>
        public void GetSiteIDList2014Async(string key, string program_code, object userState) {
            if ((this.GetSiteIDList2014OperationCompleted == null)) {
                this.GetSiteIDList2014OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteIDList2014OperationCompleted);
            }
            this.InvokeAsync("GetSiteIDList2014", new object[] {
                        key,
                        program_code}, this.GetSiteIDList2014OperationCompleted, userState);
        }
        
        private void OnGetSiteIDList2014OperationCompleted(object arg) {
            if ((this.GetSiteIDList2014Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteIDList2014Completed(this, new GetSiteIDList2014CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#EditSiteID", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool EditSiteID(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2) {
            object[] results = this.Invoke("EditSiteID", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EditSiteIDAsync(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2) {
            this.EditSiteIDAsync(key, mode, program_code, site_code, id, pw, etc1, nickname, pk, etc2, null);
        }
        
        /// <remarks/>
        public void EditSiteIDAsync(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, object userState) {
            if ((this.EditSiteIDOperationCompleted == null)) {
                this.EditSiteIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditSiteIDOperationCompleted);
            }
            this.InvokeAsync("EditSiteID", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2}, this.EditSiteIDOperationCompleted, userState);
        }
        
        private void OnEditSiteIDOperationCompleted(object arg) {
            if ((this.EditSiteIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditSiteIDCompleted(this, new EditSiteIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#FindZIP", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string FindZIP(string key, string str) {
            object[] results = this.Invoke("FindZIP", new object[] {
                        key,
                        str});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void FindZIPAsync(string key, string str) {
            this.FindZIPAsync(key, str, null);
        }
        
        /// <remarks/>
        public void FindZIPAsync(string key, string str, object userState) {
            if ((this.FindZIPOperationCompleted == null)) {
                this.FindZIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindZIPOperationCompleted);
            }
            this.InvokeAsync("FindZIP", new object[] {
                        key,
                        str}, this.FindZIPOperationCompleted, userState);
        }
        
        private void OnFindZIPOperationCompleted(object arg) {
            if ((this.FindZIPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindZIPCompleted(this, new FindZIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#LoadStartNotice", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string LoadStartNotice(string key, string omp_key, string program_code, string id) {
            object[] results = this.Invoke("LoadStartNotice", new object[] {
                        key,
                        omp_key,
                        program_code,
                        id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LoadStartNoticeAsync(string key, string omp_key, string program_code, string id) {
            this.LoadStartNoticeAsync(key, omp_key, program_code, id, null);
        }
        
        /// <remarks/>
        public void LoadStartNoticeAsync(string key, string omp_key, string program_code, string id, object userState) {
            if ((this.LoadStartNoticeOperationCompleted == null)) {
                this.LoadStartNoticeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadStartNoticeOperationCompleted);
            }
            this.InvokeAsync("LoadStartNotice", new object[] {
                        key,
                        omp_key,
                        program_code,
                        id}, this.LoadStartNoticeOperationCompleted, userState);
        }
        
        private void OnLoadStartNoticeOperationCompleted(object arg) {
            if ((this.LoadStartNoticeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadStartNoticeCompleted(this, new LoadStartNoticeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetProdSetList", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetProdSetList(string key, string program_code, string query) {
            object[] results = this.Invoke("GetProdSetList", new object[] {
                        key,
                        program_code,
                        query});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetProdSetListAsync(string key, string program_code, string query) {
            this.GetProdSetListAsync(key, program_code, query, null);
        }
        
        /// <remarks/>
        public void GetProdSetListAsync(string key, string program_code, string query, object userState) {
            if ((this.GetProdSetListOperationCompleted == null)) {
                this.GetProdSetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProdSetListOperationCompleted);
            }
            this.InvokeAsync("GetProdSetList", new object[] {
                        key,
                        program_code,
                        query}, this.GetProdSetListOperationCompleted, userState);
        }
        
        private void OnGetProdSetListOperationCompleted(object arg) {
            if ((this.GetProdSetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProdSetListCompleted(this, new GetProdSetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetProdSetListCount", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetProdSetListCount(string key, string program_code, string myCateSql, string commonCateSql) {
            object[] results = this.Invoke("GetProdSetListCount", new object[] {
                        key,
                        program_code,
                        myCateSql,
                        commonCateSql});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetProdSetListCountAsync(string key, string program_code, string myCateSql, string commonCateSql) {
            this.GetProdSetListCountAsync(key, program_code, myCateSql, commonCateSql, null);
        }
        
        /// <remarks/>
        public void GetProdSetListCountAsync(string key, string program_code, string myCateSql, string commonCateSql, object userState) {
            if ((this.GetProdSetListCountOperationCompleted == null)) {
                this.GetProdSetListCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProdSetListCountOperationCompleted);
            }
            this.InvokeAsync("GetProdSetListCount", new object[] {
                        key,
                        program_code,
                        myCateSql,
                        commonCateSql}, this.GetProdSetListCountOperationCompleted, userState);
        }
        
        private void OnGetProdSetListCountOperationCompleted(object arg) {
            if ((this.GetProdSetListCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProdSetListCountCompleted(this, new GetProdSetListCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#DeleteProdSet", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool DeleteProdSet(string key, string program_code, string setNo) {
            object[] results = this.Invoke("DeleteProdSet", new object[] {
                        key,
                        program_code,
                        setNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteProdSetAsync(string key, string program_code, string setNo) {
            this.DeleteProdSetAsync(key, program_code, setNo, null);
        }
        
        /// <remarks/>
        public void DeleteProdSetAsync(string key, string program_code, string setNo, object userState) {
            if ((this.DeleteProdSetOperationCompleted == null)) {
                this.DeleteProdSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteProdSetOperationCompleted);
            }
            this.InvokeAsync("DeleteProdSet", new object[] {
                        key,
                        program_code,
                        setNo}, this.DeleteProdSetOperationCompleted, userState);
        }
        
        private void OnDeleteProdSetOperationCompleted(object arg) {
            if ((this.DeleteProdSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteProdSetCompleted(this, new DeleteProdSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SyncCateProdSet", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool SyncCateProdSet(string key, string program_code, string setNo, string cateType, string cateCode) {
            object[] results = this.Invoke("SyncCateProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        cateType,
                        cateCode});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SyncCateProdSetAsync(string key, string program_code, string setNo, string cateType, string cateCode) {
            this.SyncCateProdSetAsync(key, program_code, setNo, cateType, cateCode, null);
        }
        
        /// <remarks/>
        public void SyncCateProdSetAsync(string key, string program_code, string setNo, string cateType, string cateCode, object userState) {
            if ((this.SyncCateProdSetOperationCompleted == null)) {
                this.SyncCateProdSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncCateProdSetOperationCompleted);
            }
            this.InvokeAsync("SyncCateProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        cateType,
                        cateCode}, this.SyncCateProdSetOperationCompleted, userState);
        }
        
        private void OnSyncCateProdSetOperationCompleted(object arg) {
            if ((this.SyncCateProdSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncCateProdSetCompleted(this, new SyncCateProdSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#CopyProdSet", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int CopyProdSet(string key, string program_code, int setNo, string change_site_code, string change_site_id) {
            object[] results = this.Invoke("CopyProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        change_site_code,
                        change_site_id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CopyProdSetAsync(string key, string program_code, int setNo, string change_site_code, string change_site_id) {
            this.CopyProdSetAsync(key, program_code, setNo, change_site_code, change_site_id, null);
        }
        
        /// <remarks/>
        public void CopyProdSetAsync(string key, string program_code, int setNo, string change_site_code, string change_site_id, object userState) {
            if ((this.CopyProdSetOperationCompleted == null)) {
                this.CopyProdSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyProdSetOperationCompleted);
            }
            this.InvokeAsync("CopyProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        change_site_code,
                        change_site_id}, this.CopyProdSetOperationCompleted, userState);
        }
        
        private void OnCopyProdSetOperationCompleted(object arg) {
            if ((this.CopyProdSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyProdSetCompleted(this, new CopyProdSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#BaseProdSet", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool BaseProdSet(string key, string program_code, int setNo, string change_site_code, string change_site_id, string field, bool toggled) {
            object[] results = this.Invoke("BaseProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        change_site_code,
                        change_site_id,
                        field,
                        toggled});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void BaseProdSetAsync(string key, string program_code, int setNo, string change_site_code, string change_site_id, string field, bool toggled) {
            this.BaseProdSetAsync(key, program_code, setNo, change_site_code, change_site_id, field, toggled, null);
        }
        
        /// <remarks/>
        public void BaseProdSetAsync(string key, string program_code, int setNo, string change_site_code, string change_site_id, string field, bool toggled, object userState) {
            if ((this.BaseProdSetOperationCompleted == null)) {
                this.BaseProdSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBaseProdSetOperationCompleted);
            }
            this.InvokeAsync("BaseProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        change_site_code,
                        change_site_id,
                        field,
                        toggled}, this.BaseProdSetOperationCompleted, userState);
        }
        
        private void OnBaseProdSetOperationCompleted(object arg) {
            if ((this.BaseProdSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BaseProdSetCompleted(this, new BaseProdSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#LoadProdSet", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string LoadProdSet(string key, string program_code, int setNo, bool euckr) {
            object[] results = this.Invoke("LoadProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        euckr});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LoadProdSetAsync(string key, string program_code, int setNo, bool euckr) {
            this.LoadProdSetAsync(key, program_code, setNo, euckr, null);
        }
        
        /// <remarks/>
        public void LoadProdSetAsync(string key, string program_code, int setNo, bool euckr, object userState) {
            if ((this.LoadProdSetOperationCompleted == null)) {
                this.LoadProdSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadProdSetOperationCompleted);
            }
            this.InvokeAsync("LoadProdSet", new object[] {
                        key,
                        program_code,
                        setNo,
                        euckr}, this.LoadProdSetOperationCompleted, userState);
        }
        
        private void OnLoadProdSetOperationCompleted(object arg) {
            if ((this.LoadProdSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadProdSetCompleted(this, new LoadProdSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#LoadProdRawSet", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string LoadProdRawSet(string key, string program_code, int setNo) {
            object[] results = this.Invoke("LoadProdRawSet", new object[] {
                        key,
                        program_code,
                        setNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LoadProdRawSetAsync(string key, string program_code, int setNo) {
            this.LoadProdRawSetAsync(key, program_code, setNo, null);
        }
        
        /// <remarks/>
        public void LoadProdRawSetAsync(string key, string program_code, int setNo, object userState) {
            if ((this.LoadProdRawSetOperationCompleted == null)) {
                this.LoadProdRawSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadProdRawSetOperationCompleted);
            }
            this.InvokeAsync("LoadProdRawSet", new object[] {
                        key,
                        program_code,
                        setNo}, this.LoadProdRawSetOperationCompleted, userState);
        }
        
        private void OnLoadProdRawSetOperationCompleted(object arg) {
            if ((this.LoadProdRawSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadProdRawSetCompleted(this, new LoadProdRawSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetProdSetByRaw", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetProdSetByRaw(string key, string setraw) {
            object[] results = this.Invoke("GetProdSetByRaw", new object[] {
                        key,
                        setraw});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetProdSetByRawAsync(string key, string setraw) {
            this.GetProdSetByRawAsync(key, setraw, null);
        }
        
        /// <remarks/>
        public void GetProdSetByRawAsync(string key, string setraw, object userState) {
            if ((this.GetProdSetByRawOperationCompleted == null)) {
                this.GetProdSetByRawOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProdSetByRawOperationCompleted);
            }
            this.InvokeAsync("GetProdSetByRaw", new object[] {
                        key,
                        setraw}, this.GetProdSetByRawOperationCompleted, userState);
        }
        
        private void OnGetProdSetByRawOperationCompleted(object arg) {
            if ((this.GetProdSetByRawCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProdSetByRawCompleted(this, new GetProdSetByRawCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetPinCodeByGUID", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetPinCodeByGUID(string guid, bool create_new, string dummy) {
            object[] results = this.Invoke("GetPinCodeByGUID", new object[] {
                        guid,
                        create_new,
                        dummy});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPinCodeByGUIDAsync(string guid, bool create_new, string dummy) {
            this.GetPinCodeByGUIDAsync(guid, create_new, dummy, null);
        }
        
        /// <remarks/>
        public void GetPinCodeByGUIDAsync(string guid, bool create_new, string dummy, object userState) {
            if ((this.GetPinCodeByGUIDOperationCompleted == null)) {
                this.GetPinCodeByGUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPinCodeByGUIDOperationCompleted);
            }
            this.InvokeAsync("GetPinCodeByGUID", new object[] {
                        guid,
                        create_new,
                        dummy}, this.GetPinCodeByGUIDOperationCompleted, userState);
        }
        
        private void OnGetPinCodeByGUIDOperationCompleted(object arg) {
            if ((this.GetPinCodeByGUIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPinCodeByGUIDCompleted(this, new GetPinCodeByGUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SetServerInfoByPinCode", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool SetServerInfoByPinCode(string pincode, string type, string ip, string port, string password, string etc1, string etc2) {
            object[] results = this.Invoke("SetServerInfoByPinCode", new object[] {
                        pincode,
                        type,
                        ip,
                        port,
                        password,
                        etc1,
                        etc2});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetServerInfoByPinCodeAsync(string pincode, string type, string ip, string port, string password, string etc1, string etc2) {
            this.SetServerInfoByPinCodeAsync(pincode, type, ip, port, password, etc1, etc2, null);
        }
        
        /// <remarks/>
        public void SetServerInfoByPinCodeAsync(string pincode, string type, string ip, string port, string password, string etc1, string etc2, object userState) {
            if ((this.SetServerInfoByPinCodeOperationCompleted == null)) {
                this.SetServerInfoByPinCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetServerInfoByPinCodeOperationCompleted);
            }
            this.InvokeAsync("SetServerInfoByPinCode", new object[] {
                        pincode,
                        type,
                        ip,
                        port,
                        password,
                        etc1,
                        etc2}, this.SetServerInfoByPinCodeOperationCompleted, userState);
        }
        
        private void OnSetServerInfoByPinCodeOperationCompleted(object arg) {
            if ((this.SetServerInfoByPinCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetServerInfoByPinCodeCompleted(this, new SetServerInfoByPinCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetServerInfoByPinCode", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetServerInfoByPinCode(string key, string pincode) {
            object[] results = this.Invoke("GetServerInfoByPinCode", new object[] {
                        key,
                        pincode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetServerInfoByPinCodeAsync(string key, string pincode) {
            this.GetServerInfoByPinCodeAsync(key, pincode, null);
        }
        
        /// <remarks/>
        public void GetServerInfoByPinCodeAsync(string key, string pincode, object userState) {
            if ((this.GetServerInfoByPinCodeOperationCompleted == null)) {
                this.GetServerInfoByPinCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerInfoByPinCodeOperationCompleted);
            }
            this.InvokeAsync("GetServerInfoByPinCode", new object[] {
                        key,
                        pincode}, this.GetServerInfoByPinCodeOperationCompleted, userState);
        }
        
        private void OnGetServerInfoByPinCodeOperationCompleted(object arg) {
            if ((this.GetServerInfoByPinCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerInfoByPinCodeCompleted(this, new GetServerInfoByPinCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#TestConnectByPinCode", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool TestConnectByPinCode(string pincode) {
            object[] results = this.Invoke("TestConnectByPinCode", new object[] {
                        pincode});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TestConnectByPinCodeAsync(string pincode) {
            this.TestConnectByPinCodeAsync(pincode, null);
        }
        
        /// <remarks/>
        public void TestConnectByPinCodeAsync(string pincode, object userState) {
            if ((this.TestConnectByPinCodeOperationCompleted == null)) {
                this.TestConnectByPinCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestConnectByPinCodeOperationCompleted);
            }
            this.InvokeAsync("TestConnectByPinCode", new object[] {
                        pincode}, this.TestConnectByPinCodeOperationCompleted, userState);
        }
        
        private void OnTestConnectByPinCodeOperationCompleted(object arg) {
            if ((this.TestConnectByPinCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestConnectByPinCodeCompleted(this, new TestConnectByPinCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetMinishopInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetMinishopInfo(string key, string program_code) {
            object[] results = this.Invoke("GetMinishopInfo", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMinishopInfoAsync(string key, string program_code) {
            this.GetMinishopInfoAsync(key, program_code, null);
        }
        
        /// <remarks/>
        public void GetMinishopInfoAsync(string key, string program_code, object userState) {
            if ((this.GetMinishopInfoOperationCompleted == null)) {
                this.GetMinishopInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMinishopInfoOperationCompleted);
            }
            this.InvokeAsync("GetMinishopInfo", new object[] {
                        key,
                        program_code}, this.GetMinishopInfoOperationCompleted, userState);
        }
        
        private void OnGetMinishopInfoOperationCompleted(object arg) {
            if ((this.GetMinishopInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMinishopInfoCompleted(this, new GetMinishopInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#LoginFenralixSysadmin", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("key")]
        public string LoginFenralixSysadmin(string user_id, string password) {
            object[] results = this.Invoke("LoginFenralixSysadmin", new object[] {
                        user_id,
                        password});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LoginFenralixSysadminAsync(string user_id, string password) {
            this.LoginFenralixSysadminAsync(user_id, password, null);
        }
        
        /// <remarks/>
        public void LoginFenralixSysadminAsync(string user_id, string password, object userState) {
            if ((this.LoginFenralixSysadminOperationCompleted == null)) {
                this.LoginFenralixSysadminOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginFenralixSysadminOperationCompleted);
            }
            this.InvokeAsync("LoginFenralixSysadmin", new object[] {
                        user_id,
                        password}, this.LoginFenralixSysadminOperationCompleted, userState);
        }
        
        private void OnLoginFenralixSysadminOperationCompleted(object arg) {
            if ((this.LoginFenralixSysadminCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginFenralixSysadminCompleted(this, new LoginFenralixSysadminCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#getSetImage", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getSetImage(string key) {
            object[] results = this.Invoke("getSetImage", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getSetImageAsync(string key) {
            this.getSetImageAsync(key, null);
        }
        
        /// <remarks/>
        public void getSetImageAsync(string key, object userState) {
            if ((this.getSetImageOperationCompleted == null)) {
                this.getSetImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSetImageOperationCompleted);
            }
            this.InvokeAsync("getSetImage", new object[] {
                        key}, this.getSetImageOperationCompleted, userState);
        }
        
        private void OngetSetImageOperationCompleted(object arg) {
            if ((this.getSetImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSetImageCompleted(this, new getSetImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#getDelImage", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getDelImage(string key) {
            object[] results = this.Invoke("getDelImage", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getDelImageAsync(string key) {
            this.getDelImageAsync(key, null);
        }
        
        /// <remarks/>
        public void getDelImageAsync(string key, object userState) {
            if ((this.getDelImageOperationCompleted == null)) {
                this.getDelImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDelImageOperationCompleted);
            }
            this.InvokeAsync("getDelImage", new object[] {
                        key}, this.getDelImageOperationCompleted, userState);
        }
        
        private void OngetDelImageOperationCompleted(object arg) {
            if ((this.getDelImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDelImageCompleted(this, new getDelImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SyncLoginInfoForWeb", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        public void SyncLoginInfoForWeb() {
            this.Invoke("SyncLoginInfoForWeb", new object[0]);
        }
        
        /// <remarks/>
        public void SyncLoginInfoForWebAsync() {
            this.SyncLoginInfoForWebAsync(null);
        }
        
        /// <remarks/>
        public void SyncLoginInfoForWebAsync(object userState) {
            if ((this.SyncLoginInfoForWebOperationCompleted == null)) {
                this.SyncLoginInfoForWebOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncLoginInfoForWebOperationCompleted);
            }
            this.InvokeAsync("SyncLoginInfoForWeb", new object[0], this.SyncLoginInfoForWebOperationCompleted, userState);
        }
        
        private void OnSyncLoginInfoForWebOperationCompleted(object arg) {
            if ((this.SyncLoginInfoForWebCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncLoginInfoForWebCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetAuthKey2012", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("key")]
        public string GetAuthKey2012(string member_id, string user_id, string password, string misc1, string JustprogCode) {
            object[] results = this.Invoke("GetAuthKey2012", new object[] {
                        member_id,
                        user_id,
                        password,
                        misc1,
                        JustprogCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAuthKey2012Async(string member_id, string user_id, string password, string misc1, string JustprogCode) {
            this.GetAuthKey2012Async(member_id, user_id, password, misc1, JustprogCode, null);
        }
        
        /// <remarks/>
        public void GetAuthKey2012Async(string member_id, string user_id, string password, string misc1, string JustprogCode, object userState) {
            if ((this.GetAuthKey2012OperationCompleted == null)) {
                this.GetAuthKey2012OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthKey2012OperationCompleted);
            }
            this.InvokeAsync("GetAuthKey2012", new object[] {
                        member_id,
                        user_id,
                        password,
                        misc1,
                        JustprogCode}, this.GetAuthKey2012OperationCompleted, userState);
        }
        
        private void OnGetAuthKey2012OperationCompleted(object arg) {
            if ((this.GetAuthKey2012Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuthKey2012Completed(this, new GetAuthKey2012CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetUserHiddenMalls", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetUserHiddenMalls(string program_code, string id) {
            object[] results = this.Invoke("GetUserHiddenMalls", new object[] {
                        program_code,
                        id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserHiddenMallsAsync(string program_code, string id) {
            this.GetUserHiddenMallsAsync(program_code, id, null);
        }
        
        /// <remarks/>
        public void GetUserHiddenMallsAsync(string program_code, string id, object userState) {
            if ((this.GetUserHiddenMallsOperationCompleted == null)) {
                this.GetUserHiddenMallsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserHiddenMallsOperationCompleted);
            }
            this.InvokeAsync("GetUserHiddenMalls", new object[] {
                        program_code,
                        id}, this.GetUserHiddenMallsOperationCompleted, userState);
        }
        
        private void OnGetUserHiddenMallsOperationCompleted(object arg) {
            if ((this.GetUserHiddenMallsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserHiddenMallsCompleted(this, new GetUserHiddenMallsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetShopNSignature", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetShopNSignature(string service, string opration) {
            object[] results = this.Invoke("GetShopNSignature", new object[] {
                        service,
                        opration});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetShopNSignatureAsync(string service, string opration) {
            this.GetShopNSignatureAsync(service, opration, null);
        }
        
        /// <remarks/>
        public void GetShopNSignatureAsync(string service, string opration, object userState) {
            if ((this.GetShopNSignatureOperationCompleted == null)) {
                this.GetShopNSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShopNSignatureOperationCompleted);
            }
            this.InvokeAsync("GetShopNSignature", new object[] {
                        service,
                        opration}, this.GetShopNSignatureOperationCompleted, userState);
        }
        
        private void OnGetShopNSignatureOperationCompleted(object arg) {
            if ((this.GetShopNSignatureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopNSignatureCompleted(this, new GetShopNSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSenderData", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSenderData(string key) {
            object[] results = this.Invoke("GetSenderData", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSenderDataAsync(string key) {
            this.GetSenderDataAsync(key, null);
        }
        
        /// <remarks/>
        public void GetSenderDataAsync(string key, object userState) {
            if ((this.GetSenderDataOperationCompleted == null)) {
                this.GetSenderDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSenderDataOperationCompleted);
            }
            this.InvokeAsync("GetSenderData", new object[] {
                        key}, this.GetSenderDataOperationCompleted, userState);
        }
        
        private void OnGetSenderDataOperationCompleted(object arg) {
            if ((this.GetSenderDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSenderDataCompleted(this, new GetSenderDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetAccountExData", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetAccountExData(string key) {
            object[] results = this.Invoke("GetAccountExData", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountExDataAsync(string key) {
            this.GetAccountExDataAsync(key, null);
        }
        
        /// <remarks/>
        public void GetAccountExDataAsync(string key, object userState) {
            if ((this.GetAccountExDataOperationCompleted == null)) {
                this.GetAccountExDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountExDataOperationCompleted);
            }
            this.InvokeAsync("GetAccountExData", new object[] {
                        key}, this.GetAccountExDataOperationCompleted, userState);
        }
        
        private void OnGetAccountExDataOperationCompleted(object arg) {
            if ((this.GetAccountExDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountExDataCompleted(this, new GetAccountExDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetKoreaStandardTime", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetKoreaStandardTime(string key) {
            object[] results = this.Invoke("GetKoreaStandardTime", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetKoreaStandardTimeAsync(string key) {
            this.GetKoreaStandardTimeAsync(key, null);
        }
        
        /// <remarks/>
        public void GetKoreaStandardTimeAsync(string key, object userState) {
            if ((this.GetKoreaStandardTimeOperationCompleted == null)) {
                this.GetKoreaStandardTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKoreaStandardTimeOperationCompleted);
            }
            this.InvokeAsync("GetKoreaStandardTime", new object[] {
                        key}, this.GetKoreaStandardTimeOperationCompleted, userState);
        }
        
        private void OnGetKoreaStandardTimeOperationCompleted(object arg) {
            if ((this.GetKoreaStandardTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKoreaStandardTimeCompleted(this, new GetKoreaStandardTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SendFax", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string SendFax(string key, string tolist_json, string from, string data_url) {
            object[] results = this.Invoke("SendFax", new object[] {
                        key,
                        tolist_json,
                        from,
                        data_url});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendFaxAsync(string key, string tolist_json, string from, string data_url) {
            this.SendFaxAsync(key, tolist_json, from, data_url, null);
        }
        
        /// <remarks/>
        public void SendFaxAsync(string key, string tolist_json, string from, string data_url, object userState) {
            if ((this.SendFaxOperationCompleted == null)) {
                this.SendFaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendFaxOperationCompleted);
            }
            this.InvokeAsync("SendFax", new object[] {
                        key,
                        tolist_json,
                        from,
                        data_url}, this.SendFaxOperationCompleted, userState);
        }
        
        private void OnSendFaxOperationCompleted(object arg) {
            if ((this.SendFaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendFaxCompleted(this, new SendFaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetUseMallList", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetUseMallList(string key, string program_code) {
            object[] results = this.Invoke("GetUseMallList", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUseMallListAsync(string key, string program_code) {
            this.GetUseMallListAsync(key, program_code, null);
        }
        
        /// <remarks/>
        public void GetUseMallListAsync(string key, string program_code, object userState) {
            if ((this.GetUseMallListOperationCompleted == null)) {
                this.GetUseMallListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUseMallListOperationCompleted);
            }
            this.InvokeAsync("GetUseMallList", new object[] {
                        key,
                        program_code}, this.GetUseMallListOperationCompleted, userState);
        }
        
        private void OnGetUseMallListOperationCompleted(object arg) {
            if ((this.GetUseMallListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUseMallListCompleted(this, new GetUseMallListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SetUseMallList", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool SetUseMallList(string key, string program_code, string mode, string codes) {
            object[] results = this.Invoke("SetUseMallList", new object[] {
                        key,
                        program_code,
                        mode,
                        codes});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetUseMallListAsync(string key, string program_code, string mode, string codes) {
            this.SetUseMallListAsync(key, program_code, mode, codes, null);
        }
        
        /// <remarks/>
        public void SetUseMallListAsync(string key, string program_code, string mode, string codes, object userState) {
            if ((this.SetUseMallListOperationCompleted == null)) {
                this.SetUseMallListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUseMallListOperationCompleted);
            }
            this.InvokeAsync("SetUseMallList", new object[] {
                        key,
                        program_code,
                        mode,
                        codes}, this.SetUseMallListOperationCompleted, userState);
        }
        
        private void OnSetUseMallListOperationCompleted(object arg) {
            if ((this.SetUseMallListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetUseMallListCompleted(this, new SetUseMallListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#AddSystemQna", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string AddSystemQna(string key, string program_code, string stype, string subject, string content) {
            object[] results = this.Invoke("AddSystemQna", new object[] {
                        key,
                        program_code,
                        stype,
                        subject,
                        content});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddSystemQnaAsync(string key, string program_code, string stype, string subject, string content) {
            this.AddSystemQnaAsync(key, program_code, stype, subject, content, null);
        }
        
        /// <remarks/>
        public void AddSystemQnaAsync(string key, string program_code, string stype, string subject, string content, object userState) {
            if ((this.AddSystemQnaOperationCompleted == null)) {
                this.AddSystemQnaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSystemQnaOperationCompleted);
            }
            this.InvokeAsync("AddSystemQna", new object[] {
                        key,
                        program_code,
                        stype,
                        subject,
                        content}, this.AddSystemQnaOperationCompleted, userState);
        }
        
        private void OnAddSystemQnaOperationCompleted(object arg) {
            if ((this.AddSystemQnaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddSystemQnaCompleted(this, new AddSystemQnaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#AddSystemQnaDestroy", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string AddSystemQnaDestroy(string key, string program_code, string stype, string subject, string content, string aid, string json) {
            object[] results = this.Invoke("AddSystemQnaDestroy", new object[] {
                        key,
                        program_code,
                        stype,
                        subject,
                        content,
                        aid,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddSystemQnaDestroyAsync(string key, string program_code, string stype, string subject, string content, string aid, string json) {
            this.AddSystemQnaDestroyAsync(key, program_code, stype, subject, content, aid, json, null);
        }
        
        /// <remarks/>
        public void AddSystemQnaDestroyAsync(string key, string program_code, string stype, string subject, string content, string aid, string json, object userState) {
            if ((this.AddSystemQnaDestroyOperationCompleted == null)) {
                this.AddSystemQnaDestroyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSystemQnaDestroyOperationCompleted);
            }
            this.InvokeAsync("AddSystemQnaDestroy", new object[] {
                        key,
                        program_code,
                        stype,
                        subject,
                        content,
                        aid,
                        json}, this.AddSystemQnaDestroyOperationCompleted, userState);
        }
        
        private void OnAddSystemQnaDestroyOperationCompleted(object arg) {
            if ((this.AddSystemQnaDestroyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddSystemQnaDestroyCompleted(this, new AddSystemQnaDestroyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetNoticeBeforeWorking", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetNoticeBeforeWorking(string key, string program_code, string site_code) {
            object[] results = this.Invoke("GetNoticeBeforeWorking", new object[] {
                        key,
                        program_code,
                        site_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNoticeBeforeWorkingAsync(string key, string program_code, string site_code) {
            this.GetNoticeBeforeWorkingAsync(key, program_code, site_code, null);
        }
        
        /// <remarks/>
        public void GetNoticeBeforeWorkingAsync(string key, string program_code, string site_code, object userState) {
            if ((this.GetNoticeBeforeWorkingOperationCompleted == null)) {
                this.GetNoticeBeforeWorkingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNoticeBeforeWorkingOperationCompleted);
            }
            this.InvokeAsync("GetNoticeBeforeWorking", new object[] {
                        key,
                        program_code,
                        site_code}, this.GetNoticeBeforeWorkingOperationCompleted, userState);
        }
        
        private void OnGetNoticeBeforeWorkingOperationCompleted(object arg) {
            if ((this.GetNoticeBeforeWorkingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNoticeBeforeWorkingCompleted(this, new GetNoticeBeforeWorkingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#EditSiteIDSecure", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool EditSiteIDSecure(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3) {
            object[] results = this.Invoke("EditSiteIDSecure", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2,
                        etc3});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EditSiteIDSecureAsync(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3) {
            this.EditSiteIDSecureAsync(key, mode, program_code, site_code, id, pw, etc1, nickname, pk, etc2, etc3, null);
        }
        
        /// <remarks/>
        public void EditSiteIDSecureAsync(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, object userState) {
            if ((this.EditSiteIDSecureOperationCompleted == null)) {
                this.EditSiteIDSecureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditSiteIDSecureOperationCompleted);
            }
            this.InvokeAsync("EditSiteIDSecure", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2,
                        etc3}, this.EditSiteIDSecureOperationCompleted, userState);
        }
        
        private void OnEditSiteIDSecureOperationCompleted(object arg) {
            if ((this.EditSiteIDSecureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditSiteIDSecureCompleted(this, new EditSiteIDSecureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#EditSiteIDSecure2017", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool EditSiteIDSecure2017(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4) {
            object[] results = this.Invoke("EditSiteIDSecure2017", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2,
                        etc3,
                        etc4});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EditSiteIDSecure2017Async(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4) {
            this.EditSiteIDSecure2017Async(key, mode, program_code, site_code, id, pw, etc1, nickname, pk, etc2, etc3, etc4, null);
        }
        
        /// <remarks/>
        public void EditSiteIDSecure2017Async(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4, object userState) {
            if ((this.EditSiteIDSecure2017OperationCompleted == null)) {
                this.EditSiteIDSecure2017OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditSiteIDSecure2017OperationCompleted);
            }
            this.InvokeAsync("EditSiteIDSecure2017", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2,
                        etc3,
                        etc4}, this.EditSiteIDSecure2017OperationCompleted, userState);
        }
        
        private void OnEditSiteIDSecure2017OperationCompleted(object arg) {
            if ((this.EditSiteIDSecure2017Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditSiteIDSecure2017Completed(this, new EditSiteIDSecure2017CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#EditSiteIDSecure2017v2", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool EditSiteIDSecure2017v2(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4, string etc5, string etc6, string service_mode) {
            object[] results = this.Invoke("EditSiteIDSecure2017v2", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2,
                        etc3,
                        etc4,
                        etc5,
                        etc6,
                        service_mode});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EditSiteIDSecure2017v2Async(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4, string etc5, string etc6, string service_mode) {
            this.EditSiteIDSecure2017v2Async(key, mode, program_code, site_code, id, pw, etc1, nickname, pk, etc2, etc3, etc4, etc5, etc6, service_mode, null);
        }
        
        /// <remarks/>
        public void EditSiteIDSecure2017v2Async(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4, string etc5, string etc6, string service_mode, object userState) {
            if ((this.EditSiteIDSecure2017v2OperationCompleted == null)) {
                this.EditSiteIDSecure2017v2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditSiteIDSecure2017v2OperationCompleted);
            }
            this.InvokeAsync("EditSiteIDSecure2017v2", new object[] {
                        key,
                        mode,
                        program_code,
                        site_code,
                        id,
                        pw,
                        etc1,
                        nickname,
                        pk,
                        etc2,
                        etc3,
                        etc4,
                        etc5,
                        etc6,
                        service_mode}, this.EditSiteIDSecure2017v2OperationCompleted, userState);
        }
        
        private void OnEditSiteIDSecure2017v2OperationCompleted(object arg) {
            if ((this.EditSiteIDSecure2017v2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditSiteIDSecure2017v2Completed(this, new EditSiteIDSecure2017v2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetMGESite", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetMGESite(string key, string program_code) {
            object[] results = this.Invoke("GetMGESite", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMGESiteAsync(string key, string program_code) {
            this.GetMGESiteAsync(key, program_code, null);
        }
        
        /// <remarks/>
        public void GetMGESiteAsync(string key, string program_code, object userState) {
            if ((this.GetMGESiteOperationCompleted == null)) {
                this.GetMGESiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMGESiteOperationCompleted);
            }
            this.InvokeAsync("GetMGESite", new object[] {
                        key,
                        program_code}, this.GetMGESiteOperationCompleted, userState);
        }
        
        private void OnGetMGESiteOperationCompleted(object arg) {
            if ((this.GetMGESiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMGESiteCompleted(this, new GetMGESiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetMGEData", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetMGEData(string key, string type, string program_code, string site_code, string val1) {
            object[] results = this.Invoke("GetMGEData", new object[] {
                        key,
                        type,
                        program_code,
                        site_code,
                        val1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMGEDataAsync(string key, string type, string program_code, string site_code, string val1) {
            this.GetMGEDataAsync(key, type, program_code, site_code, val1, null);
        }
        
        /// <remarks/>
        public void GetMGEDataAsync(string key, string type, string program_code, string site_code, string val1, object userState) {
            if ((this.GetMGEDataOperationCompleted == null)) {
                this.GetMGEDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMGEDataOperationCompleted);
            }
            this.InvokeAsync("GetMGEData", new object[] {
                        key,
                        type,
                        program_code,
                        site_code,
                        val1}, this.GetMGEDataOperationCompleted, userState);
        }
        
        private void OnGetMGEDataOperationCompleted(object arg) {
            if ((this.GetMGEDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMGEDataCompleted(this, new GetMGEDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SetMGELog", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string SetMGELog(string key, string type, string program_code, string site_code, string status, string msg, string val1, string val2) {
            object[] results = this.Invoke("SetMGELog", new object[] {
                        key,
                        type,
                        program_code,
                        site_code,
                        status,
                        msg,
                        val1,
                        val2});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SetMGELogAsync(string key, string type, string program_code, string site_code, string status, string msg, string val1, string val2) {
            this.SetMGELogAsync(key, type, program_code, site_code, status, msg, val1, val2, null);
        }
        
        /// <remarks/>
        public void SetMGELogAsync(string key, string type, string program_code, string site_code, string status, string msg, string val1, string val2, object userState) {
            if ((this.SetMGELogOperationCompleted == null)) {
                this.SetMGELogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMGELogOperationCompleted);
            }
            this.InvokeAsync("SetMGELog", new object[] {
                        key,
                        type,
                        program_code,
                        site_code,
                        status,
                        msg,
                        val1,
                        val2}, this.SetMGELogOperationCompleted, userState);
        }
        
        private void OnSetMGELogOperationCompleted(object arg) {
            if ((this.SetMGELogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetMGELogCompleted(this, new SetMGELogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetLAPI", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetLAPI(string key, string member_id, string program_code, string guid) {
            object[] results = this.Invoke("GetLAPI", new object[] {
                        key,
                        member_id,
                        program_code,
                        guid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetLAPIAsync(string key, string member_id, string program_code, string guid) {
            this.GetLAPIAsync(key, member_id, program_code, guid, null);
        }
        
        /// <remarks/>
        public void GetLAPIAsync(string key, string member_id, string program_code, string guid, object userState) {
            if ((this.GetLAPIOperationCompleted == null)) {
                this.GetLAPIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLAPIOperationCompleted);
            }
            this.InvokeAsync("GetLAPI", new object[] {
                        key,
                        member_id,
                        program_code,
                        guid}, this.GetLAPIOperationCompleted, userState);
        }
        
        private void OnGetLAPIOperationCompleted(object arg) {
            if ((this.GetLAPICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLAPICompleted(this, new GetLAPICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SetLAPI", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool SetLAPI(string key, string member_id, string program_code, string guid, string authkey) {
            object[] results = this.Invoke("SetLAPI", new object[] {
                        key,
                        member_id,
                        program_code,
                        guid,
                        authkey});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetLAPIAsync(string key, string member_id, string program_code, string guid, string authkey) {
            this.SetLAPIAsync(key, member_id, program_code, guid, authkey, null);
        }
        
        /// <remarks/>
        public void SetLAPIAsync(string key, string member_id, string program_code, string guid, string authkey, object userState) {
            if ((this.SetLAPIOperationCompleted == null)) {
                this.SetLAPIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLAPIOperationCompleted);
            }
            this.InvokeAsync("SetLAPI", new object[] {
                        key,
                        member_id,
                        program_code,
                        guid,
                        authkey}, this.SetLAPIOperationCompleted, userState);
        }
        
        private void OnSetLAPIOperationCompleted(object arg) {
            if ((this.SetLAPICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetLAPICompleted(this, new SetLAPICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetAuthKey2014", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("key")]
        public string GetAuthKey2014(string member_id, string user_id, string password, string misc1, string JustprogCode) {
            object[] results = this.Invoke("GetAuthKey2014", new object[] {
                        member_id,
                        user_id,
                        password,
                        misc1,
                        JustprogCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAuthKey2014Async(string member_id, string user_id, string password, string misc1, string JustprogCode) {
            this.GetAuthKey2014Async(member_id, user_id, password, misc1, JustprogCode, null);
        }
        
        /// <remarks/>
        public void GetAuthKey2014Async(string member_id, string user_id, string password, string misc1, string JustprogCode, object userState) {
            if ((this.GetAuthKey2014OperationCompleted == null)) {
                this.GetAuthKey2014OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthKey2014OperationCompleted);
            }
            this.InvokeAsync("GetAuthKey2014", new object[] {
                        member_id,
                        user_id,
                        password,
                        misc1,
                        JustprogCode}, this.GetAuthKey2014OperationCompleted, userState);
        }
        
        private void OnGetAuthKey2014OperationCompleted(object arg) {
            if ((this.GetAuthKey2014Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuthKey2014Completed(this, new GetAuthKey2014CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SetProgramLogInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool SetProgramLogInfo(string key, string program_code) {
            object[] results = this.Invoke("SetProgramLogInfo", new object[] {
                        key,
                        program_code});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetProgramLogInfoAsync(string key, string program_code) {
            this.SetProgramLogInfoAsync(key, program_code, null);
        }
        
        /// <remarks/>
        public void SetProgramLogInfoAsync(string key, string program_code, object userState) {
            if ((this.SetProgramLogInfoOperationCompleted == null)) {
                this.SetProgramLogInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProgramLogInfoOperationCompleted);
            }
            this.InvokeAsync("SetProgramLogInfo", new object[] {
                        key,
                        program_code}, this.SetProgramLogInfoOperationCompleted, userState);
        }
        
        private void OnSetProgramLogInfoOperationCompleted(object arg) {
            if ((this.SetProgramLogInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetProgramLogInfoCompleted(this, new SetProgramLogInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#CoopangInputLog", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CoopangInputLog(string program_code, string site_id, string master_code, string prod_code) {
            object[] results = this.Invoke("CoopangInputLog", new object[] {
                        program_code,
                        site_id,
                        master_code,
                        prod_code});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CoopangInputLogAsync(string program_code, string site_id, string master_code, string prod_code) {
            this.CoopangInputLogAsync(program_code, site_id, master_code, prod_code, null);
        }
        
        /// <remarks/>
        public void CoopangInputLogAsync(string program_code, string site_id, string master_code, string prod_code, object userState) {
            if ((this.CoopangInputLogOperationCompleted == null)) {
                this.CoopangInputLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCoopangInputLogOperationCompleted);
            }
            this.InvokeAsync("CoopangInputLog", new object[] {
                        program_code,
                        site_id,
                        master_code,
                        prod_code}, this.CoopangInputLogOperationCompleted, userState);
        }
        
        private void OnCoopangInputLogOperationCompleted(object arg) {
            if ((this.CoopangInputLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CoopangInputLogCompleted(this, new CoopangInputLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#OrderOptChangeForInvenMatch", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string OrderOptChangeForInvenMatch(string opt, string site_code) {
            object[] results = this.Invoke("OrderOptChangeForInvenMatch", new object[] {
                        opt,
                        site_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void OrderOptChangeForInvenMatchAsync(string opt, string site_code) {
            this.OrderOptChangeForInvenMatchAsync(opt, site_code, null);
        }
        
        /// <remarks/>
        public void OrderOptChangeForInvenMatchAsync(string opt, string site_code, object userState) {
            if ((this.OrderOptChangeForInvenMatchOperationCompleted == null)) {
                this.OrderOptChangeForInvenMatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderOptChangeForInvenMatchOperationCompleted);
            }
            this.InvokeAsync("OrderOptChangeForInvenMatch", new object[] {
                        opt,
                        site_code}, this.OrderOptChangeForInvenMatchOperationCompleted, userState);
        }
        
        private void OnOrderOptChangeForInvenMatchOperationCompleted(object arg) {
            if ((this.OrderOptChangeForInvenMatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderOptChangeForInvenMatchCompleted(this, new OrderOptChangeForInvenMatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#getCurrency", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getCurrency(string key) {
            object[] results = this.Invoke("getCurrency", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getCurrencyAsync(string key) {
            this.getCurrencyAsync(key, null);
        }
        
        /// <remarks/>
        public void getCurrencyAsync(string key, object userState) {
            if ((this.getCurrencyOperationCompleted == null)) {
                this.getCurrencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCurrencyOperationCompleted);
            }
            this.InvokeAsync("getCurrency", new object[] {
                        key}, this.getCurrencyOperationCompleted, userState);
        }
        
        private void OngetCurrencyOperationCompleted(object arg) {
            if ((this.getCurrencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCurrencyCompleted(this, new getCurrencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#getSignSms", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getSignSms(string key, string member_id) {
            object[] results = this.Invoke("getSignSms", new object[] {
                        key,
                        member_id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getSignSmsAsync(string key, string member_id) {
            this.getSignSmsAsync(key, member_id, null);
        }
        
        /// <remarks/>
        public void getSignSmsAsync(string key, string member_id, object userState) {
            if ((this.getSignSmsOperationCompleted == null)) {
                this.getSignSmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSignSmsOperationCompleted);
            }
            this.InvokeAsync("getSignSms", new object[] {
                        key,
                        member_id}, this.getSignSmsOperationCompleted, userState);
        }
        
        private void OngetSignSmsOperationCompleted(object arg) {
            if ((this.getSignSmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSignSmsCompleted(this, new getSignSmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#SmsYN", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string SmsYN(string key) {
            object[] results = this.Invoke("SmsYN", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SmsYNAsync(string key) {
            this.SmsYNAsync(key, null);
        }
        
        /// <remarks/>
        public void SmsYNAsync(string key, object userState) {
            if ((this.SmsYNOperationCompleted == null)) {
                this.SmsYNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSmsYNOperationCompleted);
            }
            this.InvokeAsync("SmsYN", new object[] {
                        key}, this.SmsYNOperationCompleted, userState);
        }
        
        private void OnSmsYNOperationCompleted(object arg) {
            if ((this.SmsYNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SmsYNCompleted(this, new SmsYNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#UserOsLogging", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        public void UserOsLogging(string cid, string user_id, string os_info) {
            this.Invoke("UserOsLogging", new object[] {
                        cid,
                        user_id,
                        os_info});
        }
        
        /// <remarks/>
        public void UserOsLoggingAsync(string cid, string user_id, string os_info) {
            this.UserOsLoggingAsync(cid, user_id, os_info, null);
        }
        
        /// <remarks/>
        public void UserOsLoggingAsync(string cid, string user_id, string os_info, object userState) {
            if ((this.UserOsLoggingOperationCompleted == null)) {
                this.UserOsLoggingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserOsLoggingOperationCompleted);
            }
            this.InvokeAsync("UserOsLogging", new object[] {
                        cid,
                        user_id,
                        os_info}, this.UserOsLoggingOperationCompleted, userState);
        }
        
        private void OnUserOsLoggingOperationCompleted(object arg) {
            if ((this.UserOsLoggingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserOsLoggingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#ConfigCh_log", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        public void ConfigCh_log(string cid, string user_id, string type, string msg) {
            this.Invoke("ConfigCh_log", new object[] {
                        cid,
                        user_id,
                        type,
                        msg});
        }
        
        /// <remarks/>
        public void ConfigCh_logAsync(string cid, string user_id, string type, string msg) {
            this.ConfigCh_logAsync(cid, user_id, type, msg, null);
        }
        
        /// <remarks/>
        public void ConfigCh_logAsync(string cid, string user_id, string type, string msg, object userState) {
            if ((this.ConfigCh_logOperationCompleted == null)) {
                this.ConfigCh_logOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfigCh_logOperationCompleted);
            }
            this.InvokeAsync("ConfigCh_log", new object[] {
                        cid,
                        user_id,
                        type,
                        msg}, this.ConfigCh_logOperationCompleted, userState);
        }
        
        private void OnConfigCh_logOperationCompleted(object arg) {
            if ((this.ConfigCh_logCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfigCh_logCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#BlogpayID", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool BlogpayID(string resellerid, string userid) {
            object[] results = this.Invoke("BlogpayID", new object[] {
                        resellerid,
                        userid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void BlogpayIDAsync(string resellerid, string userid) {
            this.BlogpayIDAsync(resellerid, userid, null);
        }
        
        /// <remarks/>
        public void BlogpayIDAsync(string resellerid, string userid, object userState) {
            if ((this.BlogpayIDOperationCompleted == null)) {
                this.BlogpayIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBlogpayIDOperationCompleted);
            }
            this.InvokeAsync("BlogpayID", new object[] {
                        resellerid,
                        userid}, this.BlogpayIDOperationCompleted, userState);
        }
        
        private void OnBlogpayIDOperationCompleted(object arg) {
            if ((this.BlogpayIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BlogpayIDCompleted(this, new BlogpayIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetServerIp", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetServerIp(string key) {
            object[] results = this.Invoke("GetServerIp", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetServerIpAsync(string key) {
            this.GetServerIpAsync(key, null);
        }
        
        /// <remarks/>
        public void GetServerIpAsync(string key, object userState) {
            if ((this.GetServerIpOperationCompleted == null)) {
                this.GetServerIpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerIpOperationCompleted);
            }
            this.InvokeAsync("GetServerIp", new object[] {
                        key}, this.GetServerIpOperationCompleted, userState);
        }
        
        private void OnGetServerIpOperationCompleted(object arg) {
            if ((this.GetServerIpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerIpCompleted(this, new GetServerIpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetOrderMaskingInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOrderMaskingInfo(string type) {
            object[] results = this.Invoke("GetOrderMaskingInfo", new object[] {
                        type});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetOrderMaskingInfoAsync(string type) {
            this.GetOrderMaskingInfoAsync(type, null);
        }
        
        /// <remarks/>
        public void GetOrderMaskingInfoAsync(string type, object userState) {
            if ((this.GetOrderMaskingInfoOperationCompleted == null)) {
                this.GetOrderMaskingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderMaskingInfoOperationCompleted);
            }
            this.InvokeAsync("GetOrderMaskingInfo", new object[] {
                        type}, this.GetOrderMaskingInfoOperationCompleted, userState);
        }
        
        private void OnGetOrderMaskingInfoOperationCompleted(object arg) {
            if ((this.GetOrderMaskingInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderMaskingInfoCompleted(this, new GetOrderMaskingInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#Insert_log", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool Insert_log(string program_codes, string file_path, string data) {
            object[] results = this.Invoke("Insert_log", new object[] {
                        program_codes,
                        file_path,
                        data});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Insert_logAsync(string program_codes, string file_path, string data) {
            this.Insert_logAsync(program_codes, file_path, data, null);
        }
        
        /// <remarks/>
        public void Insert_logAsync(string program_codes, string file_path, string data, object userState) {
            if ((this.Insert_logOperationCompleted == null)) {
                this.Insert_logOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsert_logOperationCompleted);
            }
            this.InvokeAsync("Insert_log", new object[] {
                        program_codes,
                        file_path,
                        data}, this.Insert_logOperationCompleted, userState);
        }
        
        private void OnInsert_logOperationCompleted(object arg) {
            if ((this.Insert_logCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Insert_logCompleted(this, new Insert_logCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#EditCtiUserInfoSecure", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool EditCtiUserInfoSecure(string key, string program_code, string id, string pw) {
            object[] results = this.Invoke("EditCtiUserInfoSecure", new object[] {
                        key,
                        program_code,
                        id,
                        pw});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EditCtiUserInfoSecureAsync(string key, string program_code, string id, string pw) {
            this.EditCtiUserInfoSecureAsync(key, program_code, id, pw, null);
        }
        
        /// <remarks/>
        public void EditCtiUserInfoSecureAsync(string key, string program_code, string id, string pw, object userState) {
            if ((this.EditCtiUserInfoSecureOperationCompleted == null)) {
                this.EditCtiUserInfoSecureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditCtiUserInfoSecureOperationCompleted);
            }
            this.InvokeAsync("EditCtiUserInfoSecure", new object[] {
                        key,
                        program_code,
                        id,
                        pw}, this.EditCtiUserInfoSecureOperationCompleted, userState);
        }
        
        private void OnEditCtiUserInfoSecureOperationCompleted(object arg) {
            if ((this.EditCtiUserInfoSecureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditCtiUserInfoSecureCompleted(this, new EditCtiUserInfoSecureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetCtiUserInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetCtiUserInfo(string program_code, string id) {
            object[] results = this.Invoke("GetCtiUserInfo", new object[] {
                        program_code,
                        id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetCtiUserInfoAsync(string program_code, string id) {
            this.GetCtiUserInfoAsync(program_code, id, null);
        }
        
        /// <remarks/>
        public void GetCtiUserInfoAsync(string program_code, string id, object userState) {
            if ((this.GetCtiUserInfoOperationCompleted == null)) {
                this.GetCtiUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCtiUserInfoOperationCompleted);
            }
            this.InvokeAsync("GetCtiUserInfo", new object[] {
                        program_code,
                        id}, this.GetCtiUserInfoOperationCompleted, userState);
        }
        
        private void OnGetCtiUserInfoOperationCompleted(object arg) {
            if ((this.GetCtiUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCtiUserInfoCompleted(this, new GetCtiUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetCtiCompanyInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetCtiCompanyInfo(string key, string cid) {
            object[] results = this.Invoke("GetCtiCompanyInfo", new object[] {
                        key,
                        cid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetCtiCompanyInfoAsync(string key, string cid) {
            this.GetCtiCompanyInfoAsync(key, cid, null);
        }
        
        /// <remarks/>
        public void GetCtiCompanyInfoAsync(string key, string cid, object userState) {
            if ((this.GetCtiCompanyInfoOperationCompleted == null)) {
                this.GetCtiCompanyInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCtiCompanyInfoOperationCompleted);
            }
            this.InvokeAsync("GetCtiCompanyInfo", new object[] {
                        key,
                        cid}, this.GetCtiCompanyInfoOperationCompleted, userState);
        }
        
        private void OnGetCtiCompanyInfoOperationCompleted(object arg) {
            if ((this.GetCtiCompanyInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCtiCompanyInfoCompleted(this, new GetCtiCompanyInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#CheckCTIAllow", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CheckCTIAllow(string key) {
            object[] results = this.Invoke("CheckCTIAllow", new object[] {
                        key});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckCTIAllowAsync(string key) {
            this.CheckCTIAllowAsync(key, null);
        }
        
        /// <remarks/>
        public void CheckCTIAllowAsync(string key, object userState) {
            if ((this.CheckCTIAllowOperationCompleted == null)) {
                this.CheckCTIAllowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCTIAllowOperationCompleted);
            }
            this.InvokeAsync("CheckCTIAllow", new object[] {
                        key}, this.CheckCTIAllowOperationCompleted, userState);
        }
        
        private void OnCheckCTIAllowOperationCompleted(object arg) {
            if ((this.CheckCTIAllowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCTIAllowCompleted(this, new CheckCTIAllowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#DeleteProdImg", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string DeleteProdImg(string code, string imguser, string img, string state, string edate) {
            object[] results = this.Invoke("DeleteProdImg", new object[] {
                        code,
                        imguser,
                        img,
                        state,
                        edate});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteProdImgAsync(string code, string imguser, string img, string state, string edate) {
            this.DeleteProdImgAsync(code, imguser, img, state, edate, null);
        }
        
        /// <remarks/>
        public void DeleteProdImgAsync(string code, string imguser, string img, string state, string edate, object userState) {
            if ((this.DeleteProdImgOperationCompleted == null)) {
                this.DeleteProdImgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteProdImgOperationCompleted);
            }
            this.InvokeAsync("DeleteProdImg", new object[] {
                        code,
                        imguser,
                        img,
                        state,
                        edate}, this.DeleteProdImgOperationCompleted, userState);
        }
        
        private void OnDeleteProdImgOperationCompleted(object arg) {
            if ((this.DeleteProdImgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteProdImgCompleted(this, new DeleteProdImgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetSiteFAQ", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetSiteFAQ(string key, string site_code, string errmsg) {
            object[] results = this.Invoke("GetSiteFAQ", new object[] {
                        key,
                        site_code,
                        errmsg});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSiteFAQAsync(string key, string site_code, string errmsg) {
            this.GetSiteFAQAsync(key, site_code, errmsg, null);
        }
        
        /// <remarks/>
        public void GetSiteFAQAsync(string key, string site_code, string errmsg, object userState) {
            if ((this.GetSiteFAQOperationCompleted == null)) {
                this.GetSiteFAQOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteFAQOperationCompleted);
            }
            this.InvokeAsync("GetSiteFAQ", new object[] {
                        key,
                        site_code,
                        errmsg}, this.GetSiteFAQOperationCompleted, userState);
        }
        
        private void OnGetSiteFAQOperationCompleted(object arg) {
            if ((this.GetSiteFAQCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteFAQCompleted(this, new GetSiteFAQCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetEMPVenderInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetEMPVenderInfo(string code, string id, string pw) {
            object[] results = this.Invoke("GetEMPVenderInfo", new object[] {
                        code,
                        id,
                        pw});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEMPVenderInfoAsync(string code, string id, string pw) {
            this.GetEMPVenderInfoAsync(code, id, pw, null);
        }
        
        /// <remarks/>
        public void GetEMPVenderInfoAsync(string code, string id, string pw, object userState) {
            if ((this.GetEMPVenderInfoOperationCompleted == null)) {
                this.GetEMPVenderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEMPVenderInfoOperationCompleted);
            }
            this.InvokeAsync("GetEMPVenderInfo", new object[] {
                        code,
                        id,
                        pw}, this.GetEMPVenderInfoOperationCompleted, userState);
        }
        
        private void OnGetEMPVenderInfoOperationCompleted(object arg) {
            if ((this.GetEMPVenderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEMPVenderInfoCompleted(this, new GetEMPVenderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#GetPlanAldalixInfo", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetPlanAldalixInfo(string key, string site_id) {
            object[] results = this.Invoke("GetPlanAldalixInfo", new object[] {
                        key,
                        site_id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPlanAldalixInfoAsync(string key, string site_id) {
            this.GetPlanAldalixInfoAsync(key, site_id, null);
        }
        
        /// <remarks/>
        public void GetPlanAldalixInfoAsync(string key, string site_id, object userState) {
            if ((this.GetPlanAldalixInfoOperationCompleted == null)) {
                this.GetPlanAldalixInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPlanAldalixInfoOperationCompleted);
            }
            this.InvokeAsync("GetPlanAldalixInfo", new object[] {
                        key,
                        site_id}, this.GetPlanAldalixInfoOperationCompleted, userState);
        }
        
        private void OnGetPlanAldalixInfoOperationCompleted(object arg) {
            if ((this.GetPlanAldalixInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPlanAldalixInfoCompleted(this, new GetPlanAldalixInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#CheckMiscUpdate", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CheckMiscUpdate(string cid) {
            object[] results = this.Invoke("CheckMiscUpdate", new object[] {
                        cid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckMiscUpdateAsync(string cid) {
            this.CheckMiscUpdateAsync(cid, null);
        }
        
        /// <remarks/>
        public void CheckMiscUpdateAsync(string cid, object userState) {
            if ((this.CheckMiscUpdateOperationCompleted == null)) {
                this.CheckMiscUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckMiscUpdateOperationCompleted);
            }
            this.InvokeAsync("CheckMiscUpdate", new object[] {
                        cid}, this.CheckMiscUpdateOperationCompleted, userState);
        }
        
        private void OnCheckMiscUpdateOperationCompleted(object arg) {
            if ((this.CheckMiscUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckMiscUpdateCompleted(this, new CheckMiscUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#getCertInfoToGMP", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getCertInfoToGMP(string site_code) {
            object[] results = this.Invoke("getCertInfoToGMP", new object[] {
                        site_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getCertInfoToGMPAsync(string site_code) {
            this.getCertInfoToGMPAsync(site_code, null);
        }
        
        /// <remarks/>
        public void getCertInfoToGMPAsync(string site_code, object userState) {
            if ((this.getCertInfoToGMPOperationCompleted == null)) {
                this.getCertInfoToGMPOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCertInfoToGMPOperationCompleted);
            }
            this.InvokeAsync("getCertInfoToGMP", new object[] {
                        site_code}, this.getCertInfoToGMPOperationCompleted, userState);
        }
        
        private void OngetCertInfoToGMPOperationCompleted(object arg) {
            if ((this.getCertInfoToGMPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCertInfoToGMPCompleted(this, new getCertInfoToGMPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#getMallTable", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getMallTable(string site_code) {
            object[] results = this.Invoke("getMallTable", new object[] {
                        site_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getMallTableAsync(string site_code) {
            this.getMallTableAsync(site_code, null);
        }
        
        /// <remarks/>
        public void getMallTableAsync(string site_code, object userState) {
            if ((this.getMallTableOperationCompleted == null)) {
                this.getMallTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMallTableOperationCompleted);
            }
            this.InvokeAsync("getMallTable", new object[] {
                        site_code}, this.getMallTableOperationCompleted, userState);
        }
        
        private void OngetMallTableOperationCompleted(object arg) {
            if ((this.getMallTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMallTableCompleted(this, new getMallTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:ApiCommonService#apicommonservice#isFenralixId", RequestNamespace="urn:ApiCommonService", ResponseNamespace="urn:ApiCommonService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string isFenralixId(string i) {
            object[] results = this.Invoke("isFenralixId", new object[] {
                        i});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void isFenralixIdAsync(string i) {
            this.isFenralixIdAsync(i, null);
        }
        
        /// <remarks/>
        public void isFenralixIdAsync(string i, object userState) {
            if ((this.isFenralixIdOperationCompleted == null)) {
                this.isFenralixIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisFenralixIdOperationCompleted);
            }
            this.InvokeAsync("isFenralixId", new object[] {
                        i}, this.isFenralixIdOperationCompleted, userState);
        }
        
        private void OnisFenralixIdOperationCompleted(object arg) {
            if ((this.isFenralixIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isFenralixIdCompleted(this, new isFenralixIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
