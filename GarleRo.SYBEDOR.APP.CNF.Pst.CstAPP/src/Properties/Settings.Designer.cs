namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:7777/WebService/UserLoginManage.asmx")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string SYBEDOR_WebUserLoginManage_UserLoginManage {
            get {
                return ((string)(this["SYBEDOR_WebUserLoginManage_UserLoginManage"]));
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:7777/WebService/AppUserAndAdmin.asmx")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string SYBEDOR_WebAppUserAndAdmin_AppUserAndAdmin {
            get {
                return ((string)(this["SYBEDOR_WebAppUserAndAdmin_AppUserAndAdmin"]));
            }
        }
    }
}
