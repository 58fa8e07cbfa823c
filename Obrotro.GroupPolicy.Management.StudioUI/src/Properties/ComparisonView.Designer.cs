namespace Obrotro.GroupPolicy.Management.StudioUI.Properties
{
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ComparisonView {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private ComparisonView() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.ComparisonView", typeof(ComparisonView).Assembly);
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
        /// Look up a localized string similar to Select settings to be compared.
        /// </summary>
        public static string ColumnPicker_BannerLabel {
            get {
                return Raw.ColumnPicker_BannerLabel;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Cancel.
        /// </summary>
        public static string ColumnPicker_CancelButton {
            get {
                return Raw.ColumnPicker_CancelButton;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Compare.
        /// </summary>
        public static string ColumnPicker_CompareButton {
            get {
                return Raw.ColumnPicker_CompareButton;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to (Select Object).
        /// </summary>
        public static string ColumnPicker_CompareDefault {
            get {
                return Raw.ColumnPicker_CompareDefault;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Select two settings whose values are to be compared..
        /// </summary>
        public static string ColumnPicker_InfoText {
            get {
                return Raw.ColumnPicker_InfoText;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Two settings must be specified for the comparison to proceed..
        /// </summary>
        public static string ColumnPicker_TwoObjectsRequired {
            get {
                return Raw.ColumnPicker_TwoObjectsRequired;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Select Objects.
        /// </summary>
        public static string ColumnPicker_WindowTitle {
            get {
                return Raw.ColumnPicker_WindowTitle;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Defaults.
        /// </summary>
        public static string DefaultsHeader {
            get {
                return Raw.DefaultsHeader;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to {0} (vs. {1}).
        /// </summary>
        public static string Header {
            get {
                return Raw.Header;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Select objects to compare using the Differences action..
        /// </summary>
        public static string Header_FirstTime {
            get {
                return Raw.Header_FirstTime;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to Settings.
        /// </summary>
        public static string SettingsHeader {
            get {
                return Raw.SettingsHeader;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to An X indicates that the setting is configured.
        /// </summary>
        public static string ConfiguredSettingsIcon_Tooltip {
            get {
                return Raw.ConfiguredSettingsIcon_Tooltip;
            }
        }
        
        /// <summary>
        /// Look up a localized string similar to A diamond indicates that there is a difference in the value of the setting.
        /// </summary>
        public static string DifferencesIcon_Tooltip {
            get {
                return Raw.DifferencesIcon_Tooltip;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class Raw {
            
            private Raw() {
            }
            
            /// <summary>
            /// Look up a localized string similar to Select settings to be compared.
            /// </summary>
            public static string ColumnPicker_BannerLabel {
                get {
                    return ComparisonView.ResourceManager.GetString("ColumnPicker_BannerLabel", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Cancel.
            /// </summary>
            public static string ColumnPicker_CancelButton {
                get {
                    return ComparisonView.ResourceManager.GetString("ColumnPicker_CancelButton", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Compare.
            /// </summary>
            public static string ColumnPicker_CompareButton {
                get {
                    return ComparisonView.ResourceManager.GetString("ColumnPicker_CompareButton", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to (Select Object).
            /// </summary>
            public static string ColumnPicker_CompareDefault {
                get {
                    return ComparisonView.ResourceManager.GetString("ColumnPicker_CompareDefault", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Select two settings whose values are to be compared..
            /// </summary>
            public static string ColumnPicker_InfoText {
                get {
                    return ComparisonView.ResourceManager.GetString("ColumnPicker_InfoText", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Two settings must be specified for the comparison to proceed..
            /// </summary>
            public static string ColumnPicker_TwoObjectsRequired {
                get {
                    return ComparisonView.ResourceManager.GetString("ColumnPicker_TwoObjectsRequired", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Select Objects.
            /// </summary>
            public static string ColumnPicker_WindowTitle {
                get {
                    return ComparisonView.ResourceManager.GetString("ColumnPicker_WindowTitle", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Defaults.
            /// </summary>
            public static string DefaultsHeader {
                get {
                    return ComparisonView.ResourceManager.GetString("DefaultsHeader", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to {0} (vs. {1}).
            /// </summary>
            public static string Header {
                get {
                    return ComparisonView.ResourceManager.GetString("Header", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Select objects to compare using the Differences action..
            /// </summary>
            public static string Header_FirstTime {
                get {
                    return ComparisonView.ResourceManager.GetString("Header_FirstTime", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to Settings.
            /// </summary>
            public static string SettingsHeader {
                get {
                    return ComparisonView.ResourceManager.GetString("SettingsHeader", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to An X indicates that the setting is configured.
            /// </summary>
            public static string ConfiguredSettingsIcon_Tooltip {
                get {
                    return ComparisonView.ResourceManager.GetString("ConfiguredSettingsIcon_Tooltip", ComparisonView.Culture);
                }
            }
            
            /// <summary>
            /// Look up a localized string similar to A diamond indicates that there is a difference in the value of the setting.
            /// </summary>
            public static string DifferencesIcon_Tooltip {
                get {
                    return ComparisonView.ResourceManager.GetString("DifferencesIcon_Tooltip", ComparisonView.Culture);
                }
            }
        }
    }
}
