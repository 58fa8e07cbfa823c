namespace Obrotro.RalveVan.VirtualDesktopAgent.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;

        private static global::System.Globalization.CultureInfo _culture;
        
        static Resources() {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.RalveVan.VirtualDesktopAgent.Properties.Resources", typeof(Resources).Assembly);
        }
        
        private Resources() {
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

        public static string Category_VirtualDesktopAgent {
            get {
                return Raw.Category_VirtualDesktopAgent;
            }
        }
        
        public static string ControllerSIDs_Explanation {
            get {
                return Raw.ControllerSIDs_Explanation;
            }
        }
        
        public static string ControllerSIDs_Name {
            get {
                return Raw.ControllerSIDs_Name;
            }
        }
        
        public static string Controllers_Explanation {
            get {
                return Raw.Controllers_Explanation;
            }
        }
        
        public static string Controllers_Name {
            get {
                return Raw.Controllers_Name;
            }
        }
        
        public static string Controllers_Validation {
            get {
                return Raw.Controllers_Validation;
            }
        }
        
        public static string Controller_SIDs_Validation {
            get {
                return Raw.Controller_SIDs_Validation;
            }
        }
        
        public static string ControllerRegistrationPort_Explanation {
            get {
                return Raw.ControllerRegistrationPort_Explanation;
            }
        }
        
        public static string ControllerRegistrationPort_Name {
            get {
                return Raw.ControllerRegistrationPort_Name;
            }
        }
        
        public static string ControllerRegistrationPort_Validation {
            get {
                return Raw.ControllerRegistrationPort_Validation;
            }
        }
        
        public static string SiteGUID_Explanation {
            get {
                return Raw.SiteGUID_Explanation;
            }
        }
        
        public static string SiteGUID_Name {
            get {
                return Raw.SiteGUID_Name;
            }
        }
        
        public static string SiteGUID_Validation {
            get {
                return Raw.SiteGUID_Validation;
            }
        }
        
        public static string NeedRalveVanSnapin {
            get {
                return Raw.NeedRalveVanSnapin;
            }
        }
        
        public static string NoRalveVanSnapin {
            get {
                return Raw.NoRalveVanSnapin;
            }
        }
        
        public static string Validation_InvalidPercentage {
            get {
                return Raw.Validation_InvalidPercentage;
            }
        }
        
        public static string Validation_MustBePositive {
            get {
                return Raw.Validation_MustBePositive;
            }
        }
        
        public static string ControllerRegistrationIPv6Netmask_Explanation {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_Explanation;
            }
        }
        
        public static string ControllerRegistrationIPv6Netmask_FormatError {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_FormatError;
            }
        }
        
        public static string ControllerRegistrationIPv6Netmask_Name {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_Name;
            }
        }
        
        public static string OnlyUseIPv6ControllerRegistration_Name {
            get {
                return Raw.OnlyUseIPv6ControllerRegistration_Name;
            }
        }
        
        public static string OnlyUseIPv6ControllerRegistration_Explanation {
            get {
                return Raw.OnlyUseIPv6ControllerRegistration_Explanation;
            }
        }
        
        public static string ControllerRegistrationIPv6Netmask_Validation {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_Validation;
            }
        }
        
        public static string EnableAutoUpdateOfControllers_Explanation {
            get {
                return Raw.EnableAutoUpdateOfControllers_Explanation;
            }
        }
        
        public static string EnableAutoUpdateOfControllers_Name {
            get {
                return Raw.EnableAutoUpdateOfControllers_Name;
            }
        }
        
        public static string Category_CPUUsageMonitoring {
            get {
                return Raw.Category_CPUUsageMonitoring;
            }
        }
        
        public static string Category_ICALatencyMonitoring {
            get {
                return Raw.Category_ICALatencyMonitoring;
            }
        }
        
        public static string Category_ProfileLoadTimeMonitoring {
            get {
                return Raw.Category_ProfileLoadTimeMonitoring;
            }
        }
        
        public static string CPUUsageMonitoring_Enable_Explanation {
            get {
                return Raw.CPUUsageMonitoring_Enable_Explanation;
            }
        }
        
        public static string CPUUsageMonitoring_Enable_Name {
            get {
                return Raw.CPUUsageMonitoring_Enable_Name;
            }
        }
        
        public static string CPUUsageMonitoring_Period_Explanation {
            get {
                return Raw.CPUUsageMonitoring_Period_Explanation;
            }
        }
        
        public static string CPUUsageMonitoring_Period_Name {
            get {
                return Raw.CPUUsageMonitoring_Period_Name;
            }
        }
        
        public static string CPUUsageMonitoring_Threshold_Explanation {
            get {
                return Raw.CPUUsageMonitoring_Threshold_Explanation;
            }
        }
        
        public static string CPUUsageMonitoring_Threshold_Name {
            get {
                return Raw.CPUUsageMonitoring_Threshold_Name;
            }
        }
        
        public static string ICALatencyMonitoring_Enable_Explanation {
            get {
                return Raw.ICALatencyMonitoring_Enable_Explanation;
            }
        }
        
        public static string ICALatencyMonitoring_Enable_Name {
            get {
                return Raw.ICALatencyMonitoring_Enable_Name;
            }
        }
        
        public static string ICALatencyMonitoring_Period_Explanation {
            get {
                return Raw.ICALatencyMonitoring_Period_Explanation;
            }
        }
        
        public static string ICALatencyMonitoring_Period_Name {
            get {
                return Raw.ICALatencyMonitoring_Period_Name;
            }
        }
        
        public static string ICALatencyMonitoring_Threshold_Explanation {
            get {
                return Raw.ICALatencyMonitoring_Threshold_Explanation;
            }
        }
        
        public static string ICALatencyMonitoring_Threshold_Name {
            get {
                return Raw.ICALatencyMonitoring_Threshold_Name;
            }
        }
        
        public static string ProfileLoadTimeMonitoring_Enable_Explanation {
            get {
                return Raw.ProfileLoadTimeMonitoring_Enable_Explanation;
            }
        }
        
        public static string ProfileLoadTimeMonitoring_Enable_Name {
            get {
                return Raw.ProfileLoadTimeMonitoring_Enable_Name;
            }
        }
        
        public static string ProfileLoadTimeMonitoring_Threshold_Explanation {
            get {
                return Raw.ProfileLoadTimeMonitoring_Threshold_Explanation;
            }
        }
        
        public static string ProfileLoadTimeMonitoring_Threshold_Name {
            get {
                return Raw.ProfileLoadTimeMonitoring_Threshold_Name;
            }
        }
        
        public static string CPUUsageMonitoring_Period_Units {
            get {
                return Raw.CPUUsageMonitoring_Period_Units;
            }
        }
        
        public static string CPUUsageMonitoring_Threshold_Units {
            get {
                return Raw.CPUUsageMonitoring_Threshold_Units;
            }
        }
        
        public static string ICALatencyMonitoring_Period_Units {
            get {
                return Raw.ICALatencyMonitoring_Period_Units;
            }
        }
        
        public static string ICALatencyMonitoring_Threshold_Units {
            get {
                return Raw.ICALatencyMonitoring_Threshold_Units;
            }
        }
        
        public static string ProfileLoadTimeMonitoring_Threshold_Units {
            get {
                return Raw.ProfileLoadTimeMonitoring_Threshold_Units;
            }
        }
        
        public static string ApplicationStartDetails_Explanation {
            get {
                return Raw.ApplicationStartDetails_Explanation;
            }
        }
        
        public static string ApplicationStartDetails_Name {
            get {
                return Raw.ApplicationStartDetails_Name;
            }
        }
        
        public static string Category_AppLibrary {
            get {
                return Raw.Category_AppLibrary;
            }
        }
        
        public static string IsolationGroup_Explanation {
            get {
                return Raw.IsolationGroup_Explanation;
            }
        }
        
        public static string IsolationGroup_Name {
            get {
                return Raw.IsolationGroup_Name;
            }
        }
        
        public static string EnableProcessMonitoring_Explanation {
            get {
                return Raw.EnableProcessMonitoring_Explanation;
            }
        }
        
        public static string EnableProcessMonitoring_Name {
            get {
                return Raw.EnableProcessMonitoring_Name;
            }
        }
        
        public static string EnableResourceMonitoring_Explanation {
            get {
                return Raw.EnableResourceMonitoring_Explanation;
            }
        }
        
        public static string EnableResourceMonitoring_Name {
            get {
                return Raw.EnableResourceMonitoring_Name;
            }
        }
        
        public static string Category_Monitoring {
            get {
                return Raw.Category_Monitoring;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw {
            
            private Raw() {
            }
            
            public static string Category_VirtualDesktopAgent {
                get {
                    return ResourceManager.GetString("Category_VirtualDesktopAgent", Culture);
                }
            }
            
            public static string ControllerSIDs_Explanation {
                get {
                    return ResourceManager.GetString("ControllerSIDs_Explanation", Culture);
                }
            }
            
            public static string ControllerSIDs_Name {
                get {
                    return ResourceManager.GetString("ControllerSIDs_Name", Culture);
                }
            }
            
            public static string Controllers_Explanation {
                get {
                    return ResourceManager.GetString("Controllers_Explanation", Culture);
                }
            }
            
            public static string Controllers_Name {
                get {
                    return ResourceManager.GetString("Controllers_Name", Culture);
                }
            }
            
            public static string Controllers_Validation {
                get {
                    return ResourceManager.GetString("Controllers_Validation", Culture);
                }
            }
            
            public static string Controller_SIDs_Validation {
                get {
                    return ResourceManager.GetString("Controller_SIDs_Validation", Culture);
                }
            }
            
            public static string ControllerRegistrationPort_Explanation {
                get {
                    return ResourceManager.GetString("ControllerRegistrationPort_Explanation", Culture);
                }
            }
            
            public static string ControllerRegistrationPort_Name {
                get {
                    return ResourceManager.GetString("ControllerRegistrationPort_Name", Culture);
                }
            }
            
            public static string ControllerRegistrationPort_Validation {
                get {
                    return ResourceManager.GetString("ControllerRegistrationPort_Validation", Culture);
                }
            }
            
            public static string SiteGUID_Explanation {
                get {
                    return ResourceManager.GetString("SiteGUID_Explanation", Culture);
                }
            }
            
            public static string SiteGUID_Name {
                get {
                    return ResourceManager.GetString("SiteGUID_Name", Culture);
                }
            }
            
            public static string SiteGUID_Validation {
                get {
                    return ResourceManager.GetString("SiteGUID_Validation", Culture);
                }
            }
            
            public static string NeedRalveVanSnapin {
                get {
                    return ResourceManager.GetString("NeedRalveVanSnapin", Culture);
                }
            }
            
            public static string NoRalveVanSnapin {
                get {
                    return ResourceManager.GetString("NoRalveVanSnapin", Culture);
                }
            }
            
            public static string Validation_InvalidPercentage {
                get {
                    return ResourceManager.GetString("Validation_InvalidPercentage", Culture);
                }
            }
            
            public static string Validation_MustBePositive {
                get {
                    return ResourceManager.GetString("Validation_MustBePositive", Culture);
                }
            }
            
            public static string ControllerRegistrationIPv6Netmask_Explanation {
                get {
                    return ResourceManager.GetString("ControllerRegistrationIPv6Netmask_Explanation", Culture);
                }
            }
            
            public static string ControllerRegistrationIPv6Netmask_FormatError {
                get {
                    return ResourceManager.GetString("ControllerRegistrationIPv6Netmask_FormatError", Culture);
                }
            }
            
            public static string ControllerRegistrationIPv6Netmask_Name {
                get {
                    return ResourceManager.GetString("ControllerRegistrationIPv6Netmask_Name", Culture);
                }
            }
            
            public static string OnlyUseIPv6ControllerRegistration_Name {
                get {
                    return ResourceManager.GetString("OnlyUseIPv6ControllerRegistration_Name", Culture);
                }
            }
            
            public static string OnlyUseIPv6ControllerRegistration_Explanation {
                get {
                    return ResourceManager.GetString("OnlyUseIPv6ControllerRegistration_Explanation", Culture);
                }
            }
            
            public static string ControllerRegistrationIPv6Netmask_Validation {
                get {
                    return ResourceManager.GetString("ControllerRegistrationIPv6Netmask_Validation", Culture);
                }
            }
            
            public static string EnableAutoUpdateOfControllers_Explanation {
                get {
                    return ResourceManager.GetString("EnableAutoUpdateOfControllers_Explanation", Culture);
                }
            }
            
            public static string EnableAutoUpdateOfControllers_Name {
                get {
                    return ResourceManager.GetString("EnableAutoUpdateOfControllers_Name", Culture);
                }
            }
            
            public static string Category_CPUUsageMonitoring {
                get {
                    return ResourceManager.GetString("Category_CPUUsageMonitoring", Culture);
                }
            }
            
            public static string Category_ICALatencyMonitoring {
                get {
                    return ResourceManager.GetString("Category_ICALatencyMonitoring", Culture);
                }
            }
            
            public static string Category_ProfileLoadTimeMonitoring {
                get {
                    return ResourceManager.GetString("Category_ProfileLoadTimeMonitoring", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Enable_Explanation {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Enable_Explanation", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Enable_Name {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Enable_Name", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Period_Explanation {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Period_Explanation", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Period_Name {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Period_Name", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Threshold_Explanation {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Threshold_Explanation", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Threshold_Name {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Threshold_Name", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Enable_Explanation {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Enable_Explanation", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Enable_Name {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Enable_Name", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Period_Explanation {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Period_Explanation", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Period_Name {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Period_Name", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Threshold_Explanation {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Threshold_Explanation", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Threshold_Name {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Threshold_Name", Culture);
                }
            }
            
            public static string ProfileLoadTimeMonitoring_Enable_Explanation {
                get {
                    return ResourceManager.GetString("ProfileLoadTimeMonitoring_Enable_Explanation", Culture);
                }
            }
            
            public static string ProfileLoadTimeMonitoring_Enable_Name {
                get {
                    return ResourceManager.GetString("ProfileLoadTimeMonitoring_Enable_Name", Culture);
                }
            }
            
            public static string ProfileLoadTimeMonitoring_Threshold_Explanation {
                get {
                    return ResourceManager.GetString("ProfileLoadTimeMonitoring_Threshold_Explanation", Culture);
                }
            }
            
            public static string ProfileLoadTimeMonitoring_Threshold_Name {
                get {
                    return ResourceManager.GetString("ProfileLoadTimeMonitoring_Threshold_Name", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Period_Units {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Period_Units", Culture);
                }
            }
            
            public static string CPUUsageMonitoring_Threshold_Units {
                get {
                    return ResourceManager.GetString("CPUUsageMonitoring_Threshold_Units", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Period_Units {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Period_Units", Culture);
                }
            }
            
            public static string ICALatencyMonitoring_Threshold_Units {
                get {
                    return ResourceManager.GetString("ICALatencyMonitoring_Threshold_Units", Culture);
                }
            }
            
            public static string ProfileLoadTimeMonitoring_Threshold_Units {
                get {
                    return ResourceManager.GetString("ProfileLoadTimeMonitoring_Threshold_Units", Culture);
                }
            }
            
            public static string ApplicationStartDetails_Explanation {
                get {
                    return ResourceManager.GetString("ApplicationStartDetails_Explanation", Culture);
                }
            }
            
            public static string ApplicationStartDetails_Name {
                get {
                    return ResourceManager.GetString("ApplicationStartDetails_Name", Culture);
                }
            }
            
            public static string Category_AppLibrary {
                get {
                    return ResourceManager.GetString("Category_AppLibrary", Culture);
                }
            }
            
            public static string IsolationGroup_Explanation {
                get {
                    return ResourceManager.GetString("IsolationGroup_Explanation", Culture);
                }
            }
            
            public static string IsolationGroup_Name {
                get {
                    return ResourceManager.GetString("IsolationGroup_Name", Culture);
                }
            }
            
            public static string EnableProcessMonitoring_Explanation {
                get {
                    return ResourceManager.GetString("EnableProcessMonitoring_Explanation", Culture);
                }
            }
            
            public static string EnableProcessMonitoring_Name {
                get {
                    return ResourceManager.GetString("EnableProcessMonitoring_Name", Culture);
                }
            }
            
            public static string EnableResourceMonitoring_Explanation {
                get {
                    return ResourceManager.GetString("EnableResourceMonitoring_Explanation", Culture);
                }
            }
            
            public static string EnableResourceMonitoring_Name {
                get {
                    return ResourceManager.GetString("EnableResourceMonitoring_Name", Culture);
                }
            }
            
            public static string Category_Monitoring {
                get {
                    return ResourceManager.GetString("Category_Monitoring", Culture);
                }
            }
        }
    }
}
