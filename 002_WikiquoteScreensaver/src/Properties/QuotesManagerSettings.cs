/*
 * Holds user-scoped search and culture preferences that are persisted through
 * ApplicationSettingsBase and reached through one shared Default instance. Each property reads or
 * writes the base indexer under a string key equal to its own name, so renaming a property without
 * its key would lose the stored value.
 */
namespace WikiquoteScreensaver.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class QuotesManagerSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized, and
        /// the instance is created once when the class is first used.
        /// </summary>
        private static QuotesManagerSettings defaultInstance = ((QuotesManagerSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new QuotesManagerSettings())));
        
        public static QuotesManagerSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// UserScopedSetting makes the value writable and stored per user, and DefaultSettingValue
        /// supplies "False" until a saved user value exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OnTheFlySearch {
            get {
                // The cast assumes the stored value is a bool, which the "False" default
                // guarantees when nothing has been saved.
                return ((bool)(this["OnTheFlySearch"]));
            }
            set {
                this["OnTheFlySearch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MatchCaseSearch {
            get {
                return ((bool)(this["MatchCaseSearch"]));
            }
            set {
                this["MatchCaseSearch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(Default)")]
        public global::System.Globalization.CultureInfo SelectedCulture {
            get {
                return ((global::System.Globalization.CultureInfo)(this["SelectedCulture"]));
            }
            set {
                // Setting a value only changes it in memory; it is written to the user's
                // configuration when Save is called on the settings object.
                this["SelectedCulture"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MatchWholeWordSearch {
            get {
                return ((bool)(this["MatchWholeWordSearch"]));
            }
            set {
                this["MatchWholeWordSearch"] = value;
            }
        }
    }
}
