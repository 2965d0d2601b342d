namespace EMP.ext.kr.co.fenralix.amp {
    
    /// <summary>
    /// AMP 부가 서비스 (SOAP 1.1 RPC, urn:EXTService) 프록시: 이미지호스팅(IHT) 계정 목록과 계정 추가/수정/삭제.
    /// 주소는 EMP.Properties.Settings 의 EMP_ext_kr_co_fenralix_amp_EXTServiceService.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EXTServiceBinding", Namespace="urn:EXT")]
    public class EXTServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public EXTServiceService() {
            this.Url = global::EMP.Properties.Settings.Default.EMP_ext_kr_co_fenralix_amp_EXTServiceService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EXTService#extservice#GetIHTAcc", RequestNamespace="urn:EXTService", ResponseNamespace="urn:EXTService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetIHTAcc(string key, string program_code) {
            object[] results = this.Invoke("GetIHTAcc", new object[] {
                        key,
                        program_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:EXTService#extservice#EditIHTAcc", RequestNamespace="urn:EXTService", ResponseNamespace="urn:EXTService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool EditIHTAcc(string key, string mode, string program_code, string lcode, string id, string pw, string etc1, string myname, int pk, string etc2, string plan_code) {
            object[] results = this.Invoke("EditIHTAcc", new object[] {
                        key,
                        mode,
                        program_code,
                        lcode,
                        id,
                        pw,
                        etc1,
                        myname,
                        pk,
                        etc2,
                        plan_code});
            return ((bool)(results[0]));
        }
    }
}
