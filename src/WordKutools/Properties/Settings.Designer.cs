namespace WordKutools.Properties {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SplitDocumentFilePath {
            get {
                return ((string)(this["SplitDocumentFilePath"]));
            }
            set {
                this["SplitDocumentFilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SplitDocumentNewName {
            get {
                return ((string)(this["SplitDocumentNewName"]));
            }
            set {
                this["SplitDocumentNewName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExportImagesPath {
            get {
                return ((string)(this["ExportImagesPath"]));
            }
            set {
                this["ExportImagesPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TableCaptionPrefix {
            get {
                return ((string)(this["TableCaptionPrefix"]));
            }
            set {
                this["TableCaptionPrefix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FigureCaptionPrefix {
            get {
                return ((string)(this["FigureCaptionPrefix"]));
            }
            set {
                this["FigureCaptionPrefix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EquationCaptionPrefix {
            get {
                return ((string)(this["EquationCaptionPrefix"]));
            }
            set {
                this["EquationCaptionPrefix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EquationCaptionSuffix {
            get {
                return ((string)(this["EquationCaptionSuffix"]));
            }
            set {
                this["EquationCaptionSuffix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TableCaptionVertical {
            get {
                return ((int)(this["TableCaptionVertical"]));
            }
            set {
                this["TableCaptionVertical"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TableCaptionHorizontal {
            get {
                return ((int)(this["TableCaptionHorizontal"]));
            }
            set {
                this["TableCaptionHorizontal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TableCaptionSuffix {
            get {
                return ((string)(this["TableCaptionSuffix"]));
            }
            set {
                this["TableCaptionSuffix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int EquationCaptionVertical {
            get {
                return ((int)(this["EquationCaptionVertical"]));
            }
            set {
                this["EquationCaptionVertical"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int EquationCaptionHorizontal {
            get {
                return ((int)(this["EquationCaptionHorizontal"]));
            }
            set {
                this["EquationCaptionHorizontal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FigureCaptionVertical {
            get {
                return ((int)(this["FigureCaptionVertical"]));
            }
            set {
                this["FigureCaptionVertical"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FigureCaptionSuffix {
            get {
                return ((string)(this["FigureCaptionSuffix"]));
            }
            set {
                this["FigureCaptionSuffix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ExportImageType {
            get {
                return ((int)(this["ExportImageType"]));
            }
            set {
                this["ExportImageType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ExportImageFormat {
            get {
                return ((int)(this["ExportImageFormat"]));
            }
            set {
                this["ExportImageFormat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BatchConvertPath {
            get {
                return ((string)(this["BatchConvertPath"]));
            }
            set {
                this["BatchConvertPath"] = value;
            }
        }
    }
}
