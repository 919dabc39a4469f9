/*
 * Typed, read-only access to two application-scoped settings, the binary and the XML quotes file
 * paths, each relative to the application-data folder. Each property reads its value from the
 * ApplicationSettingsBase indexer under its own name, so the DefaultSettingValue applies unless
 * the configuration file sets another.
 */
namespace WikiquoteScreensaver.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance so that calls from several threads are
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// QuotesManager reads XmlQuotesFile through this shared instance.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The binary quotes file, relative to the user's application-data folder.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WikiquoteScreensaver\\Quotes.bin")]
        public string BinaryQuotesFile {
            get {
                // The indexer returns object, so the value is cast back to string.
                return ((string)(this["BinaryQuotesFile"]));
            }
        }
        
        /// <summary>
        /// The XML quotes file, relative to the user's application-data folder.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WikiquoteScreensaver\\Quotes.xml")]
        public string XmlQuotesFile {
            get {
                return ((string)(this["XmlQuotesFile"]));
            }
        }
    }
}
