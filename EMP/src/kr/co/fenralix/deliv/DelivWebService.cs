namespace EMP.kr.co.fenralix.deliv {
    
    /// <summary>
    /// AMP 택배 서비스 (SOAP 1.1 RPC, urn:DelivService) 프록시: 로젠택배 고객사 계정 확인과 송장번호 발행.
    /// 주소는 EMP.Properties.Settings 의 EMP_kr_co_fenralix_deliv_DelivWebService.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DelivWebBinding", Namespace="urn:Deliv")]
    public class DelivWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DelivWebService() {
            this.Url = global::EMP.Properties.Settings.Default.EMP_kr_co_fenralix_deliv_DelivWebService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:DelivService#delivservice#DelivIdCheckLogen", RequestNamespace="urn:DelivService", ResponseNamespace="urn:DelivService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string DelivIdCheckLogen(string key, string id, string pw) {
            object[] results = this.Invoke("DelivIdCheckLogen", new object[] {
                        key,
                        id,
                        pw});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:DelivService#delivservice#PublishDelivLogen", RequestNamespace="urn:DelivService", ResponseNamespace="urn:DelivService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string PublishDelivLogen(string key, string order_datas, string option_data, bool test_mode) {
            object[] results = this.Invoke("PublishDelivLogen", new object[] {
                        key,
                        order_datas,
                        option_data,
                        test_mode});
            return ((string)(results[0]));
        }
    }
}
