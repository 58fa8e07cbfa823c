namespace Obrotro.ICA.PrintingPolicies.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class PrinterPaperStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private PrinterPaperStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.ICA.PrintingPolicies.Properties.PrinterPaperStrings", typeof(PrinterPaperStrings).Assembly);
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
        public static string DMPAPER_10X11 {
            get {
                return Raw.DMPAPER_10X11;
            }
        }
        public static string DMPAPER_10X14 {
            get {
                return Raw.DMPAPER_10X14;
            }
        }
        public static string DMPAPER_11X17 {
            get {
                return Raw.DMPAPER_11X17;
            }
        }
        public static string DMPAPER_12X11 {
            get {
                return Raw.DMPAPER_12X11;
            }
        }
        public static string DMPAPER_15X11 {
            get {
                return Raw.DMPAPER_15X11;
            }
        }
        public static string DMPAPER_9X11 {
            get {
                return Raw.DMPAPER_9X11;
            }
        }
        public static string DMPAPER_A2 {
            get {
                return Raw.DMPAPER_A2;
            }
        }
        public static string DMPAPER_A3 {
            get {
                return Raw.DMPAPER_A3;
            }
        }
        public static string DMPAPER_A3_EXTRA {
            get {
                return Raw.DMPAPER_A3_EXTRA;
            }
        }
        public static string DMPAPER_A3_EXTRA_TRANSVERSE {
            get {
                return Raw.DMPAPER_A3_EXTRA_TRANSVERSE;
            }
        }
        public static string DMPAPER_A3_ROTATED {
            get {
                return Raw.DMPAPER_A3_ROTATED;
            }
        }
        public static string DMPAPER_A3_TRANSVERSE {
            get {
                return Raw.DMPAPER_A3_TRANSVERSE;
            }
        }
        public static string DMPAPER_A4 {
            get {
                return Raw.DMPAPER_A4;
            }
        }
        public static string DMPAPER_A4SMALL {
            get {
                return Raw.DMPAPER_A4SMALL;
            }
        }
        public static string DMPAPER_A4_EXTRA {
            get {
                return Raw.DMPAPER_A4_EXTRA;
            }
        }
        public static string DMPAPER_A4_PLUS {
            get {
                return Raw.DMPAPER_A4_PLUS;
            }
        }
        public static string DMPAPER_A4_ROTATED {
            get {
                return Raw.DMPAPER_A4_ROTATED;
            }
        }
        public static string DMPAPER_A4_TRANSVERSE {
            get {
                return Raw.DMPAPER_A4_TRANSVERSE;
            }
        }
        public static string DMPAPER_A5 {
            get {
                return Raw.DMPAPER_A5;
            }
        }
        public static string DMPAPER_A5_EXTRA {
            get {
                return Raw.DMPAPER_A5_EXTRA;
            }
        }
        public static string DMPAPER_A5_ROTATED {
            get {
                return Raw.DMPAPER_A5_ROTATED;
            }
        }
        public static string DMPAPER_A5_TRANSVERSE {
            get {
                return Raw.DMPAPER_A5_TRANSVERSE;
            }
        }
        public static string DMPAPER_A6 {
            get {
                return Raw.DMPAPER_A6;
            }
        }
        public static string DMPAPER_A6_ROTATED {
            get {
                return Raw.DMPAPER_A6_ROTATED;
            }
        }
        public static string DMPAPER_A_PLUS {
            get {
                return Raw.DMPAPER_A_PLUS;
            }
        }
        public static string DMPAPER_B4 {
            get {
                return Raw.DMPAPER_B4;
            }
        }
        public static string DMPAPER_B4_JIS_ROTATED {
            get {
                return Raw.DMPAPER_B4_JIS_ROTATED;
            }
        }
        public static string DMPAPER_B5 {
            get {
                return Raw.DMPAPER_B5;
            }
        }
        public static string DMPAPER_B5_EXTRA {
            get {
                return Raw.DMPAPER_B5_EXTRA;
            }
        }
        public static string DMPAPER_B5_JIS_ROTATED {
            get {
                return Raw.DMPAPER_B5_JIS_ROTATED;
            }
        }
        public static string DMPAPER_B5_TRANSVERSE {
            get {
                return Raw.DMPAPER_B5_TRANSVERSE;
            }
        }
        public static string DMPAPER_B6_JIS {
            get {
                return Raw.DMPAPER_B6_JIS;
            }
        }
        public static string DMPAPER_B6_JIS_ROTATED {
            get {
                return Raw.DMPAPER_B6_JIS_ROTATED;
            }
        }
        public static string DMPAPER_B_PLUS {
            get {
                return Raw.DMPAPER_B_PLUS;
            }
        }
        public static string DMPAPER_CSHEET {
            get {
                return Raw.DMPAPER_CSHEET;
            }
        }
        public static string DMPAPER_DBL_JAPANESE_POSTCARD {
            get {
                return Raw.DMPAPER_DBL_JAPANESE_POSTCARD;
            }
        }
        public static string DMPAPER_DBL_JAPANESE_POSTCARD_ROTATED {
            get {
                return Raw.DMPAPER_DBL_JAPANESE_POSTCARD_ROTATED;
            }
        }
        public static string DMPAPER_DSHEET {
            get {
                return Raw.DMPAPER_DSHEET;
            }
        }
        public static string DMPAPER_ENV_10 {
            get {
                return Raw.DMPAPER_ENV_10;
            }
        }
        public static string DMPAPER_ENV_11 {
            get {
                return Raw.DMPAPER_ENV_11;
            }
        }
        public static string DMPAPER_ENV_12 {
            get {
                return Raw.DMPAPER_ENV_12;
            }
        }
        public static string DMPAPER_ENV_14 {
            get {
                return Raw.DMPAPER_ENV_14;
            }
        }
        public static string DMPAPER_ENV_9 {
            get {
                return Raw.DMPAPER_ENV_9;
            }
        }
        public static string DMPAPER_ENV_B4 {
            get {
                return Raw.DMPAPER_ENV_B4;
            }
        }
        public static string DMPAPER_ENV_B5 {
            get {
                return Raw.DMPAPER_ENV_B5;
            }
        }
        public static string DMPAPER_ENV_B6 {
            get {
                return Raw.DMPAPER_ENV_B6;
            }
        }
        public static string DMPAPER_ENV_C3 {
            get {
                return Raw.DMPAPER_ENV_C3;
            }
        }
        public static string DMPAPER_ENV_C4 {
            get {
                return Raw.DMPAPER_ENV_C4;
            }
        }
        public static string DMPAPER_ENV_C5 {
            get {
                return Raw.DMPAPER_ENV_C5;
            }
        }
        public static string DMPAPER_ENV_C6 {
            get {
                return Raw.DMPAPER_ENV_C6;
            }
        }
        public static string DMPAPER_ENV_C65 {
            get {
                return Raw.DMPAPER_ENV_C65;
            }
        }
        public static string DMPAPER_ENV_DL {
            get {
                return Raw.DMPAPER_ENV_DL;
            }
        }
        public static string DMPAPER_ENV_INVITE {
            get {
                return Raw.DMPAPER_ENV_INVITE;
            }
        }
        public static string DMPAPER_ENV_ITALY {
            get {
                return Raw.DMPAPER_ENV_ITALY;
            }
        }
        public static string DMPAPER_ENV_MONARCH {
            get {
                return Raw.DMPAPER_ENV_MONARCH;
            }
        }
        public static string DMPAPER_ENV_PERSONAL {
            get {
                return Raw.DMPAPER_ENV_PERSONAL;
            }
        }
        public static string DMPAPER_ESHEET {
            get {
                return Raw.DMPAPER_ESHEET;
            }
        }
        public static string DMPAPER_EXECUTIVE {
            get {
                return Raw.DMPAPER_EXECUTIVE;
            }
        }
        public static string DMPAPER_FANFOLD_LGL_GERMAN {
            get {
                return Raw.DMPAPER_FANFOLD_LGL_GERMAN;
            }
        }
        public static string DMPAPER_FANFOLD_STD_GERMAN {
            get {
                return Raw.DMPAPER_FANFOLD_STD_GERMAN;
            }
        }
        public static string DMPAPER_FANFOLD_US {
            get {
                return Raw.DMPAPER_FANFOLD_US;
            }
        }
        public static string DMPAPER_FOLIO {
            get {
                return Raw.DMPAPER_FOLIO;
            }
        }
        public static string DMPAPER_ISO_B4 {
            get {
                return Raw.DMPAPER_ISO_B4;
            }
        }
        public static string DMPAPER_JAPANESE_POSTCARD {
            get {
                return Raw.DMPAPER_JAPANESE_POSTCARD;
            }
        }
        public static string DMPAPER_JAPANESE_POSTCARD_ROTATED {
            get {
                return Raw.DMPAPER_JAPANESE_POSTCARD_ROTATED;
            }
        }
        public static string DMPAPER_JENV_CHOU3 {
            get {
                return Raw.DMPAPER_JENV_CHOU3;
            }
        }
        public static string DMPAPER_JENV_CHOU3_ROTATED {
            get {
                return Raw.DMPAPER_JENV_CHOU3_ROTATED;
            }
        }
        public static string DMPAPER_JENV_CHOU4 {
            get {
                return Raw.DMPAPER_JENV_CHOU4;
            }
        }
        public static string DMPAPER_JENV_CHOU4_ROTATED {
            get {
                return Raw.DMPAPER_JENV_CHOU4_ROTATED;
            }
        }
        public static string DMPAPER_JENV_KAKU2 {
            get {
                return Raw.DMPAPER_JENV_KAKU2;
            }
        }
        public static string DMPAPER_JENV_KAKU2_ROTATED {
            get {
                return Raw.DMPAPER_JENV_KAKU2_ROTATED;
            }
        }
        public static string DMPAPER_JENV_KAKU3 {
            get {
                return Raw.DMPAPER_JENV_KAKU3;
            }
        }
        public static string DMPAPER_JENV_KAKU3_ROTATED {
            get {
                return Raw.DMPAPER_JENV_KAKU3_ROTATED;
            }
        }
        public static string DMPAPER_JENV_YOU4 {
            get {
                return Raw.DMPAPER_JENV_YOU4;
            }
        }
        public static string DMPAPER_JENV_YOU4_ROTATED {
            get {
                return Raw.DMPAPER_JENV_YOU4_ROTATED;
            }
        }
        public static string DMPAPER_LEDGER {
            get {
                return Raw.DMPAPER_LEDGER;
            }
        }
        public static string DMPAPER_LEGAL {
            get {
                return Raw.DMPAPER_LEGAL;
            }
        }
        public static string DMPAPER_LEGAL_EXTRA {
            get {
                return Raw.DMPAPER_LEGAL_EXTRA;
            }
        }
        public static string DMPAPER_LETTER {
            get {
                return Raw.DMPAPER_LETTER;
            }
        }
        public static string DMPAPER_LETTERSMALL {
            get {
                return Raw.DMPAPER_LETTERSMALL;
            }
        }
        public static string DMPAPER_LETTER_EXTRA {
            get {
                return Raw.DMPAPER_LETTER_EXTRA;
            }
        }
        public static string DMPAPER_LETTER_EXTRA_TRANSVERSE {
            get {
                return Raw.DMPAPER_LETTER_EXTRA_TRANSVERSE;
            }
        }
        public static string DMPAPER_LETTER_PLUS {
            get {
                return Raw.DMPAPER_LETTER_PLUS;
            }
        }
        public static string DMPAPER_LETTER_ROTATED {
            get {
                return Raw.DMPAPER_LETTER_ROTATED;
            }
        }
        public static string DMPAPER_LETTER_TRANSVERSE {
            get {
                return Raw.DMPAPER_LETTER_TRANSVERSE;
            }
        }
        public static string DMPAPER_NOTE {
            get {
                return Raw.DMPAPER_NOTE;
            }
        }
        public static string DMPAPER_P16K {
            get {
                return Raw.DMPAPER_P16K;
            }
        }
        public static string DMPAPER_P16K_ROTATED {
            get {
                return Raw.DMPAPER_P16K_ROTATED;
            }
        }
        public static string DMPAPER_P32K {
            get {
                return Raw.DMPAPER_P32K;
            }
        }
        public static string DMPAPER_P32KBIG {
            get {
                return Raw.DMPAPER_P32KBIG;
            }
        }
        public static string DMPAPER_P32KBIG_ROTATED {
            get {
                return Raw.DMPAPER_P32KBIG_ROTATED;
            }
        }
        public static string DMPAPER_P32K_ROTATED {
            get {
                return Raw.DMPAPER_P32K_ROTATED;
            }
        }
        public static string DMPAPER_PENV_1 {
            get {
                return Raw.DMPAPER_PENV_1;
            }
        }
        public static string DMPAPER_PENV_10 {
            get {
                return Raw.DMPAPER_PENV_10;
            }
        }
        public static string DMPAPER_PENV_10_ROTATED {
            get {
                return Raw.DMPAPER_PENV_10_ROTATED;
            }
        }
        public static string DMPAPER_PENV_1_ROTATED {
            get {
                return Raw.DMPAPER_PENV_1_ROTATED;
            }
        }
        public static string DMPAPER_PENV_2 {
            get {
                return Raw.DMPAPER_PENV_2;
            }
        }
        public static string DMPAPER_PENV_2_ROTATED {
            get {
                return Raw.DMPAPER_PENV_2_ROTATED;
            }
        }
        public static string DMPAPER_PENV_3 {
            get {
                return Raw.DMPAPER_PENV_3;
            }
        }
        public static string DMPAPER_PENV_3_ROTATED {
            get {
                return Raw.DMPAPER_PENV_3_ROTATED;
            }
        }
        public static string DMPAPER_PENV_4 {
            get {
                return Raw.DMPAPER_PENV_4;
            }
        }
        public static string DMPAPER_PENV_4_ROTATED {
            get {
                return Raw.DMPAPER_PENV_4_ROTATED;
            }
        }
        public static string DMPAPER_PENV_5 {
            get {
                return Raw.DMPAPER_PENV_5;
            }
        }
        public static string DMPAPER_PENV_5_ROTATED {
            get {
                return Raw.DMPAPER_PENV_5_ROTATED;
            }
        }
        public static string DMPAPER_PENV_6 {
            get {
                return Raw.DMPAPER_PENV_6;
            }
        }
        public static string DMPAPER_PENV_6_ROTATED {
            get {
                return Raw.DMPAPER_PENV_6_ROTATED;
            }
        }
        public static string DMPAPER_PENV_7 {
            get {
                return Raw.DMPAPER_PENV_7;
            }
        }
        public static string DMPAPER_PENV_7_ROTATED {
            get {
                return Raw.DMPAPER_PENV_7_ROTATED;
            }
        }
        public static string DMPAPER_PENV_8 {
            get {
                return Raw.DMPAPER_PENV_8;
            }
        }
        public static string DMPAPER_PENV_8_ROTATED {
            get {
                return Raw.DMPAPER_PENV_8_ROTATED;
            }
        }
        public static string DMPAPER_PENV_9 {
            get {
                return Raw.DMPAPER_PENV_9;
            }
        }
        public static string DMPAPER_PENV_9_ROTATED {
            get {
                return Raw.DMPAPER_PENV_9_ROTATED;
            }
        }
        public static string DMPAPER_QUARTO {
            get {
                return Raw.DMPAPER_QUARTO;
            }
        }
        public static string DMPAPER_RESERVED_48 {
            get {
                return Raw.DMPAPER_RESERVED_48;
            }
        }
        public static string DMPAPER_RESERVED_49 {
            get {
                return Raw.DMPAPER_RESERVED_49;
            }
        }
        public static string DMPAPER_STATEMENT {
            get {
                return Raw.DMPAPER_STATEMENT;
            }
        }
        public static string DMPAPER_TABLOID {
            get {
                return Raw.DMPAPER_TABLOID;
            }
        }
        public static string DMPAPER_TABLOID_EXTRA {
            get {
                return Raw.DMPAPER_TABLOID_EXTRA;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        public class Raw {
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            private Raw() {
            }
            
            public static string DMPAPER_10X11 {
                get {
                    return ResourceManager.GetString("DMPAPER_10X11", resourceCulture);
                }
            }
            
            public static string DMPAPER_10X14 {
                get {
                    return ResourceManager.GetString("DMPAPER_10X14", resourceCulture);
                }
            }
            
            public static string DMPAPER_11X17 {
                get {
                    return ResourceManager.GetString("DMPAPER_11X17", resourceCulture);
                }
            }
            
            public static string DMPAPER_12X11 {
                get {
                    return ResourceManager.GetString("DMPAPER_12X11", resourceCulture);
                }
            }
            
            public static string DMPAPER_15X11 {
                get {
                    return ResourceManager.GetString("DMPAPER_15X11", resourceCulture);
                }
            }
            
            public static string DMPAPER_9X11 {
                get {
                    return ResourceManager.GetString("DMPAPER_9X11", resourceCulture);
                }
            }
            
            public static string DMPAPER_A2 {
                get {
                    return ResourceManager.GetString("DMPAPER_A2", resourceCulture);
                }
            }
            
            public static string DMPAPER_A3 {
                get {
                    return ResourceManager.GetString("DMPAPER_A3", resourceCulture);
                }
            }
            
            public static string DMPAPER_A3_EXTRA {
                get {
                    return ResourceManager.GetString("DMPAPER_A3_EXTRA", resourceCulture);
                }
            }
            
            public static string DMPAPER_A3_EXTRA_TRANSVERSE {
                get {
                    return ResourceManager.GetString("DMPAPER_A3_EXTRA_TRANSVERSE", resourceCulture);
                }
            }
            
            public static string DMPAPER_A3_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_A3_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_A3_TRANSVERSE {
                get {
                    return ResourceManager.GetString("DMPAPER_A3_TRANSVERSE", resourceCulture);
                }
            }
            
            public static string DMPAPER_A4 {
                get {
                    return ResourceManager.GetString("DMPAPER_A4", resourceCulture);
                }
            }
            
            public static string DMPAPER_A4SMALL {
                get {
                    return ResourceManager.GetString("DMPAPER_A4SMALL", resourceCulture);
                }
            }
            
            public static string DMPAPER_A4_EXTRA {
                get {
                    return ResourceManager.GetString("DMPAPER_A4_EXTRA", resourceCulture);
                }
            }
            
            public static string DMPAPER_A4_PLUS {
                get {
                    return ResourceManager.GetString("DMPAPER_A4_PLUS", resourceCulture);
                }
            }
            
            public static string DMPAPER_A4_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_A4_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_A4_TRANSVERSE {
                get {
                    return ResourceManager.GetString("DMPAPER_A4_TRANSVERSE", resourceCulture);
                }
            }
            
            public static string DMPAPER_A5 {
                get {
                    return ResourceManager.GetString("DMPAPER_A5", resourceCulture);
                }
            }
            
            public static string DMPAPER_A5_EXTRA {
                get {
                    return ResourceManager.GetString("DMPAPER_A5_EXTRA", resourceCulture);
                }
            }
            
            public static string DMPAPER_A5_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_A5_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_A5_TRANSVERSE {
                get {
                    return ResourceManager.GetString("DMPAPER_A5_TRANSVERSE", resourceCulture);
                }
            }
            
            public static string DMPAPER_A6 {
                get {
                    return ResourceManager.GetString("DMPAPER_A6", resourceCulture);
                }
            }
            
            public static string DMPAPER_A6_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_A6_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_A_PLUS {
                get {
                    return ResourceManager.GetString("DMPAPER_A_PLUS", resourceCulture);
                }
            }
            
            public static string DMPAPER_B4 {
                get {
                    return ResourceManager.GetString("DMPAPER_B4", resourceCulture);
                }
            }
            
            public static string DMPAPER_B4_JIS_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_B4_JIS_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_B5 {
                get {
                    return ResourceManager.GetString("DMPAPER_B5", resourceCulture);
                }
            }
            
            public static string DMPAPER_B5_EXTRA {
                get {
                    return ResourceManager.GetString("DMPAPER_B5_EXTRA", resourceCulture);
                }
            }
            
            public static string DMPAPER_B5_JIS_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_B5_JIS_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_B5_TRANSVERSE {
                get {
                    return ResourceManager.GetString("DMPAPER_B5_TRANSVERSE", resourceCulture);
                }
            }
            
            public static string DMPAPER_B6_JIS {
                get {
                    return ResourceManager.GetString("DMPAPER_B6_JIS", resourceCulture);
                }
            }
            
            public static string DMPAPER_B6_JIS_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_B6_JIS_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_B_PLUS {
                get {
                    return ResourceManager.GetString("DMPAPER_B_PLUS", resourceCulture);
                }
            }
            
            public static string DMPAPER_CSHEET {
                get {
                    return ResourceManager.GetString("DMPAPER_CSHEET", resourceCulture);
                }
            }
            
            public static string DMPAPER_DBL_JAPANESE_POSTCARD {
                get {
                    return ResourceManager.GetString("DMPAPER_DBL_JAPANESE_POSTCARD", resourceCulture);
                }
            }
            
            public static string DMPAPER_DBL_JAPANESE_POSTCARD_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_DBL_JAPANESE_POSTCARD_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_DSHEET {
                get {
                    return ResourceManager.GetString("DMPAPER_DSHEET", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_10 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_10", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_11 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_11", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_12 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_12", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_14 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_14", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_9 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_9", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_B4 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_B4", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_B5 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_B5", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_B6 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_B6", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_C3 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_C3", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_C4 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_C4", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_C5 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_C5", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_C6 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_C6", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_C65 {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_C65", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_DL {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_DL", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_INVITE {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_INVITE", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_ITALY {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_ITALY", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_MONARCH {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_MONARCH", resourceCulture);
                }
            }
            
            public static string DMPAPER_ENV_PERSONAL {
                get {
                    return ResourceManager.GetString("DMPAPER_ENV_PERSONAL", resourceCulture);
                }
            }
            
            public static string DMPAPER_ESHEET {
                get {
                    return ResourceManager.GetString("DMPAPER_ESHEET", resourceCulture);
                }
            }
            
            public static string DMPAPER_EXECUTIVE {
                get {
                    return ResourceManager.GetString("DMPAPER_EXECUTIVE", resourceCulture);
                }
            }
            
            public static string DMPAPER_FANFOLD_LGL_GERMAN {
                get {
                    return ResourceManager.GetString("DMPAPER_FANFOLD_LGL_GERMAN", resourceCulture);
                }
            }
            
            public static string DMPAPER_FANFOLD_STD_GERMAN {
                get {
                    return ResourceManager.GetString("DMPAPER_FANFOLD_STD_GERMAN", resourceCulture);
                }
            }
            
            public static string DMPAPER_FANFOLD_US {
                get {
                    return ResourceManager.GetString("DMPAPER_FANFOLD_US", resourceCulture);
                }
            }
            
            public static string DMPAPER_FOLIO {
                get {
                    return ResourceManager.GetString("DMPAPER_FOLIO", resourceCulture);
                }
            }
            
            public static string DMPAPER_ISO_B4 {
                get {
                    return ResourceManager.GetString("DMPAPER_ISO_B4", resourceCulture);
                }
            }
            
            public static string DMPAPER_JAPANESE_POSTCARD {
                get {
                    return ResourceManager.GetString("DMPAPER_JAPANESE_POSTCARD", resourceCulture);
                }
            }
            
            public static string DMPAPER_JAPANESE_POSTCARD_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_JAPANESE_POSTCARD_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_CHOU3 {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_CHOU3", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_CHOU3_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_CHOU3_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_CHOU4 {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_CHOU4", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_CHOU4_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_CHOU4_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_KAKU2 {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_KAKU2", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_KAKU2_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_KAKU2_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_KAKU3 {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_KAKU3", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_KAKU3_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_KAKU3_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_YOU4 {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_YOU4", resourceCulture);
                }
            }
            
            public static string DMPAPER_JENV_YOU4_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_JENV_YOU4_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_LEDGER {
                get {
                    return ResourceManager.GetString("DMPAPER_LEDGER", resourceCulture);
                }
            }
            
            public static string DMPAPER_LEGAL {
                get {
                    return ResourceManager.GetString("DMPAPER_LEGAL", resourceCulture);
                }
            }
            
            public static string DMPAPER_LEGAL_EXTRA {
                get {
                    return ResourceManager.GetString("DMPAPER_LEGAL_EXTRA", resourceCulture);
                }
            }
            
            public static string DMPAPER_LETTER {
                get {
                    return ResourceManager.GetString("DMPAPER_LETTER", resourceCulture);
                }
            }
            
            public static string DMPAPER_LETTERSMALL {
                get {
                    return ResourceManager.GetString("DMPAPER_LETTERSMALL", resourceCulture);
                }
            }
            
            public static string DMPAPER_LETTER_EXTRA {
                get {
                    return ResourceManager.GetString("DMPAPER_LETTER_EXTRA", resourceCulture);
                }
            }
            
            public static string DMPAPER_LETTER_EXTRA_TRANSVERSE {
                get {
                    return ResourceManager.GetString("DMPAPER_LETTER_EXTRA_TRANSVERSE", resourceCulture);
                }
            }
            
            public static string DMPAPER_LETTER_PLUS {
                get {
                    return ResourceManager.GetString("DMPAPER_LETTER_PLUS", resourceCulture);
                }
            }
            
            public static string DMPAPER_LETTER_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_LETTER_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_LETTER_TRANSVERSE {
                get {
                    return ResourceManager.GetString("DMPAPER_LETTER_TRANSVERSE", resourceCulture);
                }
            }
            
            public static string DMPAPER_NOTE {
                get {
                    return ResourceManager.GetString("DMPAPER_NOTE", resourceCulture);
                }
            }
            
            public static string DMPAPER_P16K {
                get {
                    return ResourceManager.GetString("DMPAPER_P16K", resourceCulture);
                }
            }
            
            public static string DMPAPER_P16K_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_P16K_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_P32K {
                get {
                    return ResourceManager.GetString("DMPAPER_P32K", resourceCulture);
                }
            }
            
            public static string DMPAPER_P32KBIG {
                get {
                    return ResourceManager.GetString("DMPAPER_P32KBIG", resourceCulture);
                }
            }
            
            public static string DMPAPER_P32KBIG_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_P32KBIG_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_P32K_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_P32K_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_1 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_1", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_10 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_10", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_10_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_10_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_1_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_1_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_2 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_2", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_2_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_2_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_3 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_3", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_3_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_3_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_4 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_4", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_4_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_4_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_5 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_5", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_5_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_5_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_6 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_6", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_6_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_6_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_7 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_7", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_7_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_7_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_8 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_8", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_8_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_8_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_9 {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_9", resourceCulture);
                }
            }
            
            public static string DMPAPER_PENV_9_ROTATED {
                get {
                    return ResourceManager.GetString("DMPAPER_PENV_9_ROTATED", resourceCulture);
                }
            }
            
            public static string DMPAPER_QUARTO {
                get {
                    return ResourceManager.GetString("DMPAPER_QUARTO", resourceCulture);
                }
            }
            
            public static string DMPAPER_RESERVED_48 {
                get {
                    return ResourceManager.GetString("DMPAPER_RESERVED_48", resourceCulture);
                }
            }
            
            public static string DMPAPER_RESERVED_49 {
                get {
                    return ResourceManager.GetString("DMPAPER_RESERVED_49", resourceCulture);
                }
            }
            
            public static string DMPAPER_STATEMENT {
                get {
                    return ResourceManager.GetString("DMPAPER_STATEMENT", resourceCulture);
                }
            }
            
            public static string DMPAPER_TABLOID {
                get {
                    return ResourceManager.GetString("DMPAPER_TABLOID", resourceCulture);
                }
            }
            
            public static string DMPAPER_TABLOID_EXTRA {
                get {
                    return ResourceManager.GetString("DMPAPER_TABLOID_EXTRA", resourceCulture);
                }
            }
        }
    }
}
