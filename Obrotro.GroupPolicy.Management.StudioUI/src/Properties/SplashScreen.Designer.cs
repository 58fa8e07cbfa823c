namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class SplashScreen {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        static SplashScreen() {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.SplashScreen", typeof(SplashScreen).Assembly);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private SplashScreen() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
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
        
        /// <summary>
        ///   Provides direct access to text, which provides the header text displayed on a warning splash screen
        /// </summary>
        public static string BadDataHeader {
            get {
                return Raw.BadDataHeader;
            }
        }
        
        /// <summary>
        ///   Provides direct access to text, which provides the body text for a warning splash screen
        /// </summary>
        public static string BadDataText {
            get {
                return Raw.BadDataText;
            }
        }
        
        /// <summary>
        ///   Provides direct access to text, which provides the body text for a warning about enabled policies having different states on computer vs. user sides
        /// </summary>
        public static string BadData_EnabledMismatch(string policyName) {
            return string.Format(Culture, Raw.BadData_EnabledMismatch, policyName);
        }
        
        /// <summary>
        ///   Provides direct access to text, which provides the body text for a warning about policies where the same filter is configured with different values on a computer vs. user sides
        /// </summary>
        public static string BadData_FilterMismatch(string policyName, string filterName, string accountValues, string machineValues) {
            return string.Format(Culture, Raw.BadData_FilterMismatch, policyName, filterName, accountValues, machineValues);
        }
        
        /// <summary>
        ///   Provides direct access to text, which provides the body text for a warning about policies which have a computer- or user-side-specific filter but no filter of the opposite category
        /// </summary>
        public static string BadData_FilterUnbalance(string policyName) {
            return string.Format(Culture, Raw.BadData_FilterUnbalance, policyName);
        }
        
        /// <summary>
        ///   Provides direct access to text, which provides the body text for a warning about a policy with a higher priority having a lesser resultant priority than a lower-priority policy
        /// </summary>
        public static string BadData_PriorityInterference(string policy1, string policy2) {
            return string.Format(Culture, Raw.BadData_PriorityInterference, policy1, policy2);
        }
        
        /// <summary>
        ///   Provides direct access to text, which provides the label for a learn-more link
        /// </summary>
        public static string LearnMoreText {
            get {
                return Raw.LearnMoreText;
            }
        }
        
        /// <summary>
        ///   Provides direct access to untranslated, culture-invariant data from
        ///     the resource. Not intended for typical consumption.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw {
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            private Raw() {
            }
            
            /// <summary>
            ///   Provides access to text, which provides the header text displayed on a warning splash screen
            /// </summary>
            public static string BadDataHeader {
                get {
                    return SplashScreen.ResourceManager.GetString("BadDataHeader", SplashScreen.Culture);
                }
            }
            
            /// <summary>
            ///   Provides access to text, which provides the body text for a warning splash screen
            /// </summary>
            public static string BadDataText {
                get {
                    return SplashScreen.ResourceManager.GetString("BadDataText", SplashScreen.Culture);
                }
            }
            
            /// <summary>
            ///   Provides access to text, which provides the body text for a warning about enabled policies having different states on computer vs. user sides
            /// </summary>
            public static string BadData_EnabledMismatch {
                get {
                    return SplashScreen.ResourceManager.GetString("BadData_EnabledMismatch", SplashScreen.Culture);
                }
            }
            
            /// <summary>
            ///   Provides access to text, which provides the body text for a warning about policies where the same filter is configured with different values on a computer vs. user sides
            /// </summary>
            public static string BadData_FilterMismatch {
                get {
                    return SplashScreen.ResourceManager.GetString("BadData_FilterMismatch", SplashScreen.Culture);
                }
            }
            
            /// <summary>
            ///   Provides access to text, which provides the body text for a warning about policies which have a computer- or user-side-specific filter but no filter of the opposite category
            /// </summary>
            public static string BadData_FilterUnbalance {
                get {
                    return SplashScreen.ResourceManager.GetString("BadData_FilterUnbalance", SplashScreen.Culture);
                }
            }
            
            /// <summary>
            ///   Provides access to text, which provides the body text for a warning about a policy with a higher priority having a lesser resultant priority than a lower-priority policy
            /// </summary>
            public static string BadData_PriorityInterference {
                get {
                    return SplashScreen.ResourceManager.GetString("BadData_PriorityInterference", SplashScreen.Culture);
                }
            }
            
            /// <summary>
            ///   Provides access to text, which provides the label for a learn-more link
            /// </summary>
            public static string LearnMoreText {
                get {
                    return SplashScreen.ResourceManager.GetString("LearnMoreText", SplashScreen.Culture);
                }
            }
        }
    }
}
