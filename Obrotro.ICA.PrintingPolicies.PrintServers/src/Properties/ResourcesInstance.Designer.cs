#pragma warning disable 1591

namespace Obrotro.ICA.PrintingPolicies.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    sealed class ResourcesInstance {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private global::System.Globalization.CultureInfo _culture;
        
        private RawInstance _raw;

        static ResourcesInstance()
        {
            _resourceManager = Resources.ResourceManager;
        }

        public ResourcesInstance() {
            _raw = new RawInstance(this);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }

        public string UpsCgpPort_Name {
            get {
                return Raw.UpsCgpPort_Name;
            }
        }
        
        public string UpsCgpPort_Explanation {
            get {
                return Raw.UpsCgpPort_Explanation;
            }
        }
        
        public string Category_ICA {
            get {
                return Raw.Category_ICA;
            }
        }
        
        public string Category_Printing {
            get {
                return Raw.Category_Printing;
            }
        }
        
        public string Category_UniversalPrintServer {
            get {
                return Raw.Category_UniversalPrintServer;
            }
        }
        
        public string EnableUPSenum_UpsDisabled {
            get {
                return Raw.EnableUPSenum_UpsDisabled;
            }
        }
        
        public string EnableUPSenum_UpsEnabledWithFallback {
            get {
                return Raw.EnableUPSenum_UpsEnabledWithFallback;
            }
        }
        
        public string EnableUPSenum_UpsOnlyEnabled {
            get {
                return Raw.EnableUPSenum_UpsOnlyEnabled;
            }
        }
        
        public string UpsEnable_Explanation {
            get {
                return Raw.UpsEnable_Explanation;
            }
        }
        
        public string UpsEnable_Name {
            get {
                return Raw.UpsEnable_Name;
            }
        }
        
        public string UpsHttpPort_Explanation {
            get {
                return Raw.UpsHttpPort_Explanation;
            }
        }
        
        public string UpsHttpPort_Name {
            get {
                return Raw.UpsHttpPort_Name;
            }
        }
        
        public string UpsPrintStreamInputBandwidthLimit_Explanation {
            get {
                return Raw.UpsPrintStreamInputBandwidthLimit_Explanation;
            }
        }
        
        public string UpsPrintStreamInputBandwidthLimit_Name {
            get {
                return Raw.UpsPrintStreamInputBandwidthLimit_Name;
            }
        }
        
        public string UpsInvalidBandwidth_ValidationMessage {
            get {
                return Raw.UpsInvalidBandwidth_ValidationMessage;
            }
        }
        
        public string UpsCGPPort_Invalid {
            get {
                return Raw.UpsCGPPort_Invalid;
            }
        }
        
        public string UpsGSOAPPort_Invalid {
            get {
                return Raw.UpsGSOAPPort_Invalid;
            }
        }
        
        public string BadPrintServer {
            get {
                return Raw.BadPrintServer;
            }
        }
        
        public string BadServerName {
            get {
                return Raw.BadServerName;
            }
        }
        
        public string LoadBalancedPrintServers_Explanation {
            get {
                return Raw.LoadBalancedPrintServers_Explanation;
            }
        }
        
        public string LoadBalancedPrintServers_Name {
            get {
                return Raw.LoadBalancedPrintServers_Name;
            }
        }
        
        public string PrinterEnumError {
            get {
                return Raw.PrinterEnumError;
            }
        }
        
        public string PrinterListNotmatch {
            get {
                return Raw.PrinterListNotmatch;
            }
        }
        
        public string ServerListHeader {
            get {
                return Raw.ServerListHeader;
            }
        }
        
        public string BrowseServerButton {
            get {
                return Raw.BrowseServerButton;
            }
        }
        
        public string ValidateButtonLabel {
            get {
                return Raw.ValidateButtonLabel;
            }
        }
        
        public string ServerBrowserTitle {
            get {
                return Raw.ServerBrowserTitle;
            }
        }
        
        public string BrowsingFinishedLabel {
            get {
                return Raw.BrowsingFinishedLabel;
            }
        }
        
        public string BrowsingHelpText {
            get {
                return Raw.BrowsingHelpText;
            }
        }
        
