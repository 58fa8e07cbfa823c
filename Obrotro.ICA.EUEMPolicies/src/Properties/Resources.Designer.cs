namespace Obrotro.ICA.EUEMPolicies.Properties
{
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager _resourceManager = null;
        private static global::System.Globalization.CultureInfo _culture = null;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.ICA.EUEMPolicies.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups in this strongly typed resource class.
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
        ///   Formats the string with the given parameters using the current culture.
        /// </summary>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }

        /// <summary>
        ///   Looks up a localized string similar to End User Monitoring.
        /// </summary>
        public static string Category_EndUserMonitoring {
            get {
                return Raw.Category_EndUserMonitoring;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round Trip Calculated.
        /// </summary>
        public static string IcaRoundTripCheckEnabled_Name {
            get {
                return Raw.IcaRoundTripCheckEnabled_Name;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This policy setting determines whether
        ///Round Trip calculateion data are to be calculated  for ICA connections. When enabled, the Virtual Channel
        ///Module in which&apos;s polic processing settings are loaded will st calculate Ica round trip data.
        ///    
        ///    
        ///This policy can be applied to Virutal Delivery Agent computer object..
        /// </summary>
        public static string IcaRoundTripCheckEnabled_Explanation {
            get {
                return Raw.IcaRoundTripCheckEnabled_Explanation;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round Trip Calculated.
        /// </summary>
        public static string IcaRoundTripCheckPeriod_Name {
            get {
                return Raw.IcaRoundTripCheckPeriod_Name;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This policy setting determines
        ///Round Trip times are to be calculated  for ICA connections. When calculation is enabled, the Virtual Channel
        ///Module in which&apos;s polic processing settings are loaded will begin to calculate Ica round trip data
        ///for all existing ICA connections at the interval sp ecified in this policy..
        /// </summary>
        public static string IcaRoundTripCheckPeriod_Explanation {
            get {
                return Raw.IcaRoundTripCheckPeriod_Explanation;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round Trip Calculated When Idle.
        /// </summary>
        public static string IcaRoundTripCheckWhenIdle_Name {
            get {
                return Raw.IcaRoundTripCheckWhenIdle_Name;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This policy setting determines
        ///whehter to calculate Ica round trip data when a connection becomes idle.
        ///When this policy is enabled, Ica round trip calculation for an idle connection occurs 
        ///when a user becomes idle, and at every 15 seconds that the user remains idle.
        ///----
        ///This policy can be applied to Virutal Delivery Agent computer object..
        /// </summary>
        public static string IcaRoundTripCheckWhenIdle_Explanation {
            get {
                return Raw.IcaRoundTripCheckWhenIdle_Explanation;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Must be between 1 and 3600.
        /// </summary>
        public static string IcaRoundTripCheckPeriod_ValidationMessage {
            get {
                return Raw.IcaRoundTripCheckPeriod_ValidationMessage;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ICA.
        /// </summary>
        public static string Category_ICA {
            get {
                return Raw.Category_ICA;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round trip calculation should be started on all ICA connections which endpoints supports EUEM. Round trip should be calculated at the specified interval. Calculation will be started after this policy was applied and ICA round trip measurement will be available in sessions monitoring reports..
        /// </summary>
        public static string IcaRoundTripCheckEnabled_AllowedDescription {
            get {
                return Raw.IcaRoundTripCheckEnabled_AllowedDescription;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round trip calculation won&apos;t be started and existing round trip data won&apos;t be calculated. Ica round trip measurement won&apos;t be available in sessions monitoring reports..
        /// </summary>
        public static string IcaRoundTripCheckEnabled_ProhibitedDescription {
            get {
                return Raw.IcaRoundTripCheckEnabled_ProhibitedDescription;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round trip calculation will occur on all idle ICA connections after a user becomes idle and at every 15 seconds that the user reamins idle, overriding the value specified in the Round Trip Calculation Interval policy setting..
        /// </summary>
        public static string IcaRoundTripCheckWhenIdle_AllowedDescription {
            get {
                return Raw.IcaRoundTripCheckWhenIdle_AllowedDescription;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round trip calculation on idle ICA connections will occur at the interval specified in the Round Trip Calculation Interval policy setting..
        /// </summary>
        public static string IcaRoundTripCheckWhenIdle_ProhibitedDescription {
            get {
                return Raw.IcaRoundTripCheckWhenIdle_ProhibitedDescription;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to seconds.
        /// </summary>
        public static string IcaRoundTripCheckPeriod_Units {
            get {
                return Raw.IcaRoundTripCheckPeriod_Units;
            }
        }
        
        /// <summary>
        ///   Strongly Typed raw string properties.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public class Raw {
            /// <summary>
            ///   Raw string properties are not culture-invariant.
            /// </summary>
            private Raw() {
            }

            /// <summary>
            ///   Looks up a localized string similar to End User Monitoring.
            /// </summary>
            public static string Category_EndUserMonitoring {
                get {
                    return Resources.ResourceManager.GetString("Category_EndUserMonitoring", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Round Trip Calculated.
            /// </summary>
            public static string IcaRoundTripCheckEnabled_Name {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckEnabled_Name", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to This policy setting determines whether
            ///Round Trip calculateion data are to be calculated  for ICA connections. When enabled, the Virtual Channel
            ///Module in which&apos;s polic processing settings are loaded will st calculate Ica round trip data.
            ///    
            ///    
            ///This policy can be applied to Virutal Delivery Agent computer object..
            /// </summary>
            public static string IcaRoundTripCheckEnabled_Explanation {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckEnabled_Explanation", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Round Trip Calculated.
            /// </summary>
            public static string IcaRoundTripCheckPeriod_Name {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckPeriod_Name", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to This policy setting determines
            ///Round Trip times are to be calculated  for ICA connections. When calculation is enabled, the Virtual Channel
            ///Module in which&apos;s polic processing settings are loaded will begin to calculate Ica round trip data
            ///for all existing ICA connections at the interval sp ecified in this policy..
            /// </summary>
            public static string IcaRoundTripCheckPeriod_Explanation {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckPeriod_Explanation", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Round Trip Calculated When Idle.
            /// </summary>
            public static string IcaRoundTripCheckWhenIdle_Name {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckWhenIdle_Name", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to This policy setting determines
            ///whehter to calculate Ica round trip data when a connection becomes idle.
            ///When this policy is enabled, Ica round trip calculation for an idle connection occurs 
            ///when a user becomes idle, and at every 15 seconds that the user remains idle.
            ///----
            ///This policy can be applied to Virutal Delivery Agent computer object..
            /// </summary>
            public static string IcaRoundTripCheckWhenIdle_Explanation {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckWhenIdle_Explanation", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Must be between 1 and 3600.
            /// </summary>
            public static string IcaRoundTripCheckPeriod_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckPeriod_ValidationMessage", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to ICA.
            /// </summary>
            public static string Category_ICA {
                get {
                    return Resources.ResourceManager.GetString("Category_ICA", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Round trip calculation should be started on all ICA connections which endpoints supports EUEM. Round trip should be calculated at the specified interval. Calculation will be started after this policy was applied and ICA round trip measurement will be available in sessions monitoring reports..
            /// </summary>
            public static string IcaRoundTripCheckEnabled_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckEnabled_AllowedDescription", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Round trip calculation won&apos;t be started and existing round trip data won&apos;t be calculated. Ica round trip measurement won&apos;t be available in sessions monitoring reports..
            /// </summary>
            public static string IcaRoundTripCheckEnabled_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckEnabled_ProhibitedDescription", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Round trip calculation will occur on all idle ICA connections after a user becomes idle and at every 15 seconds that the user reamins idle, overriding the value specified in the Round Trip Calculation Interval policy setting..
            /// </summary>
            public static string IcaRoundTripCheckWhenIdle_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckWhenIdle_AllowedDescription", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to Round trip calculation on idle ICA connections will occur at the interval specified in the Round Trip Calculation Interval policy setting..
            /// </summary>
            public static string IcaRoundTripCheckWhenIdle_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckWhenIdle_ProhibitedDescription", Resources.Culture);
                }
            }

            /// <summary>
            ///   Looks up a localized string similar to seconds.
            /// </summary>
            public static string IcaRoundTripCheckPeriod_Units {
                get {
                    return Resources.ResourceManager.GetString("IcaRoundTripCheckPeriod_Units", Resources.Culture);
                }
            }
        }
    }
}
