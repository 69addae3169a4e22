namespace ZALNERO.VO.Common {
    using System.Diagnostics;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed class VOSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static VOSettings defaultInstance = ((VOSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new VOSettings())));
        
        public static VOSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int VideoCaptureTimeout {
            get {
                return ((int)(this[global::StringTable.StringLookup.Get(1016)]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int JpegCompressionLevel {
            get {
                return ((int)(this[global::StringTable.StringLookup.Get(1058)]));
            }
        }
    }
}
