namespace Obrotro.GroupPolicy.Management.StudioUI.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class PolicyData {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private PolicyData() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.PolicyData", typeof(PolicyData).Assembly);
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
        /// Look up a localized string similar to Description:.
        /// </summary>
        public static string DescriptionLabel {
            get {
                return Raw.DescriptionLabel;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Is Policy Enabled:.
        /// </summary>
        public static string EnabledLabel {
            get {
                return Raw.EnabledLabel;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Name:.
        /// </summary>
        public static string NameLabel {
            get {
                return Raw.NameLabel;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Order:.
        /// </summary>
        public static string PriorityLabel {
            get {
                return Raw.PriorityLabel;
            }
        }



    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class Raw {
            
            private Raw() {
            }
            
            /// <summary>
            /// Look up a localized string similar to Description:.
            /// </summary>
            public static string DescriptionLabel {
                get {
                    return PolicyData.ResourceManager.GetString("DescriptionLabel", PolicyData.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Is Policy Enabled:.
            /// </summary>
            public static string EnabledLabel {
                get {
                    return PolicyData.ResourceManager.GetString("EnabledLabel", PolicyData.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Name:.
            /// </summary>
            public static string NameLabel {
                get {
                    return PolicyData.ResourceManager.GetString("NameLabel", PolicyData.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Order:.
            /// </summary>
            public static string PriorityLabel {
                get {
                    return PolicyData.ResourceManager.GetString("PriorityLabel", PolicyData.Culture);
                }
            }
        }
    }
}
