namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    
    
    /// <summary>
    /// 	A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.1" +
        "2367")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class VersionSelector {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private VersionSelector() {
        }
        
        /// <summary>
        /// 	Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.VersionSelector", typeof(VersionSelector).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// 	Overrides the current thread's CurrentUICulture property for all
        /// 	resource lookups using this strongly typed resource class.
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
        /// 	Formats a string using the culture of this resource class.
        /// </summary>
        /// <param name="format">
        /// 	The composite format string.
        /// </param>
        /// <param name="args">
        /// 	An array of objects to format.
        /// </param>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }
        
        public static string AllVersions {
            get {
                return Raw.AllVersions;
            }
        }
        
        public static string AllProducts {
            get {
                return Raw.AllProducts;
            }
        }
        
        public static string MultiVersions {
            get {
                return Raw.MultiVersions;
            }
        }
        
        public static string NoVersions {
            get {
                return Raw.NoVersions;
            }
        }
        
        public static string VersionAlsace {
            get {
                return Raw.VersionAlsace;
            }
        }
        
        public static string VersionJasper {
            get {
                return Raw.VersionJasper;
            }
        }
        
        public static string VersionRhone {
            get {
                return Raw.VersionRhone;
            }
        }
        
        /// <summary>
        /// 	Provides direct access to untranslated, culture-invariant data from the
        /// 	resource. Not intended for typical consumption.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.1" +
            "2367")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class Raw {
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            private Raw() {
            }
            
            public static string AllVersions {
                get {
                    return VersionSelector.ResourceManager.GetString("AllVersions", VersionSelector.Culture);
                }
            }
            
            public static string AllProducts {
                get {
                    return VersionSelector.ResourceManager.GetString("AllProducts", VersionSelector.Culture);
                }
            }
            
            public static string MultiVersions {
                get {
                    return VersionSelector.ResourceManager.GetString("MultiVersions", VersionSelector.Culture);
                }
            }
            
            public static string NoVersions {
                get {
                    return VersionSelector.ResourceManager.GetString("NoVersions", VersionSelector.Culture);
                }
            }
            
            public static string VersionAlsace {
                get {
                    return VersionSelector.ResourceManager.GetString("VersionAlsace", VersionSelector.Culture);
                }
            }
            
            public static string VersionJasper {
                get {
                    return VersionSelector.ResourceManager.GetString("VersionJasper", VersionSelector.Culture);
                }
            }
            
            public static string VersionRhone {
                get {
                    return VersionSelector.ResourceManager.GetString("VersionRhone", VersionSelector.Culture);
                }
            }
        }
    }
}
