namespace UXPoliciesDataObj.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        static Resources() {
            resourceMan = new global::System.Resources.ResourceManager("UXPoliciesDataObj.Properties.Resources", typeof(Resources).Assembly);
        }
        
        private Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string Category_TimeZoneControl {
            get {
                return Raw.Category_TimeZoneControl;
            }
        }

        public static string Category_FileRedirection {
            get {
                return Raw.Category_FileRedirection;
            }
        }

        public static string Category_DesktopUI {
            get {
                return Raw.Category_DesktopUI;
            }
        }

        public static string Category_ICA {
            get {
                return Raw.Category_ICA;
            }
        }

        public static string AllowLocalTimeEstimation_Explanation {
            get {
                return Raw.AllowLocalTimeEstimation_Explanation;
            }
        }

        public static string AllowLocalTimeEstimation_Name {
            get {
                return Raw.AllowLocalTimeEstimation_Name;
            }
        }

        public static string AllowMenuAnimation_Explanation {
            get {
                return Raw.AllowMenuAnimation_Explanation;
            }
        }

        public static string AllowMenuAnimation_Name {
            get {
                return Raw.AllowMenuAnimation_Name;
            }
        }

        public static string AllowServerFTA_Explanation {
            get {
                return Raw.AllowServerFTA_Explanation;
            }
        }

        public static string AllowServerFTA_Name {
            get {
                return Raw.AllowServerFTA_Name;
            }
        }

        public static string AllowSpecialFolderRedirection_Explanation {
            get {
                return Raw.AllowSpecialFolderRedirection_Explanation;
            }
        }

        public static string AllowSpecialFolderRedirection_Name {
            get {
                return Raw.AllowSpecialFolderRedirection_Name;
            }
        }

        public static string AllowWallPaper_Explanation {
            get {
                return Raw.AllowWallPaper_Explanation;
            }
        }

        public static string AllowWallPaper_Name {
            get {
                return Raw.AllowWallPaper_Name;
            }
        }

        public static string Category_ClientDevices {
            get {
                return Raw.Category_ClientDevices;
            }
        }

        public static string Category_ContentRedirection {
            get {
                return Raw.Category_ContentRedirection;
            }
        }

        public static string Category_Drives {
            get {
                return Raw.Category_Drives;
            }
        }

        public static string Category_Resources {
            get {
                return Raw.Category_Resources;
            }
        }

        public static string Category_UserWorkspace {
            get {
                return Raw.Category_UserWorkspace;
            }
        }

        public static string UseLocalTimeofClientEnum_useClientTimeZone {
            get {
                return Raw.UseLocalTimeofClientEnum_useClientTimeZone;
            }
        }

        public static string UseLocalTimeofClientEnum_useServerTimeZone {
            get {
                return Raw.UseLocalTimeofClientEnum_useServerTimeZone;
            }
        }

        public static string UseLocalTimeOfClient_Explanation {
            get {
                return Raw.UseLocalTimeOfClient_Explanation;
            }
        }

        public static string UseLocalTimeOfClient_Name {
            get {
                return Raw.UseLocalTimeOfClient_Name;
            }
        }

        public static string ViewWindowContentsWhileDragging_Explanation {
            get {
                return Raw.ViewWindowContentsWhileDragging_Explanation;
            }
        }

        public static string ViewWindowContentsWhileDragging_Name {
            get {
                return Raw.ViewWindowContentsWhileDragging_Name;
            }
        }

        public static string AllowServerFTA_AllowedDescription {
            get {
                return Raw.AllowServerFTA_AllowedDescription;
            }
        }

        public static string AllowServerFTA_ProhibitedDescription {
            get {
                return Raw.AllowServerFTA_ProhibitedDescription;
            }
        }

        public static string AllowWallPaper_AllowedDescription {
            get {
                return Raw.AllowWallPaper_AllowedDescription;
            }
        }

        public static string AllowWallPaper_ProhibitedDescription {
            get {
                return Raw.AllowWallPaper_ProhibitedDescription;
            }
        }

        public static string AllowMenuAnimation_AllowedDescription {
            get {
                return Raw.AllowMenuAnimation_AllowedDescription;
            }
        }

        public static string AllowMenuAnimation_ProhibitedDescription {
            get {
                return Raw.AllowMenuAnimation_ProhibitedDescription;
            }
        }

        public static string ViewWindowContentsWhileDragging_AllowedDescription {
            get {
                return Raw.ViewWindowContentsWhileDragging_AllowedDescription;
            }
        }

        public static string ViewWindowContentsWhileDragging_ProhibitedDescription {
            get {
                return Raw.ViewWindowContentsWhileDragging_ProhibitedDescription;
            }
        }

        public static string AllowSpecialFolderRedirection_AllowedDescription {
            get {
                return Raw.AllowSpecialFolderRedirection_AllowedDescription;
            }
        }

        public static string AllowSpecialFolderRedirection_ProhibitedDescription {
            get {
                return Raw.AllowSpecialFolderRedirection_ProhibitedDescription;
            }
        }

        public static string AllowLocalTimeEstimation_AllowedDescription {
            get {
                return Raw.AllowLocalTimeEstimation_AllowedDescription;
            }
        }

        public static string AllowLocalTimeEstimation_ProhibitedDescription {
            get {
                return Raw.AllowLocalTimeEstimation_ProhibitedDescription;
            }
        }

        public static string AeroRedirection_Explanation {
            get {
                return Raw.AeroRedirection_Explanation;
            }
        }

        public static string AeroRedirection_Name {
            get {
                return Raw.AeroRedirection_Name;
            }
        }

        public static string GraphicsQualityEnum_High {
            get {
                return Raw.GraphicsQualityEnum_High;
            }
        }

        public static string GraphicsQualityEnum_Lossless {
            get {
                return Raw.GraphicsQualityEnum_Lossless;
            }
        }

        public static string GraphicsQualityEnum_Low {
            get {
                return Raw.GraphicsQualityEnum_Low;
            }
        }

        public static string GraphicsQualityEnum_Medium {
            get {
                return Raw.GraphicsQualityEnum_Medium;
            }
        }

        public static string GraphicsQuality_Explanation {
            get {
                return Raw.GraphicsQuality_Explanation;
            }
        }

        public static string GraphicsQuality_Name {
            get {
                return Raw.GraphicsQuality_Name;
            }
        }

        public static string AllowLocationServices_Explanation {
            get {
                return Raw.AllowLocationServices_Explanation;
            }
        }

        public static string AllowLocationServices_Name {
            get {
                return Raw.AllowLocationServices_Name;
            }
        }

        public static string Category_ClientSensors {
            get {
                return Raw.Category_ClientSensors;
            }
        }

        public static string Category_Location {
            get {
                return Raw.Category_Location;
            }
        }

        public static string AllowAutoKeyboardPopUp_AllowedDescription {
            get {
                return Raw.AllowAutoKeyboardPopUp_AllowedDescription;
            }
        }

        public static string AllowAutoKeyboardPopUp_Explanation {
            get {
                return Raw.AllowAutoKeyboardPopUp_Explanation;
            }
        }

        public static string AllowAutoKeyboardPopUp_Name {
            get {
                return Raw.AllowAutoKeyboardPopUp_Name;
            }
        }

        public static string AllowAutoKeyboardPopUp_ProhibitedDescription {
            get {
                return Raw.AllowAutoKeyboardPopUp_ProhibitedDescription;
            }
        }

        public static string AllowComboBoxRemoting_AllowedDescription {
            get {
                return Raw.AllowComboBoxRemoting_AllowedDescription;
            }
        }

        public static string AllowComboboxRemoting_Explanation {
            get {
                return Raw.AllowComboboxRemoting_Explanation;
            }
        }

        public static string AllowComboboxRemoting_Name {
            get {
                return Raw.AllowComboboxRemoting_Name;
            }
        }

        public static string AllowComboBoxRemoting_ProhibitedDescription {
            get {
                return Raw.AllowComboBoxRemoting_ProhibitedDescription;
            }
        }

        public static string AllowLocationServices_AllowedDescription {
            get {
                return Raw.AllowLocationServices_AllowedDescription;
            }
        }

        public static string AllowLocationServices_ProhibitedDescription {
            get {
                return Raw.AllowLocationServices_ProhibitedDescription;
            }
        }

        public static string Category_MobileExperience {
            get {
                return Raw.Category_MobileExperience;
            }
        }

        public static string EnableMobileDesktop_Explanation {
            get {
                return Raw.EnableMobileDesktop_Explanation;
            }
        }

        public static string EnableMobileDesktop_Name {
            get {
                return Raw.EnableMobileDesktop_Name;
            }
        }

        public static string EnableMobileDesktop_AllowedDescription {
            get {
                return Raw.EnableMobileDesktop_AllowedDescription;
            }
        }

        public static string EnableMobileDesktop_ProhibitedDescription {
            get {
                return Raw.EnableMobileDesktop_ProhibitedDescription;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw {
            
            private Raw() {
            }
            
            public static string Category_TimeZoneControl {
                get {
                    return resourceMan.GetString("Category_TimeZoneControl", resourceCulture);
                }
            }

            public static string Category_FileRedirection {
                get {
                    return resourceMan.GetString("Category_FileRedirection", resourceCulture);
                }
            }

            public static string Category_DesktopUI {
                get {
                    return resourceMan.GetString("Category_DesktopUI", resourceCulture);
                }
            }

            public static string Category_ICA {
                get {
                    return resourceMan.GetString("Category_ICA", resourceCulture);
                }
            }

            public static string AllowLocalTimeEstimation_Explanation {
                get {
                    return resourceMan.GetString("AllowLocalTimeEstimation_Explanation", resourceCulture);
                }
            }

            public static string AllowLocalTimeEstimation_Name {
                get {
                    return resourceMan.GetString("AllowLocalTimeEstimation_Name", resourceCulture);
                }
            }

            public static string AllowMenuAnimation_Explanation {
                get {
                    return resourceMan.GetString("AllowMenuAnimation_Explanation", resourceCulture);
                }
            }

            public static string AllowMenuAnimation_Name {
                get {
                    return resourceMan.GetString("AllowMenuAnimation_Name", resourceCulture);
                }
            }

            public static string AllowServerFTA_Explanation {
                get {
                    return resourceMan.GetString("AllowServerFTA_Explanation", resourceCulture);
                }
            }

            public static string AllowServerFTA_Name {
                get {
                    return resourceMan.GetString("AllowServerFTA_Name", resourceCulture);
                }
            }

            public static string AllowSpecialFolderRedirection_Explanation {
                get {
                    return resourceMan.GetString("AllowSpecialFolderRedirection_Explanation", resourceCulture);
                }
            }

            public static string AllowSpecialFolderRedirection_Name {
                get {
                    return resourceMan.GetString("AllowSpecialFolderRedirection_Name", resourceCulture);
                }
            }

            public static string AllowWallPaper_Explanation {
                get {
                    return resourceMan.GetString("AllowWallPaper_Explanation", resourceCulture);
                }
            }

            public static string AllowWallPaper_Name {
                get {
                    return resourceMan.GetString("AllowWallPaper_Name", resourceCulture);
                }
            }

            public static string Category_ClientDevices {
                get {
                    return resourceMan.GetString("Category_ClientDevices", resourceCulture);
                }
            }

            public static string Category_ContentRedirection {
                get {
                    return resourceMan.GetString("Category_ContentRedirection", resourceCulture);
                }
            }

            public static string Category_Drives {
                get {
                    return resourceMan.GetString("Category_Drives", resourceCulture);
                }
            }

            public static string Category_Resources {
                get {
                    return resourceMan.GetString("Category_Resources", resourceCulture);
                }
            }

            public static string Category_UserWorkspace {
                get {
                    return resourceMan.GetString("Category_UserWorkspace", resourceCulture);
                }
            }

            public static string UseLocalTimeofClientEnum_useClientTimeZone {
                get {
                    return resourceMan.GetString("UseLocalTimeofClientEnum_useClientTimeZone", resourceCulture);
                }
            }

            public static string UseLocalTimeofClientEnum_useServerTimeZone {
                get {
                    return resourceMan.GetString("UseLocalTimeofClientEnum_useServerTimeZone", resourceCulture);
                }
            }

            public static string UseLocalTimeOfClient_Explanation {
                get {
                    return resourceMan.GetString("UseLocalTimeOfClient_Explanation", resourceCulture);
                }
            }

            public static string UseLocalTimeOfClient_Name {
                get {
                    return resourceMan.GetString("UseLocalTimeOfClient_Name", resourceCulture);
                }
            }

            public static string ViewWindowContentsWhileDragging_Explanation {
                get {
                    return resourceMan.GetString("ViewWindowContentsWhileDragging_Explanation", resourceCulture);
                }
            }

            public static string ViewWindowContentsWhileDragging_Name {
                get {
                    return resourceMan.GetString("ViewWindowContentsWhileDragging_Name", resourceCulture);
                }
            }

            public static string AllowServerFTA_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowServerFTA_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowServerFTA_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowServerFTA_ProhibitedDescription", resourceCulture);
                }
            }

            public static string AllowWallPaper_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowWallPaper_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowWallPaper_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowWallPaper_ProhibitedDescription", resourceCulture);
                }
            }

            public static string AllowMenuAnimation_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowMenuAnimation_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowMenuAnimation_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowMenuAnimation_ProhibitedDescription", resourceCulture);
                }
            }

            public static string ViewWindowContentsWhileDragging_AllowedDescription {
                get {
                    return resourceMan.GetString("ViewWindowContentsWhileDragging_AllowedDescription", resourceCulture);
                }
            }

            public static string ViewWindowContentsWhileDragging_ProhibitedDescription {
                get {
                    return resourceMan.GetString("ViewWindowContentsWhileDragging_ProhibitedDescription", resourceCulture);
                }
            }

            public static string AllowSpecialFolderRedirection_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowSpecialFolderRedirection_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowSpecialFolderRedirection_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowSpecialFolderRedirection_ProhibitedDescription", resourceCulture);
                }
            }

            public static string AllowLocalTimeEstimation_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowLocalTimeEstimation_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowLocalTimeEstimation_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowLocalTimeEstimation_ProhibitedDescription", resourceCulture);
                }
            }

            public static string AeroRedirection_Explanation {
                get {
                    return resourceMan.GetString("AeroRedirection_Explanation", resourceCulture);
                }
            }

            public static string AeroRedirection_Name {
                get {
                    return resourceMan.GetString("AeroRedirection_Name", resourceCulture);
                }
            }

            public static string GraphicsQualityEnum_High {
                get {
                    return resourceMan.GetString("GraphicsQualityEnum_High", resourceCulture);
                }
            }

            public static string GraphicsQualityEnum_Lossless {
                get {
                    return resourceMan.GetString("GraphicsQualityEnum_Lossless", resourceCulture);
                }
            }

            public static string GraphicsQualityEnum_Low {
                get {
                    return resourceMan.GetString("GraphicsQualityEnum_Low", resourceCulture);
                }
            }

            public static string GraphicsQualityEnum_Medium {
                get {
                    return resourceMan.GetString("GraphicsQualityEnum_Medium", resourceCulture);
                }
            }

            public static string GraphicsQuality_Explanation {
                get {
                    return resourceMan.GetString("GraphicsQuality_Explanation", resourceCulture);
                }
            }

            public static string GraphicsQuality_Name {
                get {
                    return resourceMan.GetString("GraphicsQuality_Name", resourceCulture);
                }
            }

            public static string AllowLocationServices_Explanation {
                get {
                    return resourceMan.GetString("AllowLocationServices_Explanation", resourceCulture);
                }
            }

            public static string AllowLocationServices_Name {
                get {
                    return resourceMan.GetString("AllowLocationServices_Name", resourceCulture);
                }
            }

            public static string Category_ClientSensors {
                get {
                    return resourceMan.GetString("Category_ClientSensors", resourceCulture);
                }
            }

            public static string Category_Location {
                get {
                    return resourceMan.GetString("Category_Location", resourceCulture);
                }
            }

            public static string AllowAutoKeyboardPopUp_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowAutoKeyboardPopUp_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowAutoKeyboardPopUp_Explanation {
                get {
                    return resourceMan.GetString("AllowAutoKeyboardPopUp_Explanation", resourceCulture);
                }
            }

            public static string AllowAutoKeyboardPopUp_Name {
                get {
                    return resourceMan.GetString("AllowAutoKeyboardPopUp_Name", resourceCulture);
                }
            }

            public static string AllowAutoKeyboardPopUp_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowAutoKeyboardPopUp_ProhibitedDescription", resourceCulture);
                }
            }

            public static string AllowComboBoxRemoting_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowComboBoxRemoting_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowComboboxRemoting_Explanation {
                get {
                    return resourceMan.GetString("AllowComboboxRemoting_Explanation", resourceCulture);
                }
            }

            public static string AllowComboboxRemoting_Name {
                get {
                    return resourceMan.GetString("AllowComboboxRemoting_Name", resourceCulture);
                }
            }

            public static string AllowComboBoxRemoting_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowComboBoxRemoting_ProhibitedDescription", resourceCulture);
                }
            }

            public static string AllowLocationServices_AllowedDescription {
                get {
                    return resourceMan.GetString("AllowLocationServices_AllowedDescription", resourceCulture);
                }
            }

            public static string AllowLocationServices_ProhibitedDescription {
                get {
                    return resourceMan.GetString("AllowLocationServices_ProhibitedDescription", resourceCulture);
                }
            }

            public static string Category_MobileExperience {
                get {
                    return resourceMan.GetString("Category_MobileExperience", resourceCulture);
                }
            }

            public static string EnableMobileDesktop_Explanation {
                get {
                    return resourceMan.GetString("EnableMobileDesktop_Explanation", resourceCulture);
                }
            }

            public static string EnableMobileDesktop_Name {
                get {
                    return resourceMan.GetString("EnableMobileDesktop_Name", resourceCulture);
                }
            }

            public static string EnableMobileDesktop_AllowedDescription {
                get {
                    return resourceMan.GetString("EnableMobileDesktop_AllowedDescription", resourceCulture);
                }
            }

            public static string EnableMobileDesktop_ProhibitedDescription {
                get {
                    return resourceMan.GetString("EnableMobileDesktop_ProhibitedDescription", resourceCulture);
                }
            }
        }
    }
}