        public string BrowsingStatusLabel {
            get {
                return Raw.BrowsingStatusLabel;
            }
        }
        
        public string BrowsingStopingLabel {
            get {
                return Raw.BrowsingStopingLabel;
            }
        }
        
        public string BrowsingStoppedLabel {
            get {
                return Raw.BrowsingStoppedLabel;
            }
        }
        
        public string CloseButtonLabel {
            get {
                return Raw.CloseButtonLabel;
            }
        }
        
        public string ErrorBadNetPath {
            get {
                return Raw.ErrorBadNetPath;
            }
        }
        
        public string NetworkPathLabel {
            get {
                return Raw.NetworkPathLabel;
            }
        }
        
        public string StartBrowsingLabel {
            get {
                return Raw.StartBrowsingLabel;
            }
        }
        
        public string StopBrowsingLabel {
            get {
                return Raw.StopBrowsingLabel;
            }
        }
        
        public string AllServersGood {
            get {
                return Raw.AllServersGood;
            }
        }
        
        public string ValidateButtonTooltip {
            get {
                return Raw.ValidateButtonTooltip;
            }
        }
        
        public string ValidationReportText {
            get {
                return Raw.ValidationReportText;
            }
        }
        
        public string ValidateServersTitle {
            get {
                return Raw.ValidateServersTitle;
            }
        }
        
        public string CancelValidateButton {
            get {
                return Raw.CancelValidateButton;
            }
        }
        
        public string ServerValidatedText {
            get {
                return Raw.ServerValidatedText;
            }
        }
        
        public string StartValidateButton {
            get {
                return Raw.StartValidateButton;
            }
        }
        
        public string ValidationCancelText {
            get {
                return Raw.ValidationCancelText;
            }
        }
        
        public string ValidationHelpText {
            get {
                return Raw.ValidationHelpText;
            }
        }
        
        public string PrintServersOutOfServiceThreshold_Explanation {
            get {
                return Raw.PrintServersOutOfServiceThreshold_Explanation;
            }
        }
        
        public string PrintServersOutOfServiceThreshold_Name {
            get {
                return Raw.PrintServersOutOfServiceThreshold_Name;
            }
        }
        
