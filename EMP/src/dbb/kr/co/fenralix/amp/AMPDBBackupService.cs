namespace EMP.dbb.kr.co.fenralix.amp {
    
    /// <summary>
    /// AMP 공용 DB 백업 서비스 (SOAP 1.1 RPC, urn:DBBackupService) 프록시: 본사 공용 테이블의 행 수와, 그 행들을 쪽 단위로 만든 SQL.
    /// 주소는 EMP.Properties.Settings 의 EMP_dbb_kr_co_fenralix_amp_AMPDBBackupService.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AMPDBBackupBinding", Namespace="urn:DBBackup")]
    public class AMPDBBackupService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public AMPDBBackupService() {
            this.Url = global::EMP.Properties.Settings.Default.EMP_dbb_kr_co_fenralix_amp_AMPDBBackupService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:DBBackupService#dbbackupservice#GetFenralixDBSQLCount", RequestNamespace="urn:DBBackupService", ResponseNamespace="urn:DBBackupService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int GetFenralixDBSQLCount(string key, string table, string name) {
            object[] results = this.Invoke("GetFenralixDBSQLCount", new object[] {
                        key,
                        table,
                        name});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:DBBackupService#dbbackupservice#GetFenralixDBSQLPage", RequestNamespace="urn:DBBackupService", ResponseNamespace="urn:DBBackupService")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string GetFenralixDBSQLPage(string key, string table, string name, int page, int count) {
            object[] results = this.Invoke("GetFenralixDBSQLPage", new object[] {
                        key,
                        table,
                        name,
                        page,
                        count});
            return ((string)(results[0]));
        }
    }
}
