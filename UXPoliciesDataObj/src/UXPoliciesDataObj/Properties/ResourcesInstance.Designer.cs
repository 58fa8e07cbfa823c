namespace UXPoliciesDataObj.Properties {
    using System;
    
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class ResourcesInstance {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private global::System.Globalization.CultureInfo _culture;

        private RawInstance _raw;

        static ResourcesInstance() {
            _resourceManager = Resources.ResourceManager;
        }

        public ResourcesInstance() {
            _raw=new RawInstance(this);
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
        public global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        /// <summary>
        ///   Returns the resource manager and culture that override the ones
        ///   specified.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_TimeZoneControl { get {
            return Raw.Category_TimeZoneControl;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_FileRedirection { get {
            return Raw.Category_FileRedirection;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_DesktopUI { get {
            return Raw.Category_DesktopUI;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_ICA { get {
            return Raw.Category_ICA;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocalTimeEstimation_Explanation { get {
            return Raw.AllowLocalTimeEstimation_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocalTimeEstimation_Name { get {
            return Raw.AllowLocalTimeEstimation_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowMenuAnimation_Explanation { get {
            return Raw.AllowMenuAnimation_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowMenuAnimation_Name { get {
            return Raw.AllowMenuAnimation_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowServerFTA_Explanation { get {
            return Raw.AllowServerFTA_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowServerFTA_Name { get {
            return Raw.AllowServerFTA_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowSpecialFolderRedirection_Explanation { get {
            return Raw.AllowSpecialFolderRedirection_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowSpecialFolderRedirection_Name { get {
            return Raw.AllowSpecialFolderRedirection_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowWallPaper_Explanation { get {
            return Raw.AllowWallPaper_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowWallPaper_Name { get {
            return Raw.AllowWallPaper_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_ClientDevices { get {
            return Raw.Category_ClientDevices;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_ContentRedirection { get {
            return Raw.Category_ContentRedirection;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_Drives { get {
            return Raw.Category_Drives;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_Resources { get {
            return Raw.Category_Resources;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_UserWorkspace { get {
            return Raw.Category_UserWorkspace;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string UseLocalTimeofClientEnum_useClientTimeZone { get {
            return Raw.UseLocalTimeofClientEnum_useClientTimeZone;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string UseLocalTimeofClientEnum_useServerTimeZone { get {
            return Raw.UseLocalTimeofClientEnum_useServerTimeZone;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string UseLocalTimeOfClient_Explanation { get {
            return Raw.UseLocalTimeOfClient_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string UseLocalTimeOfClient_Name { get {
            return Raw.UseLocalTimeOfClient_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string ViewWindowContentsWhileDragging_Explanation { get {
            return Raw.ViewWindowContentsWhileDragging_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string ViewWindowContentsWhileDragging_Name { get {
            return Raw.ViewWindowContentsWhileDragging_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowServerFTA_AllowedDescription { get {
            return Raw.AllowServerFTA_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowServerFTA_ProhibitedDescription { get {
            return Raw.AllowServerFTA_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowWallPaper_AllowedDescription { get {
            return Raw.AllowWallPaper_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowWallPaper_ProhibitedDescription { get {
            return Raw.AllowWallPaper_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowMenuAnimation_AllowedDescription { get {
            return Raw.AllowMenuAnimation_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowMenuAnimation_ProhibitedDescription { get {
            return Raw.AllowMenuAnimation_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string ViewWindowContentsWhileDragging_AllowedDescription { get {
            return Raw.ViewWindowContentsWhileDragging_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string ViewWindowContentsWhileDragging_ProhibitedDescription { get {
            return Raw.ViewWindowContentsWhileDragging_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowSpecialFolderRedirection_AllowedDescription { get {
            return Raw.AllowSpecialFolderRedirection_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowSpecialFolderRedirection_ProhibitedDescription { get {
            return Raw.AllowSpecialFolderRedirection_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocalTimeEstimation_AllowedDescription { get {
            return Raw.AllowLocalTimeEstimation_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocalTimeEstimation_ProhibitedDescription { get {
            return Raw.AllowLocalTimeEstimation_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AeroRedirection_Explanation { get {
            return Raw.AeroRedirection_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AeroRedirection_Name { get {
            return Raw.AeroRedirection_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string GraphicsQualityEnum_High { get {
            return Raw.GraphicsQualityEnum_High;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string GraphicsQualityEnum_Lossless { get {
            return Raw.GraphicsQualityEnum_Lossless;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string GraphicsQualityEnum_Low { get {
            return Raw.GraphicsQualityEnum_Low;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string GraphicsQualityEnum_Medium { get {
            return Raw.GraphicsQualityEnum_Medium;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string GraphicsQuality_Explanation { get {
            return Raw.GraphicsQuality_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string GraphicsQuality_Name { get {
            return Raw.GraphicsQuality_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocationServices_Explanation { get {
            return Raw.AllowLocationServices_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocationServices_Name { get {
            return Raw.AllowLocationServices_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_ClientSensors { get {
            return Raw.Category_ClientSensors;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_Location { get {
            return Raw.Category_Location;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowAutoKeyboardPopUp_AllowedDescription { get {
            return Raw.AllowAutoKeyboardPopUp_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowAutoKeyboardPopUp_Explanation { get {
            return Raw.AllowAutoKeyboardPopUp_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowAutoKeyboardPopUp_Name { get {
            return Raw.AllowAutoKeyboardPopUp_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowAutoKeyboardPopUp_ProhibitedDescription { get {
            return Raw.AllowAutoKeyboardPopUp_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowComboBoxRemoting_AllowedDescription { get {
            return Raw.AllowComboBoxRemoting_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowComboboxRemoting_Explanation { get {
            return Raw.AllowComboboxRemoting_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowComboboxRemoting_Name { get {
            return Raw.AllowComboboxRemoting_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowComboBoxRemoting_ProhibitedDescription { get {
            return Raw.AllowComboBoxRemoting_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocationServices_AllowedDescription { get {
            return Raw.AllowLocationServices_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string AllowLocationServices_ProhibitedDescription { get {
            return Raw.AllowLocationServices_ProhibitedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string Category_MobileExperience { get {
            return Raw.Category_MobileExperience;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string EnableMobileDesktop_Explanation { get {
            return Raw.EnableMobileDesktop_Explanation;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string EnableMobileDesktop_Name { get {
            return Raw.EnableMobileDesktop_Name;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string EnableMobileDesktop_AllowedDescription { get {
            return Raw.EnableMobileDesktop_AllowedDescription;
        }}

        /// <summary>
        ///    Looks up a localized resource of type System.String.
        /// </summary>
        public string EnableMobileDesktop_ProhibitedDescription { get {
            return Raw.EnableMobileDesktop_ProhibitedDescription;
        }}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.CompilerGenerated()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class RawInstance {

            private ResourcesInstance _parent;

            public RawInstance(ResourcesInstance parent) {
                _parent=parent;
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_TimeZoneControl {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_TimeZoneControl", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_FileRedirection {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_FileRedirection", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_DesktopUI {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_DesktopUI", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_ICA {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_ICA", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocalTimeEstimation_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocalTimeEstimation_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocalTimeEstimation_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocalTimeEstimation_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowMenuAnimation_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowMenuAnimation_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowMenuAnimation_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowMenuAnimation_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowServerFTA_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowServerFTA_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowServerFTA_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowServerFTA_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowSpecialFolderRedirection_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowSpecialFolderRedirection_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowSpecialFolderRedirection_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowSpecialFolderRedirection_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowWallPaper_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowWallPaper_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowWallPaper_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowWallPaper_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_ClientDevices {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_ClientDevices", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_ContentRedirection {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_ContentRedirection", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_Drives {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_Drives", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_Resources {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_Resources", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_UserWorkspace {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_UserWorkspace", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string UseLocalTimeofClientEnum_useClientTimeZone {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("UseLocalTimeofClientEnum_useClientTimeZone", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string UseLocalTimeofClientEnum_useServerTimeZone {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("UseLocalTimeofClientEnum_useServerTimeZone", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string UseLocalTimeOfClient_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("UseLocalTimeOfClient_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string UseLocalTimeOfClient_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("UseLocalTimeOfClient_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string ViewWindowContentsWhileDragging_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("ViewWindowContentsWhileDragging_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string ViewWindowContentsWhileDragging_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("ViewWindowContentsWhileDragging_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowServerFTA_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowServerFTA_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowServerFTA_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowServerFTA_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowWallPaper_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowWallPaper_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowWallPaper_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowWallPaper_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowMenuAnimation_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowMenuAnimation_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowMenuAnimation_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowMenuAnimation_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string ViewWindowContentsWhileDragging_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("ViewWindowContentsWhileDragging_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string ViewWindowContentsWhileDragging_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("ViewWindowContentsWhileDragging_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowSpecialFolderRedirection_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowSpecialFolderRedirection_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowSpecialFolderRedirection_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowSpecialFolderRedirection_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocalTimeEstimation_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocalTimeEstimation_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocalTimeEstimation_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocalTimeEstimation_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AeroRedirection_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AeroRedirection_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AeroRedirection_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AeroRedirection_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string GraphicsQualityEnum_High {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("GraphicsQualityEnum_High", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string GraphicsQualityEnum_Lossless {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("GraphicsQualityEnum_Lossless", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string GraphicsQualityEnum_Low {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("GraphicsQualityEnum_Low", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string GraphicsQualityEnum_Medium {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("GraphicsQualityEnum_Medium", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string GraphicsQuality_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("GraphicsQuality_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string GraphicsQuality_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("GraphicsQuality_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocationServices_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocationServices_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocationServices_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocationServices_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_ClientSensors {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_ClientSensors", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_Location {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_Location", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowAutoKeyboardPopUp_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowAutoKeyboardPopUp_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowAutoKeyboardPopUp_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowAutoKeyboardPopUp_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowAutoKeyboardPopUp_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowAutoKeyboardPopUp_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowAutoKeyboardPopUp_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowAutoKeyboardPopUp_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowComboBoxRemoting_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowComboBoxRemoting_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowComboboxRemoting_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowComboboxRemoting_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowComboboxRemoting_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowComboboxRemoting_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowComboBoxRemoting_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowComboBoxRemoting_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocationServices_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocationServices_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string AllowLocationServices_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowLocationServices_ProhibitedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string Category_MobileExperience {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_MobileExperience", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string EnableMobileDesktop_Explanation {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("EnableMobileDesktop_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string EnableMobileDesktop_Name {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("EnableMobileDesktop_Name", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string EnableMobileDesktop_AllowedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("EnableMobileDesktop_AllowedDescription", _parent.Culture);
                }
            }

            /// <summary>
            ///    Looks up a localized resource of type System.String.
            /// </summary>
            public string EnableMobileDesktop_ProhibitedDescription {
                get {
                    return global::UXPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("EnableMobileDesktop_ProhibitedDescription", _parent.Culture);
                }
            }
        }
    }
}
