namespace Obrotro.ICA.PrintingPolicies.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        static Resources() {
            resourceMan = new global::System.Resources.ResourceManager("Obrotro.ICA.PrintingPolicies.Properties.Resources", typeof(Resources).Assembly);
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
        public static string UpsCgpPort_Name {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsCgpPort_Name;
            }
        }
        
        public static string UpsCgpPort_Explanation {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsCgpPort_Explanation;
            }
        }
        
        public static string Category_ICA {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.Category_ICA;
            }
        }
        
        public static string Category_Printing {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.Category_Printing;
            }
        }
        
        public static string Category_UniversalPrintServer {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.Category_UniversalPrintServer;
            }
        }
        
        public static string EnableUPSenum_UpsDisabled {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.EnableUPSenum_UpsDisabled;
            }
        }
        
        public static string EnableUPSenum_UpsEnabledWithFallback {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.EnableUPSenum_UpsEnabledWithFallback;
            }
        }
        
        public static string EnableUPSenum_UpsOnlyEnabled {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.EnableUPSenum_UpsOnlyEnabled;
            }
        }
        
        public static string UpsEnable_Explanation {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsEnable_Explanation;
            }
        }
        
        public static string UpsEnable_Name {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsEnable_Name;
            }
        }
        
        public static string UpsHttpPort_Explanation {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsHttpPort_Explanation;
            }
        }
        
        public static string UpsHttpPort_Name {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsHttpPort_Name;
            }
        }
        
        public static string UpsPrintStreamInputBandwidthLimit_Explanation {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsPrintStreamInputBandwidthLimit_Explanation;
            }
        }
        
        public static string UpsPrintStreamInputBandwidthLimit_Name {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsPrintStreamInputBandwidthLimit_Name;
            }
        }
        
        public static string UpsInvalidBandwidth_ValidationMessage {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsInvalidBandwidth_ValidationMessage;
            }
        }
        
        public static string UpsCGPPort_Invalid {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsCGPPort_Invalid;
            }
        }
        
        public static string UpsGSOAPPort_Invalid {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.UpsGSOAPPort_Invalid;
            }
        }
        
        public static string BadPrintServer {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BadPrintServer;
            }
        }
        
        public static string BadServerName {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BadServerName;
            }
        }
        
        public static string LoadBalancedPrintServers_Explanation {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.LoadBalancedPrintServers_Explanation;
            }
        }
        
        public static string LoadBalancedPrintServers_Name {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.LoadBalancedPrintServers_Name;
            }
        }
        
        public static string PrinterEnumError {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.PrinterEnumError;
            }
        }
        
        public static string PrinterListNotmatch {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.PrinterListNotmatch;
            }
        }
        
        public static string ServerListHeader {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ServerListHeader;
            }
        }
        
        public static string BrowseServerButton {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BrowseServerButton;
            }
        }
        
        public static string ValidateButtonLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ValidateButtonLabel;
            }
        }
        
        public static string ServerBrowserTitle {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ServerBrowserTitle;
            }
        }
        
        public static string BrowsingFinishedLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BrowsingFinishedLabel;
            }
        }
        
        public static string BrowsingHelpText {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BrowsingHelpText;
            }
        }
        
        public static string BrowsingStatusLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BrowsingStatusLabel;
            }
        }
        
        public static string BrowsingStopingLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BrowsingStopingLabel;
            }
        }
        
        public static string BrowsingStoppedLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.BrowsingStoppedLabel;
            }
        }
        
        public static string CloseButtonLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.CloseButtonLabel;
            }
        }
        
        public static string ErrorBadNetPath {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ErrorBadNetPath;
            }
        }
        
        public static string NetworkPathLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.NetworkPathLabel;
            }
        }
        
        public static string StartBrowsingLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.StartBrowsingLabel;
            }
        }
        
        public static string StopBrowsingLabel {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.StopBrowsingLabel;
            }
        }
        
        public static string AllServersGood {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.AllServersGood;
            }
        }
        
        public static string ValidateButtonTooltip {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ValidateButtonTooltip;
            }
        }
        
        public static string ValidationReportText {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ValidationReportText;
            }
        }
        
        public static string ValidateServersTitle {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ValidateServersTitle;
            }
        }
        
        public static string CancelValidateButton {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.CancelValidateButton;
            }
        }
        
        public static string ServerValidatedText {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ServerValidatedText;
            }
        }
        
        public static string StartValidateButton {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.StartValidateButton;
            }
        }
        
        public static string ValidationCancelText {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ValidationCancelText;
            }
        }
        
        public static string ValidationHelpText {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.ValidationHelpText;
            }
        }
        
        public static string PrintServersOutOfServiceThreshold_Explanation {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.PrintServersOutOfServiceThreshold_Explanation;
            }
        }

        public static string PrintServersOutOfServiceThreshold_Name {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.PrintServersOutOfServiceThreshold_Name;
            }
        }

        public static string PrintServersOutOfServiceThreshold_Value {
            get {
                return Obrotro.ICA.PrintingPolicies.Properties.Resources.Raw.PrintServersOutOfServiceThreshold_Value;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw {
            private Raw() {
            }
            
            public static string UpsCgpPort_Name {
                get {
                    return Resources.ResourceManager.GetString("UpsCgpPort_Name", Resources.Culture);
                }
            }
            
            public static string UpsCgpPort_Explanation {
                get {
                    return Resources.ResourceManager.GetString("UpsCgpPort_Explanation", Resources.Culture);
                }
            }
            
            public static string Category_ICA {
                get {
                    return Resources.ResourceManager.GetString("Category_ICA", Resources.Culture);
                }
            }
            
            public static string Category_Printing {
                get {
                    return Resources.ResourceManager.GetString("Category_Printing", Resources.Culture);
                }
            }
            
            public static string Category_UniversalPrintServer {
                get {
                    return Resources.ResourceManager.GetString("Category_UniversalPrintServer", Resources.Culture);
                }
            }
            
            public static string EnableUPSenum_UpsDisabled {
                get {
                    return Resources.ResourceManager.GetString("EnableUPSenum_UpsDisabled", Resources.Culture);
                }
            }
            
            public static string EnableUPSenum_UpsEnabledWithFallback {
                get {
                    return Resources.ResourceManager.GetString("EnableUPSenum_UpsEnabledWithFallback", Resources.Culture);
                }
            }
            
            public static string EnableUPSenum_UpsOnlyEnabled {
                get {
                    return Resources.ResourceManager.GetString("EnableUPSenum_UpsOnlyEnabled", Resources.Culture);
                }
            }
            
            public static string UpsEnable_Explanation {
                get {
                    return Resources.ResourceManager.GetString("UpsEnable_Explanation", Resources.Culture);
                }
            }
            
            public static string UpsEnable_Name {
                get {
                    return Resources.ResourceManager.GetString("UpsEnable_Name", Resources.Culture);
                }
            }
            
            public static string UpsHttpPort_Explanation {
                get {
                    return Resources.ResourceManager.GetString("UpsHttpPort_Explanation", Resources.Culture);
                }
            }
            
            public static string UpsHttpPort_Name {
                get {
                    return Resources.ResourceManager.GetString("UpsHttpPort_Name", Resources.Culture);
                }
            }
            
            public static string UpsPrintStreamInputBandwidthLimit_Explanation {
                get {
                    return Resources.ResourceManager.GetString("UpsPrintStreamInputBandwidthLimit_Explanation", Resources.Culture);
                }
            }
            
            public static string UpsPrintStreamInputBandwidthLimit_Name {
                get {
                    return Resources.ResourceManager.GetString("UpsPrintStreamInputBandwidthLimit_Name", Resources.Culture);
                }
            }
            
            public static string UpsInvalidBandwidth_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("UpsInvalidBandwidth_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string UpsCGPPort_Invalid {
                get {
                    return Resources.ResourceManager.GetString("UpsCGPPort_Invalid", Resources.Culture);
                }
            }
            
            public static string UpsGSOAPPort_Invalid {
                get {
                    return Resources.ResourceManager.GetString("UpsGSOAPPort_Invalid", Resources.Culture);
                }
            }
            
            public static string BadPrintServer {
                get {
                    return Resources.ResourceManager.GetString("BadPrintServer", Resources.Culture);
                }
            }
            
            public static string BadServerName {
                get {
                    return Resources.ResourceManager.GetString("BadServerName", Resources.Culture);
                }
            }
            
            public static string LoadBalancedPrintServers_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LoadBalancedPrintServers_Explanation", Resources.Culture);
                }
            }
            
            public static string LoadBalancedPrintServers_Name {
                get {
                    return Resources.ResourceManager.GetString("LoadBalancedPrintServers_Name", Resources.Culture);
                }
            }
            
            public static string PrinterEnumError {
                get {
                    return Resources.ResourceManager.GetString("PrinterEnumError", Resources.Culture);
                }
            }
            
            public static string PrinterListNotmatch {
                get {
                    return Resources.ResourceManager.GetString("PrinterListNotmatch", Resources.Culture);
                }
            }
            
            public static string ServerListHeader {
                get {
                    return Resources.ResourceManager.GetString("ServerListHeader", Resources.Culture);
                }
            }
            
            public static string BrowseServerButton {
                get {
                    return Resources.ResourceManager.GetString("BrowseServerButton", Resources.Culture);
                }
            }
            
            public static string ValidateButtonLabel {
                get {
                    return Resources.ResourceManager.GetString("ValidateButtonLabel", Resources.Culture);
                }
            }
            
            public static string ServerBrowserTitle {
                get {
                    return Resources.ResourceManager.GetString("ServerBrowserTitle", Resources.Culture);
                }
            }
            
            public static string BrowsingFinishedLabel {
                get {
                    return Resources.ResourceManager.GetString("BrowsingFinishedLabel", Resources.Culture);
                }
            }
            
            public static string BrowsingHelpText {
                get {
                    return Resources.ResourceManager.GetString("BrowsingHelpText", Resources.Culture);
                }
            }
            
            public static string BrowsingStatusLabel {
                get {
                    return Resources.ResourceManager.GetString("BrowsingStatusLabel", Resources.Culture);
                }
            }
            
            public static string BrowsingStopingLabel {
                get {
                    return Resources.ResourceManager.GetString("BrowsingStopingLabel", Resources.Culture);
                }
            }
            
            public static string BrowsingStoppedLabel {
                get {
                    return Resources.ResourceManager.GetString("BrowsingStoppedLabel", Resources.Culture);
                }
            }
            
            public static string CloseButtonLabel {
                get {
                    return Resources.ResourceManager.GetString("CloseButtonLabel", Resources.Culture);
                }
            }
            
            public static string ErrorBadNetPath {
                get {
                    return Resources.ResourceManager.GetString("ErrorBadNetPath", Resources.Culture);
                }
            }
            
            public static string NetworkPathLabel {
                get {
                    return Resources.ResourceManager.GetString("NetworkPathLabel", Resources.Culture);
                }
            }
            
            public static string StartBrowsingLabel {
                get {
                    return Resources.ResourceManager.GetString("StartBrowsingLabel", Resources.Culture);
                }
            }
            
            public static string StopBrowsingLabel {
                get {
                    return Resources.ResourceManager.GetString("StopBrowsingLabel", Resources.Culture);
                }
            }
            
            public static string AllServersGood {
                get {
                    return Resources.ResourceManager.GetString("AllServersGood", Resources.Culture);
                }
            }
            
            public static string ValidateButtonTooltip {
                get {
                    return Resources.ResourceManager.GetString("ValidateButtonTooltip", Resources.Culture);
                }
            }
            
            public static string ValidationReportText {
                get {
                    return Resources.ResourceManager.GetString("ValidationReportText", Resources.Culture);
                }
            }
            
            public static string ValidateServersTitle {
                get {
                    return Resources.ResourceManager.GetString("ValidateServersTitle", Resources.Culture);
                }
            }
            
            public static string CancelValidateButton {
                get {
                    return Resources.ResourceManager.GetString("CancelValidateButton", Resources.Culture);
                }
            }
            
            public static string ServerValidatedText {
                get {
                    return Resources.ResourceManager.GetString("ServerValidatedText", Resources.Culture);
                }
            }
            
            public static string StartValidateButton {
                get {
                    return Resources.ResourceManager.GetString("StartValidateButton", Resources.Culture);
                }
            }
            
            public static string ValidationCancelText {
                get {
                    return Resources.ResourceManager.GetString("ValidationCancelText", Resources.Culture);
                }
            }
            
            public static string ValidationHelpText {
                get {
                    return Resources.ResourceManager.GetString("ValidationHelpText", Resources.Culture);
                }
            }
            
            public static string PrintServersOutOfServiceThreshold_Explanation {
                get {
                    return Resources.ResourceManager.GetString("PrintServersOutOfServiceThreshold_Explanation", Resources.Culture);
                }
            }

            public static string PrintServersOutOfServiceThreshold_Name {
                get {
                    return Resources.ResourceManager.GetString("PrintServersOutOfServiceThreshold_Name", Resources.Culture);
                }
            }

            public static string PrintServersOutOfServiceThreshold_Value {
                get {
                    return Resources.ResourceManager.GetString("PrintServersOutOfServiceThreshold_Value", Resources.Culture);
                }
            }
        }
    }
}
