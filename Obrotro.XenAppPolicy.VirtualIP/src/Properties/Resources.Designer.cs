namespace Obrotro.XenAppPolicy.VirtualIP.Properties {
    
    
    /// <summary>
    ///   Stark typisierte Ressourcenklasse zum Nachschlagen lokalisierter Zeichenfolgen.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private static System.Globalization.CultureInfo _culture;
        
        private Resources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Obrotro.XenAppPolicy.VirtualIP.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle Ressourcenzuordnungen.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }
        
        /// <summary>
        ///   Formatiert eine Zeichenfolge mit der aktuellen Kultur.
        /// </summary>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }
        
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string Category_VirtualIP {
            get {
                return Raw.Category_VirtualIP;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableEnhancedCompatibility_Name {
            get {
                return Raw.EnableEnhancedCompatibility_Name;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableEnhancedCompatibility_Explanation {
            get {
                return Raw.EnableEnhancedCompatibility_Explanation;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnhancedCompatibilityProgramsList_Name {
            get {
                return Raw.EnhancedCompatibilityProgramsList_Name;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnhancedCompatibilityProgramsList_Explanation {
            get {
                return Raw.EnhancedCompatibilityProgramsList_Explanation;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableVirtualLoopbackSupport_Name {
            get {
                return Raw.EnableVirtualLoopbackSupport_Name;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableVirtualLoopbackSupport_Explanation {
            get {
                return Raw.EnableVirtualLoopbackSupport_Explanation;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string VirtualLoopbackProgramsList_Name {
            get {
                return Raw.VirtualLoopbackProgramsList_Name;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string VirtualLoopbackProgramsList_Explanation {
            get {
                return Raw.VirtualLoopbackProgramsList_Explanation;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string FilterAdapterAddresses_Name {
            get {
                return Raw.FilterAdapterAddresses_Name;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string FilterAdapterAddresses_Explanation {
            get {
                return Raw.FilterAdapterAddresses_Explanation;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string FilterAdapterAddressesProgramsList_Name {
            get {
                return Raw.FilterAdapterAddressesProgramsList_Name;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string FilterAdapterAddressesProgramsList_Explanation {
            get {
                return Raw.FilterAdapterAddressesProgramsList_Explanation;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableEnhancedCompatibility_AllowedDescription {
            get {
                return Raw.EnableEnhancedCompatibility_AllowedDescription;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableEnhancedCompatibility_ProhibitedDescription {
            get {
                return Raw.EnableEnhancedCompatibility_ProhibitedDescription;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableVirtualLoopbackSupport_AllowedDescription {
            get {
                return Raw.EnableVirtualLoopbackSupport_AllowedDescription;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string EnableVirtualLoopbackSupport_ProhibitedDescription {
            get {
                return Raw.EnableVirtualLoopbackSupport_ProhibitedDescription;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string FilterAdapterAddresses_AllowedDescription {
            get {
                return Raw.FilterAdapterAddresses_AllowedDescription;
            }
        }
        /// <summary>
        ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
        /// </summary>
        public static string FilterAdapterAddresses_ProhibitedDescription {
            get {
                return Raw.FilterAdapterAddresses_ProhibitedDescription;
            }
        }
        /// <summary>
        ///   Defines the raw, unlocalized resource strings.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        public class Raw {
            
            private Raw() {
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string Category_VirtualIP {
                get {
                    return ResourceManager.GetString("Category_VirtualIP", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableEnhancedCompatibility_Name {
                get {
                    return ResourceManager.GetString("EnableEnhancedCompatibility_Name", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableEnhancedCompatibility_Explanation {
                get {
                    return ResourceManager.GetString("EnableEnhancedCompatibility_Explanation", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnhancedCompatibilityProgramsList_Name {
                get {
                    return ResourceManager.GetString("EnhancedCompatibilityProgramsList_Name", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnhancedCompatibilityProgramsList_Explanation {
                get {
                    return ResourceManager.GetString("EnhancedCompatibilityProgramsList_Explanation", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableVirtualLoopbackSupport_Name {
                get {
                    return ResourceManager.GetString("EnableVirtualLoopbackSupport_Name", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableVirtualLoopbackSupport_Explanation {
                get {
                    return ResourceManager.GetString("EnableVirtualLoopbackSupport_Explanation", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string VirtualLoopbackProgramsList_Name {
                get {
                    return ResourceManager.GetString("VirtualLoopbackProgramsList_Name", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string VirtualLoopbackProgramsList_Explanation {
                get {
                    return ResourceManager.GetString("VirtualLoopbackProgramsList_Explanation", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string FilterAdapterAddresses_Name {
                get {
                    return ResourceManager.GetString("FilterAdapterAddresses_Name", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string FilterAdapterAddresses_Explanation {
                get {
                    return ResourceManager.GetString("FilterAdapterAddresses_Explanation", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string FilterAdapterAddressesProgramsList_Name {
                get {
                    return ResourceManager.GetString("FilterAdapterAddressesProgramsList_Name", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string FilterAdapterAddressesProgramsList_Explanation {
                get {
                    return ResourceManager.GetString("FilterAdapterAddressesProgramsList_Explanation", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableEnhancedCompatibility_AllowedDescription {
                get {
                    return ResourceManager.GetString("EnableEnhancedCompatibility_AllowedDescription", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableEnhancedCompatibility_ProhibitedDescription {
                get {
                    return ResourceManager.GetString("EnableEnhancedCompatibility_ProhibitedDescription", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableVirtualLoopbackSupport_AllowedDescription {
                get {
                    return ResourceManager.GetString("EnableVirtualLoopbackSupport_AllowedDescription", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string EnableVirtualLoopbackSupport_ProhibitedDescription {
                get {
                    return ResourceManager.GetString("EnableVirtualLoopbackSupport_ProhibitedDescription", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string FilterAdapterAddresses_AllowedDescription {
                get {
                    return ResourceManager.GetString("FilterAdapterAddresses_AllowedDescription", Culture);
                }
            }
            /// <summary>
            ///   Lokalisierbare Zeichenfolge in der ResX-Datei nachschlagen.
            /// </summary>
            public static string FilterAdapterAddresses_ProhibitedDescription {
                get {
                    return ResourceManager.GetString("FilterAdapterAddresses_ProhibitedDescription", Culture);
                }
            }
        }
    }
}