        public string PrintServersOutOfServiceThreshold_Value {
            get {
                return Raw.PrintServersOutOfServiceThreshold_Value;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance {
            
            private ResourcesInstance _parent;

            public RawInstance(ResourcesInstance parent) {
                _parent = parent;
            }

            public string UpsCgpPort_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsCgpPort_Name", _parent.Culture);
                }
            }
            
            public string UpsCgpPort_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsCgpPort_Explanation", _parent.Culture);
                }
            }
            
            public string Category_ICA {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_ICA", _parent.Culture);
                }
            }
            
            public string Category_Printing {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_Printing", _parent.Culture);
                }
            }
            
            public string Category_UniversalPrintServer {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_UniversalPrintServer", _parent.Culture);
                }
            }
            
            public string EnableUPSenum_UpsDisabled {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableUPSenum_UpsDisabled", _parent.Culture);
                }
            }
            
            public string EnableUPSenum_UpsEnabledWithFallback {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableUPSenum_UpsEnabledWithFallback", _parent.Culture);
                }
            }
            
            public string EnableUPSenum_UpsOnlyEnabled {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableUPSenum_UpsOnlyEnabled", _parent.Culture);
                }
            }
            
            public string UpsEnable_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsEnable_Explanation", _parent.Culture);
                }
            }
            
            public string UpsEnable_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsEnable_Name", _parent.Culture);
                }
            }
            
            public string UpsHttpPort_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsHttpPort_Explanation", _parent.Culture);
                }
            }
            
            public string UpsHttpPort_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsHttpPort_Name", _parent.Culture);
                }
            }
            
            public string UpsPrintStreamInputBandwidthLimit_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsPrintStreamInputBandwidthLimit_Explanation", _parent.Culture);
                }
            }
            
            public string UpsPrintStreamInputBandwidthLimit_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsPrintStreamInputBandwidthLimit_Name", _parent.Culture);
                }
            }
            
            public string UpsInvalidBandwidth_ValidationMessage {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsInvalidBandwidth_ValidationMessage", _parent.Culture);
                }
            }
            
            public string UpsCGPPort_Invalid {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsCGPPort_Invalid", _parent.Culture);
                }
            }
            
            public string UpsGSOAPPort_Invalid {
                get {
                    return ResourcesInstance.ResourceManager.GetString("UpsGSOAPPort_Invalid", _parent.Culture);
                }
            }
            
            public string BadPrintServer {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BadPrintServer", _parent.Culture);
                }
            }
            
            public string BadServerName {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BadServerName", _parent.Culture);
                }
            }
            
            public string LoadBalancedPrintServers_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LoadBalancedPrintServers_Explanation", _parent.Culture);
                }
            }
            
            public string LoadBalancedPrintServers_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LoadBalancedPrintServers_Name", _parent.Culture);
                }
            }
            
            public string PrinterEnumError {
                get {
                    return ResourcesInstance.ResourceManager.GetString("PrinterEnumError", _parent.Culture);
                }
            }
            
            public string PrinterListNotmatch {
                get {
                    return ResourcesInstance.ResourceManager.GetString("PrinterListNotmatch", _parent.Culture);
                }
            }
            
            public string ServerListHeader {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ServerListHeader", _parent.Culture);
                }
            }
            
            public string BrowseServerButton {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BrowseServerButton", _parent.Culture);
                }
            }
            
            public string ValidateButtonLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ValidateButtonLabel", _parent.Culture);
                }
            }
            
            public string ServerBrowserTitle {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ServerBrowserTitle", _parent.Culture);
                }
            }
            
            public string BrowsingFinishedLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BrowsingFinishedLabel", _parent.Culture);
                }
            }
            
            public string BrowsingHelpText {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BrowsingHelpText", _parent.Culture);
                }
            }
            
            public string BrowsingStatusLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BrowsingStatusLabel", _parent.Culture);
                }
            }
            
            public string BrowsingStopingLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BrowsingStopingLabel", _parent.Culture);
                }
            }
            
            public string BrowsingStoppedLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("BrowsingStoppedLabel", _parent.Culture);
                }
            }
            
            public string CloseButtonLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CloseButtonLabel", _parent.Culture);
                }
            }
            
            public string ErrorBadNetPath {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ErrorBadNetPath", _parent.Culture);
                }
            }
            
            public string NetworkPathLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("NetworkPathLabel", _parent.Culture);
                }
            }
            
            public string StartBrowsingLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("StartBrowsingLabel", _parent.Culture);
                }
            }
            
            public string StopBrowsingLabel {
                get {
                    return ResourcesInstance.ResourceManager.GetString("StopBrowsingLabel", _parent.Culture);
                }
            }
            
            public string AllServersGood {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllServersGood", _parent.Culture);
                }
            }
            
            public string ValidateButtonTooltip {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ValidateButtonTooltip", _parent.Culture);
                }
            }
            
            public string ValidationReportText {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ValidationReportText", _parent.Culture);
                }
            }
            
            public string ValidateServersTitle {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ValidateServersTitle", _parent.Culture);
                }
            }
            
            public string CancelValidateButton {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CancelValidateButton", _parent.Culture);
                }
            }
            
            public string ServerValidatedText {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ServerValidatedText", _parent.Culture);
                }
            }
            
            public string StartValidateButton {
                get {
                    return ResourcesInstance.ResourceManager.GetString("StartValidateButton", _parent.Culture);
                }
            }
            
            public string ValidationCancelText {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ValidationCancelText", _parent.Culture);
                }
            }
            
            public string ValidationHelpText {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ValidationHelpText", _parent.Culture);
                }
            }
            
            public string PrintServersOutOfServiceThreshold_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("PrintServersOutOfServiceThreshold_Explanation", _parent.Culture);
                }
            }
            
            public string PrintServersOutOfServiceThreshold_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("PrintServersOutOfServiceThreshold_Name", _parent.Culture);
                }
            }
            
            public string PrintServersOutOfServiceThreshold_Value {
                get {
                    return ResourcesInstance.ResourceManager.GetString("PrintServersOutOfServiceThreshold_Value", _parent.Culture);
                }
            }
        }
    }
}
#pragma warning restore 1591
