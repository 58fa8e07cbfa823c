namespace Obrotro.ICA.PrintingPolicies.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.ICA.PrintingPolicies.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Formats a string with the supplied parameters using the resource culture.
        /// </summary>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }
        public static string ColorOption_color {
            get {
                return Raw.ColorOption_color;
            }
        }
        public static string ColorOption_monochrome {
            get {
                return Raw.ColorOption_monochrome;
            }
        }
        public static string CustomPaperSize {
            get {
                return Raw.CustomPaperSize;
            }
        }
        public static string DoNotAdjustDefaultPrinter {
            get {
                return Raw.DoNotAdjustDefaultPrinter;
            }
        }
        public static string DraftDPI {
            get {
                return Raw.DraftDPI;
            }
        }
        public static string DuplexOption_horizontal {
            get {
                return Raw.DuplexOption_horizontal;
            }
        }
        public static string DuplexOption_simplex {
            get {
                return Raw.DuplexOption_simplex;
            }
        }
        public static string DuplexOption_vertical {
            get {
                return Raw.DuplexOption_vertical;
            }
        }
        public static string EntireNetworkLabel {
            get {
                return Raw.EntireNetworkLabel;
            }
        }
        public static string ErrorInvalidFilter(string filter) {
            return Format(Raw.ErrorInvalidFilter, filter);
        }
        public static string ErrorInvalidNumber {
            get {
                return Raw.ErrorInvalidNumber;
            }
        }
        public static string ErrorPaperSizeInvalid(string size) {
            return Format(Raw.ErrorPaperSizeInvalid, size);
        }
        public static string ErrorUNCPath(string path) {
            return Format(Raw.ErrorUNCPath, path);
        }
        public static string ErrorValueParameterInvalidType {
            get {
                return Raw.ErrorValueParameterInvalidType;
            }
        }
        public static string HighDPI {
            get {
                return Raw.HighDPI;
            }
        }
        public static string ImageCompressionTypeEnum_LosslessCompression {
            get {
                return Raw.ImageCompressionTypeEnum_LosslessCompression;
            }
        }
        public static string ImageCompressionTypeEnum_MaximumCompression {
            get {
                return Raw.ImageCompressionTypeEnum_MaximumCompression;
            }
        }
        public static string ImageCompressionTypeEnum_MediumCompression {
            get {
                return Raw.ImageCompressionTypeEnum_MediumCompression;
            }
        }
        public static string ImageCompressionTypeEnum_MinimumCompression {
            get {
                return Raw.ImageCompressionTypeEnum_MinimumCompression;
            }
        }
        public static string ImageCompressionTypeEnum_NoCompression {
            get {
                return Raw.ImageCompressionTypeEnum_NoCompression;
            }
        }
        public static string LocalizedFontFamilyName {
            get {
                return Raw.LocalizedFontFamilyName;
            }
        }
        public static string LowDPI {
            get {
                return Raw.LowDPI;
            }
        }
        public static string MediumDPI {
            get {
                return Raw.MediumDPI;
            }
        }
        public static string OptimizationDefaultsView_Allowed {
            get {
                return Raw.OptimizationDefaultsView_Allowed;
            }
        }
        public static string OptimizationDefaultsView_Disabled {
            get {
                return Raw.OptimizationDefaultsView_Disabled;
            }
        }
        public static string OptimizationDefaultsView_Enabled {
            get {
                return Raw.OptimizationDefaultsView_Enabled;
            }
        }
        public static string OptimizationDefaultsView_FontCaching {
            get {
                return Raw.OptimizationDefaultsView_FontCaching;
            }
        }
        public static string OptimizationDefaultsView_HeavyweightCompression {
            get {
                return Raw.OptimizationDefaultsView_HeavyweightCompression;
            }
        }
        public static string OptimizationDefaultsView_ImageCaching {
            get {
                return Raw.OptimizationDefaultsView_ImageCaching;
            }
        }
        public static string OptimizationDefaultsView_ImageQuality {
            get {
                return Raw.OptimizationDefaultsView_ImageQuality;
            }
        }
        public static string OptimizationDefaultsView_NonAdminsCanModify {
            get {
                return Raw.OptimizationDefaultsView_NonAdminsCanModify;
            }
        }
        public static string OptimizationDefaultsView_NonAdminsCannotModify {
            get {
                return Raw.OptimizationDefaultsView_NonAdminsCannotModify;
            }
        }
        public static string OptimizationDefaultsView_NotAllowed {
            get {
                return Raw.OptimizationDefaultsView_NotAllowed;
            }
        }
        public static string PrinterAssignmentsDefaultPrinterClientMainPrinter {
            get {
                return Raw.PrinterAssignmentsDefaultPrinterClientMainPrinter;
            }
        }
        public static string PrinterAssignmentsDefaultPrinterDoNotAdjust {
            get {
                return Raw.PrinterAssignmentsDefaultPrinterDoNotAdjust;
            }
        }
        public static string PrinterAssignmentsDefaultPrinterNotSet {
            get {
                return Raw.PrinterAssignmentsDefaultPrinterNotSet;
            }
        }
        public static string PrinterAssignmentsFormattedValue(int total, int defs, int sess) {
            return Format(Raw.PrinterAssignmentsFormattedValue, total, defs, sess);
        }
        public static string PrinterQueryFailed(string printer) {
            return Format(Raw.PrinterQueryFailed, printer);
        }
        public static string SetDefaultPrinterToClientsMainPrinter {
            get {
                return Raw.SetDefaultPrinterToClientsMainPrinter;
            }
        }
        public static string TrueTypeOption_bitmap {
            get {
                return Raw.TrueTypeOption_bitmap;
            }
        }
        public static string TrueTypeOption_download {
            get {
                return Raw.TrueTypeOption_download;
            }
        }
        public static string TrueTypeOption_outline {
            get {
                return Raw.TrueTypeOption_outline;
            }
        }
        public static string TrueTypeOption_substitute {
            get {
                return Raw.TrueTypeOption_substitute;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        public class Raw {
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            private Raw() {
            }
            
            public static string ColorOption_color {
                get {
                    return ResourceManager.GetString("ColorOption_color", resourceCulture);
                }
            }
            
            public static string ColorOption_monochrome {
                get {
                    return ResourceManager.GetString("ColorOption_monochrome", resourceCulture);
                }
            }
            
            public static string CustomPaperSize {
                get {
                    return ResourceManager.GetString("CustomPaperSize", resourceCulture);
                }
            }
            
            public static string DoNotAdjustDefaultPrinter {
                get {
                    return ResourceManager.GetString("DoNotAdjustDefaultPrinter", resourceCulture);
                }
            }
            
            public static string DraftDPI {
                get {
                    return ResourceManager.GetString("DraftDPI", resourceCulture);
                }
            }
            
            public static string DuplexOption_horizontal {
                get {
                    return ResourceManager.GetString("DuplexOption_horizontal", resourceCulture);
                }
            }
            
            public static string DuplexOption_simplex {
                get {
                    return ResourceManager.GetString("DuplexOption_simplex", resourceCulture);
                }
            }
            
            public static string DuplexOption_vertical {
                get {
                    return ResourceManager.GetString("DuplexOption_vertical", resourceCulture);
                }
            }
            
            public static string EntireNetworkLabel {
                get {
                    return ResourceManager.GetString("EntireNetworkLabel", resourceCulture);
                }
            }
            
            public static string ErrorInvalidFilter {
                get {
                    return ResourceManager.GetString("ErrorInvalidFilter", resourceCulture);
                }
            }
            
            public static string ErrorInvalidNumber {
                get {
                    return ResourceManager.GetString("ErrorInvalidNumber", resourceCulture);
                }
            }
            
            public static string ErrorPaperSizeInvalid {
                get {
                    return ResourceManager.GetString("ErrorPaperSizeInvalid", resourceCulture);
                }
            }
            
            public static string ErrorUNCPath {
                get {
                    return ResourceManager.GetString("ErrorUNCPath", resourceCulture);
                }
            }
            
            public static string ErrorValueParameterInvalidType {
                get {
                    return ResourceManager.GetString("ErrorValueParameterInvalidType", resourceCulture);
                }
            }
            
            public static string HighDPI {
                get {
                    return ResourceManager.GetString("HighDPI", resourceCulture);
                }
            }
            
            public static string ImageCompressionTypeEnum_LosslessCompression {
                get {
                    return ResourceManager.GetString("ImageCompressionTypeEnum_LosslessCompression", resourceCulture);
                }
            }
            
            public static string ImageCompressionTypeEnum_MaximumCompression {
                get {
                    return ResourceManager.GetString("ImageCompressionTypeEnum_MaximumCompression", resourceCulture);
                }
            }
            
            public static string ImageCompressionTypeEnum_MediumCompression {
                get {
                    return ResourceManager.GetString("ImageCompressionTypeEnum_MediumCompression", resourceCulture);
                }
            }
            
            public static string ImageCompressionTypeEnum_MinimumCompression {
                get {
                    return ResourceManager.GetString("ImageCompressionTypeEnum_MinimumCompression", resourceCulture);
                }
            }
            
            public static string ImageCompressionTypeEnum_NoCompression {
                get {
                    return ResourceManager.GetString("ImageCompressionTypeEnum_NoCompression", resourceCulture);
                }
            }
            
            public static string LocalizedFontFamilyName {
                get {
                    return ResourceManager.GetString("LocalizedFontFamilyName", resourceCulture);
                }
            }
            
            public static string LowDPI {
                get {
                    return ResourceManager.GetString("LowDPI", resourceCulture);
                }
            }
            
            public static string MediumDPI {
                get {
                    return ResourceManager.GetString("MediumDPI", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_Allowed {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_Allowed", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_Disabled {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_Disabled", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_Enabled {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_Enabled", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_FontCaching {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_FontCaching", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_HeavyweightCompression {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_HeavyweightCompression", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_ImageCaching {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_ImageCaching", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_ImageQuality {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_ImageQuality", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_NonAdminsCanModify {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_NonAdminsCanModify", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_NonAdminsCannotModify {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_NonAdminsCannotModify", resourceCulture);
                }
            }
            
            public static string OptimizationDefaultsView_NotAllowed {
                get {
                    return ResourceManager.GetString("OptimizationDefaultsView_NotAllowed", resourceCulture);
                }
            }
            
            public static string PrinterAssignmentsDefaultPrinterClientMainPrinter {
                get {
                    return ResourceManager.GetString("PrinterAssignmentsDefaultPrinterClientMainPrinter", resourceCulture);
                }
            }
            
            public static string PrinterAssignmentsDefaultPrinterDoNotAdjust {
                get {
                    return ResourceManager.GetString("PrinterAssignmentsDefaultPrinterDoNotAdjust", resourceCulture);
                }
            }
            
            public static string PrinterAssignmentsDefaultPrinterNotSet {
                get {
                    return ResourceManager.GetString("PrinterAssignmentsDefaultPrinterNotSet", resourceCulture);
                }
            }
            
            public static string PrinterAssignmentsFormattedValue {
                get {
                    return ResourceManager.GetString("PrinterAssignmentsFormattedValue", resourceCulture);
                }
            }
            
            public static string PrinterQueryFailed {
                get {
                    return ResourceManager.GetString("PrinterQueryFailed", resourceCulture);
                }
            }
            
            public static string SetDefaultPrinterToClientsMainPrinter {
                get {
                    return ResourceManager.GetString("SetDefaultPrinterToClientsMainPrinter", resourceCulture);
                }
            }
            
            public static string TrueTypeOption_bitmap {
                get {
                    return ResourceManager.GetString("TrueTypeOption_bitmap", resourceCulture);
                }
            }
            
            public static string TrueTypeOption_download {
                get {
                    return ResourceManager.GetString("TrueTypeOption_download", resourceCulture);
                }
            }
            
            public static string TrueTypeOption_outline {
                get {
                    return ResourceManager.GetString("TrueTypeOption_outline", resourceCulture);
                }
            }
            
            public static string TrueTypeOption_substitute {
                get {
                    return ResourceManager.GetString("TrueTypeOption_substitute", resourceCulture);
                }
            }
        }
    }
}
