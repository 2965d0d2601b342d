/*
 * Holds three user-scoped string settings: two web service endpoints and an engine log endpoint,
 * all reached through one shared instance. Each property reads and writes the base class indexer
 * under a key equal to its own name, and the attribute's default value is used until a saved value
 * exists. The key string must match the property name exactly, because the base indexer looks
 * settings up by that name.
 */
namespace CommonData.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once by the static initializer. Synchronized wraps the instance so that indexer
        /// reads and writes through Default are thread-safe for every caller sharing it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User scope lets the value be changed at run time and persisted per user with Save(). The
        /// WebServiceUrl marker flags the value as a service endpoint address.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/amp/AMPOMPService")]
        public string CommonData_omp_kr_co_fenralix_amp_AMPOMPService {
            get {
                // The indexer returns object, so the value is cast back to string. A key with no
                // matching setting makes the base class throw rather than return null.
                return ((string)(this["CommonData_omp_kr_co_fenralix_amp_AMPOMPService"]));
            }
            set {
                this["CommonData_omp_kr_co_fenralix_amp_AMPOMPService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/amp/AMPUpdateService")]
        public string CommonData_update_kr_co_fenralix_amp_AMPUpdateService {
            get {
                return ((string)(this["CommonData_update_kr_co_fenralix_amp_AMPUpdateService"]));
            }
            set {
                this["CommonData_update_kr_co_fenralix_amp_AMPUpdateService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/api/apiSync/Insert_log/soap")]
        public string EngineLogUrl {
            get {
                return ((string)(this["EngineLogUrl"]));
            }
            set {
                this["EngineLogUrl"] = value;
            }
        }
    }
}
