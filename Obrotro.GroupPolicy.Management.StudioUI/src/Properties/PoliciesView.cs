/*
 * Supplies the policies view with localized text, read by key from the PoliciesView resources
 * embedded in this assembly. The nested Raw class returns each text exactly as stored, through the
 * shared ResourceManager and Culture. The outer members either pass that text through or fill it
 * with arguments via Format, which uses the same Culture. Setting Culture therefore changes, for
 * every caller at once, both the language looked up and how the arguments are formatted.
 */
namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    internal class PoliciesView {
        
        /// <summary>
        /// Built on the first read of ResourceManager and then reused by every lookup in this class
        /// and in Raw.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Null until assigned. With null, lookups use the current UI culture and Format uses the
        /// current culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _culture;
        
        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private PoliciesView() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on the first lookup only. The name passed must equal the
                // embedded resource's full name, or every lookup fails.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.PoliciesView", typeof(PoliciesView).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            // This is static, so one assignment affects all later lookups and formatting here,
            // including those made through Raw.
            set {
                _culture = value;
            }
        }
        
        /// <summary>
        /// Uses Culture as the format provider. A null format, as when a missing key makes
        /// GetString return null, throws ArgumentNullException, and a placeholder index beyond the
        /// given arguments throws FormatException.
        /// </summary>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }
        
        /// <summary>
        /// The policy name becomes argument 0. For a stored text of the form "Delete {0}?", the
        /// name Sales would give "Delete Sales?".
        /// </summary>
        public static string DeletePolicyQuestion(string policyName) {
            return Format(Raw.DeletePolicyQuestion, policyName);
        }
        
        public static string ErrorDupName(string dupName) {
            return Format(Raw.ErrorDupName, dupName);
        }
        
        /// <summary>
        /// The offending characters are passed together as one string, as argument 0.
        /// </summary>
        public static string ErrorInvalidCharacters(string invalidChars) {
            return Format(Raw.ErrorInvalidCharacters, invalidChars);
        }
        
        /// <summary>
        /// Texts that take no arguments come straight from Raw without Format, so any braces in
        /// them stay as they are.
        /// </summary>
        public static string ErrorNoPolicyName {
            get {
                return Raw.ErrorNoPolicyName;
            }
        }
        
        public static string FiltersHeader {
            get {
                return Raw.FiltersHeader;
            }
        }
        
        public static string ListHeader {
            get {
                return Raw.ListHeader;
            }
        }
        
        /// <summary>
        /// The machine description is argument 0 and the account description is argument 1, so
        /// swapping the arguments swaps their places in the result.
        /// </summary>
        public static string MergedPolicyDescription(string machineDescription, string accountDescription) {
            return Format(Raw.MergedPolicyDescription, machineDescription, accountDescription);
        }
        
        public static string NoFiltersInfo {
            get {
                return Raw.NoFiltersInfo;
            }
        }
        
        public static string NoFiltersConfigured {
            get {
                return Raw.NoFiltersConfigured;
            }
        }
        
        public static string OverviewHeader {
            get {
                return Raw.OverviewHeader;
            }
        }
        
        /// <summary>
        /// The prefix is argument 0 and the name is argument 1; their order in the output depends
        /// only on the stored text.
        /// </summary>
        public static string PrefixedName(string prefix, string name) {
            return Format(Raw.PrefixedName, prefix, name);
        }
        
        public static string SettingsHeader {
            get {
                return Raw.SettingsHeader;
            }
        }
        
        public static string NoSettingsInfo {
            get {
                return Raw.NoSettingsInfo;
            }
        }
        
        /// <summary>
        ///   A specific language string resource accessor for localized strings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        public class Raw {
            
            /// <summary>
            /// Raw returns each stored text with its placeholders unfilled, or null for a missing
            /// key. The private constructor keeps Raw static-only.
            /// </summary>
            private Raw() {
            }
            
            public static string DeletePolicyQuestion {
                get {
                    // Each read makes a fresh lookup, and the ResourceManager keeps its own
                    // per-culture cache of loaded resources.
                    return ResourceManager.GetString("DeletePolicyQuestion", Culture);
                }
            }
            
            public static string ErrorDupName {
                get {
                    return ResourceManager.GetString("ErrorDupName", Culture);
                }
            }
            
            public static string ErrorInvalidCharacters {
                get {
                    return ResourceManager.GetString("ErrorInvalidCharacters", Culture);
                }
            }
            
            public static string ErrorNoPolicyName {
                get {
                    return ResourceManager.GetString("ErrorNoPolicyName", Culture);
                }
            }
            
            public static string FiltersHeader {
                get {
                    return ResourceManager.GetString("FiltersHeader", Culture);
                }
            }
            
            public static string ListHeader {
                get {
                    return ResourceManager.GetString("ListHeader", Culture);
                }
            }
            
            public static string MergedPolicyDescription {
                get {
                    return ResourceManager.GetString("MergedPolicyDescription", Culture);
                }
            }
            
            public static string NoFiltersInfo {
                get {
                    return ResourceManager.GetString("NoFiltersInfo", Culture);
                }
            }
            
            public static string NoFiltersConfigured {
                get {
                    return ResourceManager.GetString("NoFiltersConfigured", Culture);
                }
            }
            
            public static string OverviewHeader {
                get {
                    return ResourceManager.GetString("OverviewHeader", Culture);
                }
            }
            
            public static string PrefixedName {
                get {
                    return ResourceManager.GetString("PrefixedName", Culture);
                }
            }
            
            public static string SettingsHeader {
                get {
                    return ResourceManager.GetString("SettingsHeader", Culture);
                }
            }
            
            public static string NoSettingsInfo {
                get {
                    return ResourceManager.GetString("NoSettingsInfo", Culture);
                }
            }
        }
    }
}
