namespace EMP.ent.kr.co.fenralix.amp {
    
    /// <summary>
    /// AMP 기업 서비스 (SOAP 1.1 RPC, urn:EntService) 프록시: 올려둔 주문 CSV 파일을 쇼핑몰 양식에 맞춰 주문 XML 로 바꿔 줍니다.
    /// 주소는 EMP.Properties.Settings 의 EMP_ent_kr_co_fenralix_amp_AMPEntService.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AMPEntBinding", Namespace="urn:Ent")]
    public class AMPEntService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public AMPEntService() {
            this.Url = global::EMP.Properties.Settings.Default.EMP_ent_kr_co_fenralix_amp_AMPEntService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EntService#entservice#GetOrderXMLFromCSV", RequestNamespace="urn:EntService", ResponseNamespace="urn:EntService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetOrderXMLFromCSV(string key, string program_code, string mode, string site_code, string site_id, string file_url, string etc1, string etc2, string dll_code) {
            object[] results = this.Invoke("GetOrderXMLFromCSV", new object[] {
                        key,
                        program_code,
                        mode,
                        site_code,
                        site_id,
                        file_url,
                        etc1,
                        etc2,
                        dll_code});
            return ((string)(results[0]));
        }
    }
}
