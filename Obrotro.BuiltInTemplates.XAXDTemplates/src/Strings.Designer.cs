#pragma warning disable 1591

namespace Obrotro.BuiltInTemplates.XAXDTemplates.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Strings {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        static Strings() {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.BuiltInTemplates.XAXDTemplates.Properties.Strings", typeof(Strings).Assembly);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return Strings._resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for high server scalability. Best in test against load index..
        /// </summary>
        public static string High_Server_Scalability_Description {
            get {
                return Strings.Raw.High_Server_Scalability_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same as &quot;High Server Scalability&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
        /// </summary>
        public static string High_Server_Scalability_Legacy_OS_Description {
            get {
                return Strings.Raw.High_Server_Scalability_Legacy_OS_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Server Scalability (Legacy OS).
        /// </summary>
        public static string High_Server_Scalability_Legacy_OS_Name {
            get {
                return Strings.Raw.High_Server_Scalability_Legacy_OS_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Server Scalability.
        /// </summary>
        public static string High_Server_Scalability_Name {
            get {
                return Strings.Raw.High_Server_Scalability_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for use with CloudBridge..
        /// </summary>
        public static string Optimized_for_CloudBridge_Description {
            get {
                return Strings.Raw.Optimized_for_CloudBridge_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for CloudBridge.
        /// </summary>
        public static string Optimized_for_CloudBridge_Name {
            get {
                return Strings.Raw.Optimized_for_CloudBridge_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for high server capacity with high definition user experience. Best in test against load index..
        /// </summary>
        public static string Optimized_for_WAN_Description {
            get {
                return Strings.Raw.Optimized_for_WAN_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same as &quot;Optimized for WAN&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
        /// </summary>
        public static string Optimized_for_WAN_Legacy_OS_Description {
            get {
                return Strings.Raw.Optimized_for_WAN_Legacy_OS_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for WAN (Legacy OS).
        /// </summary>
        public static string Optimized_for_WAN_Legacy_OS_Name {
            get {
                return Strings.Raw.Optimized_for_WAN_Legacy_OS_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for WAN.
        /// </summary>
        public static string Optimized_for_WAN_Name {
            get {
                return Strings.Raw.Optimized_for_WAN_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to any encryption standard and any FIPS mode and no active session re-encryption..
        /// </summary>
        public static string Security_and_Control_Description {
            get {
                return Strings.Raw.Security_and_Control_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Best Security and Control.
        /// </summary>
        public static string Security_and_Control_Name {
            get {
                return Strings.Raw.Security_and_Control_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for very high definition rich media user experience. No flow control limit with output rate 30 and image rate 30..
        /// </summary>
        public static string Very_High_Definition_User_Experience_Description {
            get {
                return Strings.Raw.Very_High_Definition_User_Experience_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Very High Definition User Experience.
        /// </summary>
        public static string Very_High_Definition_User_Experience_Name {
            get {
                return Strings.Raw.Very_High_Definition_User_Experience_Name;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class Raw {
            
            private Raw() {
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for high server scalability. Best in test against load index..
            /// </summary>
            public static string High_Server_Scalability_Description {
                get {
                    return Strings.ResourceManager.GetString("High_Server_Scalability_Description", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Same as &quot;High Server Scalability&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
            /// </summary>
            public static string High_Server_Scalability_Legacy_OS_Description {
                get {
                    return Strings.ResourceManager.GetString("High_Server_Scalability_Legacy_OS_Description", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to High Server Scalability (Legacy OS).
            /// </summary>
            public static string High_Server_Scalability_Legacy_OS_Name {
                get {
                    return Strings.ResourceManager.GetString("High_Server_Scalability_Legacy_OS_Name", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to High Server Scalability.
            /// </summary>
            public static string High_Server_Scalability_Name {
                get {
                    return Strings.ResourceManager.GetString("High_Server_Scalability_Name", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for use with CloudBridge..
            /// </summary>
            public static string Optimized_for_CloudBridge_Description {
                get {
                    return Strings.ResourceManager.GetString("Optimized_for_CloudBridge_Description", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for CloudBridge.
            /// </summary>
            public static string Optimized_for_CloudBridge_Name {
                get {
                    return Strings.ResourceManager.GetString("Optimized_for_CloudBridge_Name", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for high server capacity with high definition user experience. Best in test against load index..
            /// </summary>
            public static string Optimized_for_WAN_Description {
                get {
                    return Strings.ResourceManager.GetString("Optimized_for_WAN_Description", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Same as &quot;Optimized for WAN&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
            /// </summary>
            public static string Optimized_for_WAN_Legacy_OS_Description {
                get {
                    return Strings.ResourceManager.GetString("Optimized_for_WAN_Legacy_OS_Description", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for WAN (Legacy OS).
            /// </summary>
            public static string Optimized_for_WAN_Legacy_OS_Name {
                get {
                    return Strings.ResourceManager.GetString("Optimized_for_WAN_Legacy_OS_Name", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for WAN.
            /// </summary>
            public static string Optimized_for_WAN_Name {
                get {
                    return Strings.ResourceManager.GetString("Optimized_for_WAN_Name", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to any encryption standard and any FIPS mode and no active session re-encryption..
            /// </summary>
            public static string Security_and_Control_Description {
                get {
                    return Strings.ResourceManager.GetString("Security_and_Control_Description", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Best Security and Control.
            /// </summary>
            public static string Security_and_Control_Name {
                get {
                    return Strings.ResourceManager.GetString("Security_and_Control_Name", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for very high definition rich media user experience. No flow control limit with output rate 30 and image rate 30..
            /// </summary>
            public static string Very_High_Definition_User_Experience_Description {
                get {
                    return Strings.ResourceManager.GetString("Very_High_Definition_User_Experience_Description", Strings.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to *Very High Definition User Experience.
            /// </summary>
            public static string Very_High_Definition_User_Experience_Name {
                get {
                    return Strings.ResourceManager.GetString("Very_High_Definition_User_Experience_Name", Strings.Culture);
                }
            }
        }
    }
    
    /// <summary>
    ///   An instance-based resource class with similar functionality as the Strings class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class StringsInstance {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private global::System.Globalization.CultureInfo _culture;
        
        private RawInstance _raw;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        static StringsInstance() {
            _resourceManager = Strings.ResourceManager;
        }
        
        /// <summary>
        ///   Initializes a new instance of the StringsInstance class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public StringsInstance() {
            _raw = new RawInstance(this);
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
        public System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }
        
        /// <summary>
        ///   Return an object that permits retrieving localized version of all of the resources.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for high server scalability. Best in test against load index..
        /// </summary>
        public string High_Server_Scalability_Description {
            get {
                return Raw.High_Server_Scalability_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same as &quot;High Server Scalability&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
        /// </summary>
        public string High_Server_Scalability_Legacy_OS_Description {
            get {
                return Raw.High_Server_Scalability_Legacy_OS_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Server Scalability (Legacy OS).
        /// </summary>
        public string High_Server_Scalability_Legacy_OS_Name {
            get {
                return Raw.High_Server_Scalability_Legacy_OS_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Server Scalability.
        /// </summary>
        public string High_Server_Scalability_Name {
            get {
                return Raw.High_Server_Scalability_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for use with CloudBridge..
        /// </summary>
        public string Optimized_for_CloudBridge_Description {
            get {
                return Raw.Optimized_for_CloudBridge_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for CloudBridge.
        /// </summary>
        public string Optimized_for_CloudBridge_Name {
            get {
                return Raw.Optimized_for_CloudBridge_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for high server capacity with high definition user experience. Best in test against load index..
        /// </summary>
        public string Optimized_for_WAN_Description {
            get {
                return Raw.Optimized_for_WAN_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same as &quot;Optimized for WAN&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
        /// </summary>
        public string Optimized_for_WAN_Legacy_OS_Description {
            get {
                return Raw.Optimized_for_WAN_Legacy_OS_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for WAN (Legacy OS).
        /// </summary>
        public string Optimized_for_WAN_Legacy_OS_Name {
            get {
                return Raw.Optimized_for_WAN_Legacy_OS_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for WAN.
        /// </summary>
        public string Optimized_for_WAN_Name {
            get {
                return Raw.Optimized_for_WAN_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to any encryption standard and any FIPS mode and no active session re-encryption..
        /// </summary>
        public string Security_and_Control_Description {
            get {
                return Raw.Security_and_Control_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Best Security and Control.
        /// </summary>
        public string Security_and_Control_Name {
            get {
                return Raw.Security_and_Control_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimized for very high definition rich media user experience. No flow control limit with output rate 30 and image rate 30..
        /// </summary>
        public string Very_High_Definition_User_Experience_Description {
            get {
                return Raw.Very_High_Definition_User_Experience_Description;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Very High Definition User Experience.
        /// </summary>
        public string Very_High_Definition_User_Experience_Name {
            get {
                return Raw.Very_High_Definition_User_Experience_Name;
            }
        }
        
        /// <summary>
        ///   Provides access to culture-specific versions of each resource. Unlike Strings.Raw the string resources
        ///   returned are for the nominal culture of this instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class RawInstance {
            
            private StringsInstance _parent;
            
            /// <summary>
            ///   Initializes a new instance of the RawInstance class.
            /// </summary>
            public RawInstance(StringsInstance parent) {
                _parent = parent;
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for high server scalability. Best in test against load index..
            /// </summary>
            public string High_Server_Scalability_Description {
                get {
                    return StringsInstance.ResourceManager.GetString("High_Server_Scalability_Description", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Same as &quot;High Server Scalability&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
            /// </summary>
            public string High_Server_Scalability_Legacy_OS_Description {
                get {
                    return StringsInstance.ResourceManager.GetString("High_Server_Scalability_Legacy_OS_Description", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to High Server Scalability (Legacy OS).
            /// </summary>
            public string High_Server_Scalability_Legacy_OS_Name {
                get {
                    return StringsInstance.ResourceManager.GetString("High_Server_Scalability_Legacy_OS_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to High Server Scalability.
            /// </summary>
            public string High_Server_Scalability_Name {
                get {
                    return StringsInstance.ResourceManager.GetString("High_Server_Scalability_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for use with CloudBridge..
            /// </summary>
            public string Optimized_for_CloudBridge_Description {
                get {
                    return StringsInstance.ResourceManager.GetString("Optimized_for_CloudBridge_Description", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for CloudBridge.
            /// </summary>
            public string Optimized_for_CloudBridge_Name {
                get {
                    return StringsInstance.ResourceManager.GetString("Optimized_for_CloudBridge_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for high server capacity with high definition user experience. Best in test against load index..
            /// </summary>
            public string Optimized_for_WAN_Description {
                get {
                    return StringsInstance.ResourceManager.GetString("Optimized_for_WAN_Description", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Same as &quot;Optimized for WAN&quot; with the exception that it uses RC5 instead of AES128 for DTLS/TLS encryption..
            /// </summary>
            public string Optimized_for_WAN_Legacy_OS_Description {
                get {
                    return StringsInstance.ResourceManager.GetString("Optimized_for_WAN_Legacy_OS_Description", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for WAN (Legacy OS).
            /// </summary>
            public string Optimized_for_WAN_Legacy_OS_Name {
                get {
                    return StringsInstance.ResourceManager.GetString("Optimized_for_WAN_Legacy_OS_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for WAN.
            /// </summary>
            public string Optimized_for_WAN_Name {
                get {
                    return StringsInstance.ResourceManager.GetString("Optimized_for_WAN_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to any encryption standard and any FIPS mode and no active session re-encryption..
            /// </summary>
            public string Security_and_Control_Description {
                get {
                    return StringsInstance.ResourceManager.GetString("Security_and_Control_Description", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Best Security and Control.
            /// </summary>
            public string Security_and_Control_Name {
                get {
                    return StringsInstance.ResourceManager.GetString("Security_and_Control_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Optimized for very high definition rich media user experience. No flow control limit with output rate 30 and image rate 30..
            /// </summary>
            public string Very_High_Definition_User_Experience_Description {
                get {
                    return StringsInstance.ResourceManager.GetString("Very_High_Definition_User_Experience_Description", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to *Very High Definition User Experience.
            /// </summary>
            public string Very_High_Definition_User_Experience_Name {
                get {
                    return StringsInstance.ResourceManager.GetString("Very_High_Definition_User_Experience_Name", _parent.Culture);
                }
            }
        }
    }
}
#pragma warning restore 1591
