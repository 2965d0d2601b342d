namespace EMP.Properties {
    
    
    /// <summary>
    /// EMP's settings: the AMP web service addresses (Main copies EMPLicense's uuCommon/uuUpdate over the first and the
    /// update service), the error-report (Bugsnag) endpoint, the time server (AppData.GetKoreaStandardTime), the courier contract/ID
    /// checks, the Alnovio order send, the job fail log, the Beldaro code list and the CTI server; all on this machine.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/AMPWebService")]
        public string AMP_kr_co_fenralix_amp_AMPWebService {
            get {
                return ((string)(this["AMP_kr_co_fenralix_amp_AMPWebService"]));
            }
            set {
                this["AMP_kr_co_fenralix_amp_AMPWebService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/EMP_OMPService")]
        public string EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService {
            get {
                return ((string)(this["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"]));
            }
            set {
                this["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/AMPUpdateService")]
        public string EMP_update_kr_co_fenralix_amp_AMPUpdateService {
            get {
                return ((string)(this["EMP_update_kr_co_fenralix_amp_AMPUpdateService"]));
            }
            set {
                this["EMP_update_kr_co_fenralix_amp_AMPUpdateService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/AMPEntService")]
        public string EMP_ent_kr_co_fenralix_amp_AMPEntService {
            get {
                return ((string)(this["EMP_ent_kr_co_fenralix_amp_AMPEntService"]));
            }
            set {
                this["EMP_ent_kr_co_fenralix_amp_AMPEntService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/DelivWebService")]
        public string EMP_kr_co_fenralix_deliv_DelivWebService {
            get {
                return ((string)(this["EMP_kr_co_fenralix_deliv_DelivWebService"]));
            }
            set {
                this["EMP_kr_co_fenralix_deliv_DelivWebService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/EXTServiceService")]
        public string EMP_ext_kr_co_fenralix_amp_EXTServiceService {
            get {
                return ((string)(this["EMP_ext_kr_co_fenralix_amp_EXTServiceService"]));
            }
            set {
                this["EMP_ext_kr_co_fenralix_amp_EXTServiceService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/AMPDBBackupService")]
        public string EMP_dbb_kr_co_fenralix_amp_AMPDBBackupService {
            get {
                return ((string)(this["EMP_dbb_kr_co_fenralix_amp_AMPDBBackupService"]));
            }
            set {
                this["EMP_dbb_kr_co_fenralix_amp_AMPDBBackupService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BugsnagApiKey {
            get {
                return ((string)(this["BugsnagApiKey"]));
            }
            set {
                this["BugsnagApiKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/bugsnag")]
        public string BugsnagEndpoint {
            get {
                return ((string)(this["BugsnagEndpoint"]));
            }
            set {
                this["BugsnagEndpoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/amp/time/?TI=1")]
        public string TimeServerUrl {
            get {
                return ((string)(this["TimeServerUrl"]));
            }
            set {
                this["TimeServerUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/deliv-check/oci_system_check.php")]
        public string DelivCheckUrl {
            get {
                return ((string)(this["DelivCheckUrl"]));
            }
            set {
                this["DelivCheckUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/idcheck/")]
        public string IdCheckUrl {
            get {
                return ((string)(this["IdCheckUrl"]));
            }
            set {
                this["IdCheckUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/hlc/get/oci_system_check.php")]
        public string HlcCheckUrl {
            get {
                return ((string)(this["HlcCheckUrl"]));
            }
            set {
                this["HlcCheckUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/cron/order_cron_alnovio.php")]
        public string AlnovioCronUrl {
            get {
                return ((string)(this["AlnovioCronUrl"]));
            }
            set {
                this["AlnovioCronUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/failapi/fail_log.php")]
        public string FailLogUrl {
            get {
                return ((string)(this["FailLogUrl"]));
            }
            set {
                this["FailLogUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/shared/beldaro/BeldaroCode.html")]
        public string BeldaroCodeUrl {
            get {
                return ((string)(this["BeldaroCodeUrl"]));
            }
            set {
                this["BeldaroCodeUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string CtiServerIP {
            get {
                return ((string)(this["CtiServerIP"]));
            }
            set {
                this["CtiServerIP"] = value;
            }
        }
    }
}
