namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    internal class CommonWords {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        private static global::System.Globalization.CultureInfo _culture;

        
        private CommonWords() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.CommonWords", typeof(CommonWords).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }
        /// <summary>
        ///   Looks up a localized string similar to Account.
        /// </summary>
        public static string Account {
            get {
                return CommonWords.Raw.Account;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Settings.
        /// </summary>
        public static string AllSettings {
            get {
                return CommonWords.Raw.AllSettings;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparison.
        /// </summary>
        public static string Comparison {
            get {
                return CommonWords.Raw.Comparison;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Disabled {
            get {
                return CommonWords.Raw.Disabled;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string Enabled {
            get {
                return CommonWords.Raw.Enabled;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Policy.
        /// </summary>
        public static string GroupPolicy {
            get {
                return CommonWords.Raw.GroupPolicy;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Machine.
        /// </summary>
        public static string Machine {
            get {
                return CommonWords.Raw.Machine;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} for {1}.
        /// </summary>
        public static string Modelling {
            get {
                return CommonWords.Raw.Modelling;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the user account to model..
        /// </summary>
        public static string ModelingWizard_ErrorNoUser {
            get {
                return CommonWords.Raw.ModelingWizard_ErrorNoUser;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User, computer and filter evidence.
        /// </summary>
        public static string ModelingWizard_PageTitle {
            get {
                return CommonWords.Raw.ModelingWizard_PageTitle;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modeling wizard.
        /// </summary>
        public static string ModelingWizard_WindowTitle {
            get {
                return CommonWords.Raw.ModelingWizard_WindowTitle;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policies.
        /// </summary>
        public static string Policies {
            get {
                return CommonWords.Raw.Policies;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polilates.
        /// </summary>
        public static string Templates {
            get {
                return CommonWords.Raw.Templates;
            }
        }
        
        /// <summary>
        /// This class is used to look up raw resources; this avoids recursive calls and potential hangs caused by Visual Studio's debugger.
        /// </summary>
        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        [DebuggerNonUserCode()]
        public class Raw {
            
            private Raw() {
            }
            

            public static string Account {
                get {
                    return CommonWords.ResourceManager.GetString("Account", CommonWords.Culture);
                }
            }
            
            public static string AllSettings {
                get {
                    return CommonWords.ResourceManager.GetString("AllSettings", CommonWords.Culture);
                }
            }
            
            public static string Comparison {
                get {
                    return CommonWords.ResourceManager.GetString("Comparison", CommonWords.Culture);
                }
            }
            
            public static string Disabled {
                get {
                    return CommonWords.ResourceManager.GetString("Disabled", CommonWords.Culture);
                }
            }
            
            public static string Enabled {
                get {
                    return CommonWords.ResourceManager.GetString("Enabled", CommonWords.Culture);
                }
            }
            
            public static string GroupPolicy {
                get {
                    return CommonWords.ResourceManager.GetString("GroupPolicy", CommonWords.Culture);
                }
            }
            
            public static string Machine {
                get {
                    return CommonWords.ResourceManager.GetString("Machine", CommonWords.Culture);
                }
            }
            
            public static string Modelling {
                get {
                    return CommonWords.ResourceManager.GetString("Modelling", CommonWords.Culture);
                }
            }
            
            public static string ModelingWizard_ErrorNoUser {
                get {
                    return CommonWords.ResourceManager.GetString("ModelingWizard_ErrorNoUser", CommonWords.Culture);
                }
            }
            
            public static string ModelingWizard_PageTitle {
                get {
                    return CommonWords.ResourceManager.GetString("ModelingWizard_PageTitle", CommonWords.Culture);
                }
            }
            
            public static string ModelingWizard_WindowTitle {
                get {
                    return CommonWords.ResourceManager.GetString("ModelingWizard_WindowTitle", CommonWords.Culture);
                }
            }
            
            public static string Policies {
                get {
                    return CommonWords.ResourceManager.GetString("Policies", CommonWords.Culture);
                }
            }
            
            public static string Templates {
                get {
                    return CommonWords.ResourceManager.GetString("Templates", CommonWords.Culture);
                }
            }
        }
    }
}
