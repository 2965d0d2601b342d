namespace CommonData.omp.kr.co.fenralix.amp {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AMPOMPBinding", Namespace="urn:AMPOMP")]
    public class AMPOMPService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetOMPAPIKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOMPCodeMapOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOMPExcelFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeOMPExcelOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeOMPExcelBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckDelivPrintAllowOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckDelivPrintAllowNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNumberFromGKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScrapOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintFormatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOMPPrintFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeOMPPrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeOMPAMP2PrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeOMPAMP2ExcelOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShopnAccessCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMPXmlToNHNOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public AMPOMPService() {
            this.Url = global::CommonData.Properties.Settings.Default.CommonData_omp_kr_co_fenralix_amp_AMPOMPService;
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
        
        public event GetOMPAPIKeyCompletedEventHandler GetOMPAPIKeyCompleted;
        
        public event GetOMPCodeMapCompletedEventHandler GetOMPCodeMapCompleted;
        
        public event GetOMPExcelFormCompletedEventHandler GetOMPExcelFormCompleted;
        
        public event MakeOMPExcelCompletedEventHandler MakeOMPExcelCompleted;
        
        public event MakeOMPExcelBase64CompletedEventHandler MakeOMPExcelBase64Completed;
        
        public event CheckDelivPrintAllowCompletedEventHandler CheckDelivPrintAllowCompleted;
        
        public event CheckDelivPrintAllowNewCompletedEventHandler CheckDelivPrintAllowNewCompleted;
        
        public event GetNumberFromGKeyCompletedEventHandler GetNumberFromGKeyCompleted;
        
        public event ScrapOrderCompletedEventHandler ScrapOrderCompleted;
        
        public event SendOrderCompletedEventHandler SendOrderCompleted;
        
        public event GetPrintFormatCompletedEventHandler GetPrintFormatCompleted;
        
        public event GetOMPPrintFormCompletedEventHandler GetOMPPrintFormCompleted;
        
        public event MakeOMPPrintCompletedEventHandler MakeOMPPrintCompleted;
        
        public event MakeOMPAMP2PrintCompletedEventHandler MakeOMPAMP2PrintCompleted;
        
        public event MakeOMPAMP2ExcelCompletedEventHandler MakeOMPAMP2ExcelCompleted;
        
        public event ShopnAccessCodeCompletedEventHandler ShopnAccessCodeCompleted;
        
        public event EMPXmlToNHNCompletedEventHandler EMPXmlToNHNCompleted;

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#GetOMPAPIKey", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOMPAPIKey(string key, string program_code) {
            object[] results = this.Invoke("GetOMPAPIKey", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetOMPAPIKeyAsync(string key, string program_code) {
            this.GetOMPAPIKeyAsync(key, program_code, null);
        }
        
        public void GetOMPAPIKeyAsync(string key, string program_code, object userState) {
            if ((this.GetOMPAPIKeyOperationCompleted == null)) {
                this.GetOMPAPIKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOMPAPIKeyOperationCompleted);
            }
            this.InvokeAsync("GetOMPAPIKey", new object[] {
                        key,
                        program_code}, this.GetOMPAPIKeyOperationCompleted, userState);
        }
        
        private void OnGetOMPAPIKeyOperationCompleted(object arg) {
            if ((this.GetOMPAPIKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOMPAPIKeyCompleted(this, new GetOMPAPIKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#GetOMPCodeMap", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOMPCodeMap(string key, string program_code, string site_code, string site_id, string data) {
            object[] results = this.Invoke("GetOMPCodeMap", new object[] {
                        key,
                        program_code,
                        site_code,
                        site_id,
                        data});
            return ((string)(results[0]));
        }
        
        public void GetOMPCodeMapAsync(string key, string program_code, string site_code, string site_id, string data) {
            this.GetOMPCodeMapAsync(key, program_code, site_code, site_id, data, null);
        }
        
        public void GetOMPCodeMapAsync(string key, string program_code, string site_code, string site_id, string data, object userState) {
            if ((this.GetOMPCodeMapOperationCompleted == null)) {
                this.GetOMPCodeMapOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOMPCodeMapOperationCompleted);
            }
            this.InvokeAsync("GetOMPCodeMap", new object[] {
                        key,
                        program_code,
                        site_code,
                        site_id,
                        data}, this.GetOMPCodeMapOperationCompleted, userState);
        }
        
        private void OnGetOMPCodeMapOperationCompleted(object arg) {
            if ((this.GetOMPCodeMapCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOMPCodeMapCompleted(this, new GetOMPCodeMapCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#GetOMPExcelForm", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOMPExcelForm(string key, string omp_key, string program_code) {
            object[] results = this.Invoke("GetOMPExcelForm", new object[] {
                        key,
                        omp_key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetOMPExcelFormAsync(string key, string omp_key, string program_code) {
            this.GetOMPExcelFormAsync(key, omp_key, program_code, null);
        }
        
        public void GetOMPExcelFormAsync(string key, string omp_key, string program_code, object userState) {
            if ((this.GetOMPExcelFormOperationCompleted == null)) {
                this.GetOMPExcelFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOMPExcelFormOperationCompleted);
            }
            this.InvokeAsync("GetOMPExcelForm", new object[] {
                        key,
                        omp_key,
                        program_code}, this.GetOMPExcelFormOperationCompleted, userState);
        }
        
        private void OnGetOMPExcelFormOperationCompleted(object arg) {
            if ((this.GetOMPExcelFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOMPExcelFormCompleted(this, new GetOMPExcelFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#MakeOMPExcel", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeOMPExcel(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeOMPExcel", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeOMPExcelAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            this.MakeOMPExcelAsync(key, omp_key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeOMPExcelAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeOMPExcelOperationCompleted == null)) {
                this.MakeOMPExcelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeOMPExcelOperationCompleted);
            }
            this.InvokeAsync("MakeOMPExcel", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeOMPExcelOperationCompleted, userState);
        }
        
        private void OnMakeOMPExcelOperationCompleted(object arg) {
            if ((this.MakeOMPExcelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeOMPExcelCompleted(this, new MakeOMPExcelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#MakeOMPExcelBase64", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeOMPExcelBase64(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeOMPExcelBase64", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeOMPExcelBase64Async(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            this.MakeOMPExcelBase64Async(key, omp_key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeOMPExcelBase64Async(string key, string omp_key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeOMPExcelBase64OperationCompleted == null)) {
                this.MakeOMPExcelBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeOMPExcelBase64OperationCompleted);
            }
            this.InvokeAsync("MakeOMPExcelBase64", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeOMPExcelBase64OperationCompleted, userState);
        }
        
        private void OnMakeOMPExcelBase64OperationCompleted(object arg) {
            if ((this.MakeOMPExcelBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeOMPExcelBase64Completed(this, new MakeOMPExcelBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#CheckDelivPrintAllow", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CheckDelivPrintAllow(string key, string omp_key, string program_code, string dh_id, string dh_pw) {
            object[] results = this.Invoke("CheckDelivPrintAllow", new object[] {
                        key,
                        omp_key,
                        program_code,
                        dh_id,
                        dh_pw});
            return ((bool)(results[0]));
        }
        
        public void CheckDelivPrintAllowAsync(string key, string omp_key, string program_code, string dh_id, string dh_pw) {
            this.CheckDelivPrintAllowAsync(key, omp_key, program_code, dh_id, dh_pw, null);
        }
        
        public void CheckDelivPrintAllowAsync(string key, string omp_key, string program_code, string dh_id, string dh_pw, object userState) {
            if ((this.CheckDelivPrintAllowOperationCompleted == null)) {
                this.CheckDelivPrintAllowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDelivPrintAllowOperationCompleted);
            }
            this.InvokeAsync("CheckDelivPrintAllow", new object[] {
                        key,
                        omp_key,
                        program_code,
                        dh_id,
                        dh_pw}, this.CheckDelivPrintAllowOperationCompleted, userState);
        }
        
        private void OnCheckDelivPrintAllowOperationCompleted(object arg) {
            if ((this.CheckDelivPrintAllowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckDelivPrintAllowCompleted(this, new CheckDelivPrintAllowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#CheckDelivPrintAllowNew", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CheckDelivPrintAllowNew(string key, string program_code, string dh_id, string dh_pw) {
            object[] results = this.Invoke("CheckDelivPrintAllowNew", new object[] {
                        key,
                        program_code,
                        dh_id,
                        dh_pw});
            return ((bool)(results[0]));
        }
        
        public void CheckDelivPrintAllowNewAsync(string key, string program_code, string dh_id, string dh_pw) {
            this.CheckDelivPrintAllowNewAsync(key, program_code, dh_id, dh_pw, null);
        }
        
        public void CheckDelivPrintAllowNewAsync(string key, string program_code, string dh_id, string dh_pw, object userState) {
            if ((this.CheckDelivPrintAllowNewOperationCompleted == null)) {
                this.CheckDelivPrintAllowNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDelivPrintAllowNewOperationCompleted);
            }
            this.InvokeAsync("CheckDelivPrintAllowNew", new object[] {
                        key,
                        program_code,
                        dh_id,
                        dh_pw}, this.CheckDelivPrintAllowNewOperationCompleted, userState);
        }
        
        private void OnCheckDelivPrintAllowNewOperationCompleted(object arg) {
            if ((this.CheckDelivPrintAllowNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckDelivPrintAllowNewCompleted(this, new CheckDelivPrintAllowNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#GetNumberFromGKey", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetNumberFromGKey(string key, string omp_key, string program_code, string gkeys) {
            object[] results = this.Invoke("GetNumberFromGKey", new object[] {
                        key,
                        omp_key,
                        program_code,
                        gkeys});
            return ((string)(results[0]));
        }
        
        public void GetNumberFromGKeyAsync(string key, string omp_key, string program_code, string gkeys) {
            this.GetNumberFromGKeyAsync(key, omp_key, program_code, gkeys, null);
        }
        
        public void GetNumberFromGKeyAsync(string key, string omp_key, string program_code, string gkeys, object userState) {
            if ((this.GetNumberFromGKeyOperationCompleted == null)) {
                this.GetNumberFromGKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNumberFromGKeyOperationCompleted);
            }
            this.InvokeAsync("GetNumberFromGKey", new object[] {
                        key,
                        omp_key,
                        program_code,
                        gkeys}, this.GetNumberFromGKeyOperationCompleted, userState);
        }
        
        private void OnGetNumberFromGKeyOperationCompleted(object arg) {
            if ((this.GetNumberFromGKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNumberFromGKeyCompleted(this, new GetNumberFromGKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#ScrapOrder", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string ScrapOrder(string key, string omp_key, string program_code, string site_code, string site_id, bool scrap_order, bool confirm_order, int sync_etc) {
            object[] results = this.Invoke("ScrapOrder", new object[] {
                        key,
                        omp_key,
                        program_code,
                        site_code,
                        site_id,
                        scrap_order,
                        confirm_order,
                        sync_etc});
            return ((string)(results[0]));
        }
        
        public void ScrapOrderAsync(string key, string omp_key, string program_code, string site_code, string site_id, bool scrap_order, bool confirm_order, int sync_etc) {
            this.ScrapOrderAsync(key, omp_key, program_code, site_code, site_id, scrap_order, confirm_order, sync_etc, null);
        }
        
        public void ScrapOrderAsync(string key, string omp_key, string program_code, string site_code, string site_id, bool scrap_order, bool confirm_order, int sync_etc, object userState) {
            if ((this.ScrapOrderOperationCompleted == null)) {
                this.ScrapOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScrapOrderOperationCompleted);
            }
            this.InvokeAsync("ScrapOrder", new object[] {
                        key,
                        omp_key,
                        program_code,
                        site_code,
                        site_id,
                        scrap_order,
                        confirm_order,
                        sync_etc}, this.ScrapOrderOperationCompleted, userState);
        }
        
        private void OnScrapOrderOperationCompleted(object arg) {
            if ((this.ScrapOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScrapOrderCompleted(this, new ScrapOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#SendOrder", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string SendOrder(string key, string omp_key, string program_code, string site_code, string site_id, string data, bool deliv1, bool deliv2, bool deliv3) {
            object[] results = this.Invoke("SendOrder", new object[] {
                        key,
                        omp_key,
                        program_code,
                        site_code,
                        site_id,
                        data,
                        deliv1,
                        deliv2,
                        deliv3});
            return ((string)(results[0]));
        }
        
        public void SendOrderAsync(string key, string omp_key, string program_code, string site_code, string site_id, string data, bool deliv1, bool deliv2, bool deliv3) {
            this.SendOrderAsync(key, omp_key, program_code, site_code, site_id, data, deliv1, deliv2, deliv3, null);
        }
        
        public void SendOrderAsync(string key, string omp_key, string program_code, string site_code, string site_id, string data, bool deliv1, bool deliv2, bool deliv3, object userState) {
            if ((this.SendOrderOperationCompleted == null)) {
                this.SendOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendOrderOperationCompleted);
            }
            this.InvokeAsync("SendOrder", new object[] {
                        key,
                        omp_key,
                        program_code,
                        site_code,
                        site_id,
                        data,
                        deliv1,
                        deliv2,
                        deliv3}, this.SendOrderOperationCompleted, userState);
        }
        
        private void OnSendOrderOperationCompleted(object arg) {
            if ((this.SendOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendOrderCompleted(this, new SendOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#GetPrintFormat", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetPrintFormat(string key, string omp_key, string program_code, string format_code) {
            object[] results = this.Invoke("GetPrintFormat", new object[] {
                        key,
                        omp_key,
                        program_code,
                        format_code});
            return ((string)(results[0]));
        }
        
        public void GetPrintFormatAsync(string key, string omp_key, string program_code, string format_code) {
            this.GetPrintFormatAsync(key, omp_key, program_code, format_code, null);
        }
        
        public void GetPrintFormatAsync(string key, string omp_key, string program_code, string format_code, object userState) {
            if ((this.GetPrintFormatOperationCompleted == null)) {
                this.GetPrintFormatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintFormatOperationCompleted);
            }
            this.InvokeAsync("GetPrintFormat", new object[] {
                        key,
                        omp_key,
                        program_code,
                        format_code}, this.GetPrintFormatOperationCompleted, userState);
        }
        
        private void OnGetPrintFormatOperationCompleted(object arg) {
            if ((this.GetPrintFormatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintFormatCompleted(this, new GetPrintFormatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#GetOMPPrintForm", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOMPPrintForm(string key, string omp_key, string program_code) {
            object[] results = this.Invoke("GetOMPPrintForm", new object[] {
                        key,
                        omp_key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetOMPPrintFormAsync(string key, string omp_key, string program_code) {
            this.GetOMPPrintFormAsync(key, omp_key, program_code, null);
        }
        
        public void GetOMPPrintFormAsync(string key, string omp_key, string program_code, object userState) {
            if ((this.GetOMPPrintFormOperationCompleted == null)) {
                this.GetOMPPrintFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOMPPrintFormOperationCompleted);
            }
            this.InvokeAsync("GetOMPPrintForm", new object[] {
                        key,
                        omp_key,
                        program_code}, this.GetOMPPrintFormOperationCompleted, userState);
        }
        
        private void OnGetOMPPrintFormOperationCompleted(object arg) {
            if ((this.GetOMPPrintFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOMPPrintFormCompleted(this, new GetOMPPrintFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#MakeOMPPrint", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeOMPPrint(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeOMPPrint", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeOMPPrintAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            this.MakeOMPPrintAsync(key, omp_key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeOMPPrintAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeOMPPrintOperationCompleted == null)) {
                this.MakeOMPPrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeOMPPrintOperationCompleted);
            }
            this.InvokeAsync("MakeOMPPrint", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeOMPPrintOperationCompleted, userState);
        }
        
        private void OnMakeOMPPrintOperationCompleted(object arg) {
            if ((this.MakeOMPPrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeOMPPrintCompleted(this, new MakeOMPPrintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#MakeOMPAMP2Print", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeOMPAMP2Print(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeOMPAMP2Print", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeOMPAMP2PrintAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            this.MakeOMPAMP2PrintAsync(key, omp_key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeOMPAMP2PrintAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeOMPAMP2PrintOperationCompleted == null)) {
                this.MakeOMPAMP2PrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeOMPAMP2PrintOperationCompleted);
            }
            this.InvokeAsync("MakeOMPAMP2Print", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeOMPAMP2PrintOperationCompleted, userState);
        }
        
        private void OnMakeOMPAMP2PrintOperationCompleted(object arg) {
            if ((this.MakeOMPAMP2PrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeOMPAMP2PrintCompleted(this, new MakeOMPAMP2PrintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#MakeOMPAMP2Excel", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeOMPAMP2Excel(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeOMPAMP2Excel", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeOMPAMP2ExcelAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle) {
            this.MakeOMPAMP2ExcelAsync(key, omp_key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeOMPAMP2ExcelAsync(string key, string omp_key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeOMPAMP2ExcelOperationCompleted == null)) {
                this.MakeOMPAMP2ExcelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeOMPAMP2ExcelOperationCompleted);
            }
            this.InvokeAsync("MakeOMPAMP2Excel", new object[] {
                        key,
                        omp_key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeOMPAMP2ExcelOperationCompleted, userState);
        }
        
        private void OnMakeOMPAMP2ExcelOperationCompleted(object arg) {
            if ((this.MakeOMPAMP2ExcelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeOMPAMP2ExcelCompleted(this, new MakeOMPAMP2ExcelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#ShopnAccessCode", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string ShopnAccessCode(string account_code, string cate, string id, string etc3) {
            object[] results = this.Invoke("ShopnAccessCode", new object[] {
                        account_code,
                        cate,
                        id,
                        etc3});
            return ((string)(results[0]));
        }
        
        public void ShopnAccessCodeAsync(string account_code, string cate, string id, string etc3) {
            this.ShopnAccessCodeAsync(account_code, cate, id, etc3, null);
        }
        
        public void ShopnAccessCodeAsync(string account_code, string cate, string id, string etc3, object userState) {
            if ((this.ShopnAccessCodeOperationCompleted == null)) {
                this.ShopnAccessCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShopnAccessCodeOperationCompleted);
            }
            this.InvokeAsync("ShopnAccessCode", new object[] {
                        account_code,
                        cate,
                        id,
                        etc3}, this.ShopnAccessCodeOperationCompleted, userState);
        }
        
        private void OnShopnAccessCodeOperationCompleted(object arg) {
            if ((this.ShopnAccessCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ShopnAccessCodeCompleted(this, new ShopnAccessCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:OMPService#ompservice#EMPXmlToNHN", RequestNamespace="urn:OMPService", ResponseNamespace="urn:OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string EMPXmlToNHN(string key, string url, string service, string operation, string version, string type, string xmldata, string debug) {
            object[] results = this.Invoke("EMPXmlToNHN", new object[] {
                        key,
                        url,
                        service,
                        operation,
                        version,
                        type,
                        xmldata,
                        debug});
            return ((string)(results[0]));
        }
        
        public void EMPXmlToNHNAsync(string key, string url, string service, string operation, string version, string type, string xmldata, string debug) {
            this.EMPXmlToNHNAsync(key, url, service, operation, version, type, xmldata, debug, null);
        }
        
        public void EMPXmlToNHNAsync(string key, string url, string service, string operation, string version, string type, string xmldata, string debug, object userState) {
            if ((this.EMPXmlToNHNOperationCompleted == null)) {
                this.EMPXmlToNHNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMPXmlToNHNOperationCompleted);
            }
            this.InvokeAsync("EMPXmlToNHN", new object[] {
                        key,
                        url,
                        service,
                        operation,
                        version,
                        type,
                        xmldata,
                        debug}, this.EMPXmlToNHNOperationCompleted, userState);
        }
        
        private void OnEMPXmlToNHNOperationCompleted(object arg) {
            if ((this.EMPXmlToNHNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EMPXmlToNHNCompleted(this, new EMPXmlToNHNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
