/*
 * Holds two user-scoped web-service addresses in one synchronized settings instance that every
 * caller shares: one address for the main web service and one for the update service. Each
 * property reads and writes the ApplicationSettingsBase indexer under its own key. A value set at
 * run time replaces the default attribute value for the rest of the process. The update-service
 * proxy reads its address from here in its constructor, so the address must be set before that
 * proxy is created.
 */
namespace EMPServerManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so its indexer can be used from several threads, and
        /// Default hands out this same object every time.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        // 실행 시 Program.Main 이 EMPLicense 의 uuCommon 으로 덮어씁니다.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/amp/AMPWebService")]
        public string EMPServerManager_kr_co_fenralix_amp_AMPWebService {
            get {
                // The key string must match the property name exactly, because the settings
                // indexer throws when no setting with that name is registered.
                return ((string)(this["EMPServerManager_kr_co_fenralix_amp_AMPWebService"]));
            }
            set {
                this["EMPServerManager_kr_co_fenralix_amp_AMPWebService"] = value;
            }
        }
        
        // 실행 시 Program.Main 이 EMPLicense 의 uuUpdate 로 덮어씁니다.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/amp/AMPUpdateService")]
        public string EMPServerManager_update_kr_co_fenralix_amp_AMPUpdateService {
            get {
                return ((string)(this["EMPServerManager_update_kr_co_fenralix_amp_AMPUpdateService"]));
            }
            set {
                this["EMPServerManager_update_kr_co_fenralix_amp_AMPUpdateService"] = value;
            }
        }
    }
}
