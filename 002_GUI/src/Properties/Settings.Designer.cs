namespace GUI.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string projectDirectory {
            get {
                return ((string)(this["projectDirectory"]));
            }
            set {
                this["projectDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("project.xml")]
        public string projectFilename {
            get {
                return ((string)(this["projectFilename"]));
            }
            set {
                this["projectFilename"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string projectImagesSubDirectory {
            get {
                return ((string)(this["projectImagesSubDirectory"]));
            }
            set {
                this["projectImagesSubDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("scenario.xml")]
        public string scenarioFilename {
            get {
                return ((string)(this["scenarioFilename"]));
            }
            set {
                this["scenarioFilename"] = value;
            }
        }
    }
}
