namespace EMP.emp_omp.kr.co.fenralix.amp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EMP_OMPBinding", Namespace="urn:EMP_OMP")]
    public class EMP_OMPService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetServerExcelFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeServerExcelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerPrintFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeServerPrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerFXFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeServerFXOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckFXAllowOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckHanjinAllowOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckLogenAllowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFXDetailFormatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNumberFromGKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReMakeDataTableForPrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOMPCodeMapOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerProdExcelFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeServerProdExcelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerPrintFormQxpressOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelivStatusCheckOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public EMP_OMPService() {
            this.Url = global::EMP.Properties.Settings.Default.EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService;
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
        
        public event GetServerExcelFormCompletedEventHandler GetServerExcelFormCompleted;
        
        public event MakeServerExcelCompletedEventHandler MakeServerExcelCompleted;
        
        public event GetServerPrintFormCompletedEventHandler GetServerPrintFormCompleted;
        
        public event MakeServerPrintCompletedEventHandler MakeServerPrintCompleted;
        
        public event GetServerFXFormCompletedEventHandler GetServerFXFormCompleted;
        
        public event MakeServerFXCompletedEventHandler MakeServerFXCompleted;
        
        public event CheckFXAllowCompletedEventHandler CheckFXAllowCompleted;
        
        public event CheckHanjinAllowCompletedEventHandler CheckHanjinAllowCompleted;
        
        public event CheckLogenAllowCompletedEventHandler CheckLogenAllowCompleted;
        
        public event GetFXDetailFormatCompletedEventHandler GetFXDetailFormatCompleted;
        
        public event GetNumberFromGKeyCompletedEventHandler GetNumberFromGKeyCompleted;
        
        public event GetReMakeDataTableForPrintCompletedEventHandler GetReMakeDataTableForPrintCompleted;
        
        public event GetOMPCodeMapCompletedEventHandler GetOMPCodeMapCompleted;
        
        public event GetServerProdExcelFormCompletedEventHandler GetServerProdExcelFormCompleted;
        
        public event MakeServerProdExcelCompletedEventHandler MakeServerProdExcelCompleted;
        
        public event GetServerPrintFormQxpressCompletedEventHandler GetServerPrintFormQxpressCompleted;
        
        public event DelivStatusCheckCompletedEventHandler DelivStatusCheckCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetServerExcelForm", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetServerExcelForm(string key, string program_code) {
            object[] results = this.Invoke("GetServerExcelForm", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetServerExcelFormAsync(string key, string program_code) {
            this.GetServerExcelFormAsync(key, program_code, null);
        }
        
        public void GetServerExcelFormAsync(string key, string program_code, object userState) {
            if ((this.GetServerExcelFormOperationCompleted == null)) {
                this.GetServerExcelFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerExcelFormOperationCompleted);
            }
            this.InvokeAsync("GetServerExcelForm", new object[] {
                        key,
                        program_code}, this.GetServerExcelFormOperationCompleted, userState);
        }
        
        private void OnGetServerExcelFormOperationCompleted(object arg) {
            if ((this.GetServerExcelFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerExcelFormCompleted(this, new GetServerExcelFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#MakeServerExcel", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeServerExcel(string key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeServerExcel", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeServerExcelAsync(string key, string program_code, string data, string excel_code, string bundle) {
            this.MakeServerExcelAsync(key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeServerExcelAsync(string key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeServerExcelOperationCompleted == null)) {
                this.MakeServerExcelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeServerExcelOperationCompleted);
            }
            this.InvokeAsync("MakeServerExcel", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeServerExcelOperationCompleted, userState);
        }
        
        private void OnMakeServerExcelOperationCompleted(object arg) {
            if ((this.MakeServerExcelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeServerExcelCompleted(this, new MakeServerExcelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetServerPrintForm", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetServerPrintForm(string key, string program_code) {
            object[] results = this.Invoke("GetServerPrintForm", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetServerPrintFormAsync(string key, string program_code) {
            this.GetServerPrintFormAsync(key, program_code, null);
        }
        
        public void GetServerPrintFormAsync(string key, string program_code, object userState) {
            if ((this.GetServerPrintFormOperationCompleted == null)) {
                this.GetServerPrintFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerPrintFormOperationCompleted);
            }
            this.InvokeAsync("GetServerPrintForm", new object[] {
                        key,
                        program_code}, this.GetServerPrintFormOperationCompleted, userState);
        }
        
        private void OnGetServerPrintFormOperationCompleted(object arg) {
            if ((this.GetServerPrintFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerPrintFormCompleted(this, new GetServerPrintFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#MakeServerPrint", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeServerPrint(string key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeServerPrint", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeServerPrintAsync(string key, string program_code, string data, string excel_code, string bundle) {
            this.MakeServerPrintAsync(key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeServerPrintAsync(string key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeServerPrintOperationCompleted == null)) {
                this.MakeServerPrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeServerPrintOperationCompleted);
            }
            this.InvokeAsync("MakeServerPrint", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeServerPrintOperationCompleted, userState);
        }
        
        private void OnMakeServerPrintOperationCompleted(object arg) {
            if ((this.MakeServerPrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeServerPrintCompleted(this, new MakeServerPrintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetServerFXForm", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetServerFXForm(string key, string program_code) {
            object[] results = this.Invoke("GetServerFXForm", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetServerFXFormAsync(string key, string program_code) {
            this.GetServerFXFormAsync(key, program_code, null);
        }
        
        public void GetServerFXFormAsync(string key, string program_code, object userState) {
            if ((this.GetServerFXFormOperationCompleted == null)) {
                this.GetServerFXFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerFXFormOperationCompleted);
            }
            this.InvokeAsync("GetServerFXForm", new object[] {
                        key,
                        program_code}, this.GetServerFXFormOperationCompleted, userState);
        }
        
        private void OnGetServerFXFormOperationCompleted(object arg) {
            if ((this.GetServerFXFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerFXFormCompleted(this, new GetServerFXFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#MakeServerFX", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeServerFX(string key, string program_code, string data, string excel_code, string bundle) {
            object[] results = this.Invoke("MakeServerFX", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void MakeServerFXAsync(string key, string program_code, string data, string excel_code, string bundle) {
            this.MakeServerFXAsync(key, program_code, data, excel_code, bundle, null);
        }
        
        public void MakeServerFXAsync(string key, string program_code, string data, string excel_code, string bundle, object userState) {
            if ((this.MakeServerFXOperationCompleted == null)) {
                this.MakeServerFXOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeServerFXOperationCompleted);
            }
            this.InvokeAsync("MakeServerFX", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code,
                        bundle}, this.MakeServerFXOperationCompleted, userState);
        }
        
        private void OnMakeServerFXOperationCompleted(object arg) {
            if ((this.MakeServerFXCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeServerFXCompleted(this, new MakeServerFXCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#CheckFXAllow", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CheckFXAllow(string key, string program_code, string dh_id, string dh_pw) {
            object[] results = this.Invoke("CheckFXAllow", new object[] {
                        key,
                        program_code,
                        dh_id,
                        dh_pw});
            return ((bool)(results[0]));
        }
        
        public void CheckFXAllowAsync(string key, string program_code, string dh_id, string dh_pw) {
            this.CheckFXAllowAsync(key, program_code, dh_id, dh_pw, null);
        }
        
        public void CheckFXAllowAsync(string key, string program_code, string dh_id, string dh_pw, object userState) {
            if ((this.CheckFXAllowOperationCompleted == null)) {
                this.CheckFXAllowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckFXAllowOperationCompleted);
            }
            this.InvokeAsync("CheckFXAllow", new object[] {
                        key,
                        program_code,
                        dh_id,
                        dh_pw}, this.CheckFXAllowOperationCompleted, userState);
        }
        
        private void OnCheckFXAllowOperationCompleted(object arg) {
            if ((this.CheckFXAllowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckFXAllowCompleted(this, new CheckFXAllowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#CheckHanjinAllow", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CheckHanjinAllow(string key, string program_code, string hanjin_id, string hanjin_pw) {
            object[] results = this.Invoke("CheckHanjinAllow", new object[] {
                        key,
                        program_code,
                        hanjin_id,
                        hanjin_pw});
            return ((bool)(results[0]));
        }
        
        public void CheckHanjinAllowAsync(string key, string program_code, string hanjin_id, string hanjin_pw) {
            this.CheckHanjinAllowAsync(key, program_code, hanjin_id, hanjin_pw, null);
        }
        
        public void CheckHanjinAllowAsync(string key, string program_code, string hanjin_id, string hanjin_pw, object userState) {
            if ((this.CheckHanjinAllowOperationCompleted == null)) {
                this.CheckHanjinAllowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckHanjinAllowOperationCompleted);
            }
            this.InvokeAsync("CheckHanjinAllow", new object[] {
                        key,
                        program_code,
                        hanjin_id,
                        hanjin_pw}, this.CheckHanjinAllowOperationCompleted, userState);
        }
        
        private void OnCheckHanjinAllowOperationCompleted(object arg) {
            if ((this.CheckHanjinAllowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckHanjinAllowCompleted(this, new CheckHanjinAllowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#CheckLogenAllow", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool CheckLogenAllow(string key, string program_code, string logen_id, string logen_pw) {
            object[] results = this.Invoke("CheckLogenAllow", new object[] {
                        key,
                        program_code,
                        logen_id,
                        logen_pw});
            return ((bool)(results[0]));
        }
        
        public void CheckLogenAllowAsync(string key, string program_code, string logen_id, string logen_pw) {
            this.CheckLogenAllowAsync(key, program_code, logen_id, logen_pw, null);
        }
        
        public void CheckLogenAllowAsync(string key, string program_code, string logen_id, string logen_pw, object userState) {
            if ((this.CheckLogenAllowOperationCompleted == null)) {
                this.CheckLogenAllowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLogenAllowOperationCompleted);
            }
            this.InvokeAsync("CheckLogenAllow", new object[] {
                        key,
                        program_code,
                        logen_id,
                        logen_pw}, this.CheckLogenAllowOperationCompleted, userState);
        }
        
        private void OnCheckLogenAllowOperationCompleted(object arg) {
            if ((this.CheckLogenAllowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckLogenAllowCompleted(this, new CheckLogenAllowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetFXDetailFormat", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetFXDetailFormat(string key, string program_code, string format_code) {
            object[] results = this.Invoke("GetFXDetailFormat", new object[] {
                        key,
                        program_code,
                        format_code});
            return ((string)(results[0]));
        }
        
        public void GetFXDetailFormatAsync(string key, string program_code, string format_code) {
            this.GetFXDetailFormatAsync(key, program_code, format_code, null);
        }
        
        public void GetFXDetailFormatAsync(string key, string program_code, string format_code, object userState) {
            if ((this.GetFXDetailFormatOperationCompleted == null)) {
                this.GetFXDetailFormatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFXDetailFormatOperationCompleted);
            }
            this.InvokeAsync("GetFXDetailFormat", new object[] {
                        key,
                        program_code,
                        format_code}, this.GetFXDetailFormatOperationCompleted, userState);
        }
        
        private void OnGetFXDetailFormatOperationCompleted(object arg) {
            if ((this.GetFXDetailFormatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFXDetailFormatCompleted(this, new GetFXDetailFormatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetNumberFromGKey", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetNumberFromGKey(string key, string program_code, string gkeys) {
            object[] results = this.Invoke("GetNumberFromGKey", new object[] {
                        key,
                        program_code,
                        gkeys});
            return ((string)(results[0]));
        }
        
        public void GetNumberFromGKeyAsync(string key, string program_code, string gkeys) {
            this.GetNumberFromGKeyAsync(key, program_code, gkeys, null);
        }
        
        public void GetNumberFromGKeyAsync(string key, string program_code, string gkeys, object userState) {
            if ((this.GetNumberFromGKeyOperationCompleted == null)) {
                this.GetNumberFromGKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNumberFromGKeyOperationCompleted);
            }
            this.InvokeAsync("GetNumberFromGKey", new object[] {
                        key,
                        program_code,
                        gkeys}, this.GetNumberFromGKeyOperationCompleted, userState);
        }
        
        private void OnGetNumberFromGKeyOperationCompleted(object arg) {
            if ((this.GetNumberFromGKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNumberFromGKeyCompleted(this, new GetNumberFromGKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetReMakeDataTableForPrint", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetReMakeDataTableForPrint(string key, string program_code, string data, string paper_code, string bundle) {
            object[] results = this.Invoke("GetReMakeDataTableForPrint", new object[] {
                        key,
                        program_code,
                        data,
                        paper_code,
                        bundle});
            return ((string)(results[0]));
        }
        
        public void GetReMakeDataTableForPrintAsync(string key, string program_code, string data, string paper_code, string bundle) {
            this.GetReMakeDataTableForPrintAsync(key, program_code, data, paper_code, bundle, null);
        }
        
        public void GetReMakeDataTableForPrintAsync(string key, string program_code, string data, string paper_code, string bundle, object userState) {
            if ((this.GetReMakeDataTableForPrintOperationCompleted == null)) {
                this.GetReMakeDataTableForPrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReMakeDataTableForPrintOperationCompleted);
            }
            this.InvokeAsync("GetReMakeDataTableForPrint", new object[] {
                        key,
                        program_code,
                        data,
                        paper_code,
                        bundle}, this.GetReMakeDataTableForPrintOperationCompleted, userState);
        }
        
        private void OnGetReMakeDataTableForPrintOperationCompleted(object arg) {
            if ((this.GetReMakeDataTableForPrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReMakeDataTableForPrintCompleted(this, new GetReMakeDataTableForPrintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetOMPCodeMap", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOMPCodeMap(string key, string cid, string site_code, string site_id, string data) {
            object[] results = this.Invoke("GetOMPCodeMap", new object[] {
                        key,
                        cid,
                        site_code,
                        site_id,
                        data});
            return ((string)(results[0]));
        }
        
        public void GetOMPCodeMapAsync(string key, string cid, string site_code, string site_id, string data) {
            this.GetOMPCodeMapAsync(key, cid, site_code, site_id, data, null);
        }
        
        public void GetOMPCodeMapAsync(string key, string cid, string site_code, string site_id, string data, object userState) {
            if ((this.GetOMPCodeMapOperationCompleted == null)) {
                this.GetOMPCodeMapOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOMPCodeMapOperationCompleted);
            }
            this.InvokeAsync("GetOMPCodeMap", new object[] {
                        key,
                        cid,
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
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetServerProdExcelForm", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetServerProdExcelForm(string key, string program_code) {
            object[] results = this.Invoke("GetServerProdExcelForm", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetServerProdExcelFormAsync(string key, string program_code) {
            this.GetServerProdExcelFormAsync(key, program_code, null);
        }
        
        public void GetServerProdExcelFormAsync(string key, string program_code, object userState) {
            if ((this.GetServerProdExcelFormOperationCompleted == null)) {
                this.GetServerProdExcelFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerProdExcelFormOperationCompleted);
            }
            this.InvokeAsync("GetServerProdExcelForm", new object[] {
                        key,
                        program_code}, this.GetServerProdExcelFormOperationCompleted, userState);
        }
        
        private void OnGetServerProdExcelFormOperationCompleted(object arg) {
            if ((this.GetServerProdExcelFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerProdExcelFormCompleted(this, new GetServerProdExcelFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#MakeServerProdExcel", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string MakeServerProdExcel(string key, string program_code, string data, string excel_code) {
            object[] results = this.Invoke("MakeServerProdExcel", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code});
            return ((string)(results[0]));
        }
        
        public void MakeServerProdExcelAsync(string key, string program_code, string data, string excel_code) {
            this.MakeServerProdExcelAsync(key, program_code, data, excel_code, null);
        }
        
        public void MakeServerProdExcelAsync(string key, string program_code, string data, string excel_code, object userState) {
            if ((this.MakeServerProdExcelOperationCompleted == null)) {
                this.MakeServerProdExcelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeServerProdExcelOperationCompleted);
            }
            this.InvokeAsync("MakeServerProdExcel", new object[] {
                        key,
                        program_code,
                        data,
                        excel_code}, this.MakeServerProdExcelOperationCompleted, userState);
        }
        
        private void OnMakeServerProdExcelOperationCompleted(object arg) {
            if ((this.MakeServerProdExcelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakeServerProdExcelCompleted(this, new MakeServerProdExcelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#GetServerPrintFormQxpress", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetServerPrintFormQxpress(string key, string program_code) {
            object[] results = this.Invoke("GetServerPrintFormQxpress", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        public void GetServerPrintFormQxpressAsync(string key, string program_code) {
            this.GetServerPrintFormQxpressAsync(key, program_code, null);
        }
        
        public void GetServerPrintFormQxpressAsync(string key, string program_code, object userState) {
            if ((this.GetServerPrintFormQxpressOperationCompleted == null)) {
                this.GetServerPrintFormQxpressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerPrintFormQxpressOperationCompleted);
            }
            this.InvokeAsync("GetServerPrintFormQxpress", new object[] {
                        key,
                        program_code}, this.GetServerPrintFormQxpressOperationCompleted, userState);
        }
        
        private void OnGetServerPrintFormQxpressOperationCompleted(object arg) {
            if ((this.GetServerPrintFormQxpressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerPrintFormQxpressCompleted(this, new GetServerPrintFormQxpressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EMP_OMPService#emp_ompservice#DelivStatusCheck", RequestNamespace="urn:EMP_OMPService", ResponseNamespace="urn:EMP_OMPService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string DelivStatusCheck(string key, string deliv_name) {
            object[] results = this.Invoke("DelivStatusCheck", new object[] {
                        key,
                        deliv_name});
            return ((string)(results[0]));
        }
        
        public void DelivStatusCheckAsync(string key, string deliv_name) {
            this.DelivStatusCheckAsync(key, deliv_name, null);
        }
        
        public void DelivStatusCheckAsync(string key, string deliv_name, object userState) {
            if ((this.DelivStatusCheckOperationCompleted == null)) {
                this.DelivStatusCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelivStatusCheckOperationCompleted);
            }
            this.InvokeAsync("DelivStatusCheck", new object[] {
                        key,
                        deliv_name}, this.DelivStatusCheckOperationCompleted, userState);
        }
        
        private void OnDelivStatusCheckOperationCompleted(object arg) {
            if ((this.DelivStatusCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelivStatusCheckCompleted(this, new DelivStatusCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetServerExcelFormCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetServerExcelFormCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
