namespace Obrotro.ICA.Properties {
    using System;
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Resources {

        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;

        /// <summary>
        ///   Initializes static members of the <see cref="Resources" /> class.
        /// </summary>
        static Resources() {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.ICA.Properties.Resources", typeof(Resources).Assembly);
        }

        /// <summary>
        ///   Do not allow external instantiation of this class.
        /// </summary>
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

        public static string LimitCdmBwPercent_Explanation {
            get {
                return Raw.LimitCdmBwPercent_Explanation;
            }
        }

        public static string NegativeValues_ValidationMessage {
            get {
                return Raw.NegativeValues_ValidationMessage;
            }
        }

        public static string Percentage_ValidationMessage {
            get {
                return Raw.Percentage_ValidationMessage;
            }
        }

        public static string LimitCdmBwPercent_Name {
            get {
                return Raw.LimitCdmBwPercent_Name;
            }
        }

        public static string LimitCdmBw_Name {
            get {
                return Raw.LimitCdmBw_Name;
            }
        }

        public static string LimitComBw_Explanation {
            get {
                return Raw.LimitComBw_Explanation;
            }
        }

        public static string LimitComBw_Name {
            get {
                return Raw.LimitComBw_Name;
            }
        }

        public static string LimitLptBwPercent_Explanation {
            get {
                return Raw.LimitLptBwPercent_Explanation;
            }
        }

        public static string LimitLptBwPercent_Name {
            get {
                return Raw.LimitLptBwPercent_Name;
            }
        }

        public static string LimitLptBw_Explanation {
            get {
                return Raw.LimitLptBw_Explanation;
            }
        }

        public static string LimitLptBw_Name {
            get {
                return Raw.LimitLptBw_Name;
            }
        }

        public static string LimitOverallBw_Explanation {
            get {
                return Raw.LimitOverallBw_Explanation;
            }
        }

        public static string LimitOverallBw_Name {
            get {
                return Raw.LimitOverallBw_Name;
            }
        }

        public static string LimitPrinterBwPercent_Explanation {
            get {
                return Raw.LimitPrinterBwPercent_Explanation;
            }
        }

        public static string LimitPrinterBwPercent_Name {
            get {
                return Raw.LimitPrinterBwPercent_Name;
            }
        }

        public static string LimitPrinterBw_Explanation {
            get {
                return Raw.LimitPrinterBw_Explanation;
            }
        }

        public static string LimitPrinterBw_Name {
            get {
                return Raw.LimitPrinterBw_Name;
            }
        }

        public static string LimitTwainBw_Name {
            get {
                return Raw.LimitTwainBw_Name;
            }
        }

        public static string LimitTwainBw_Explanation {
            get {
                return Raw.LimitTwainBw_Explanation;
            }
        }

        public static string LimitTwainBwPercent_Name {
            get {
                return Raw.LimitTwainBwPercent_Name;
            }
        }

        public static string LimitTwainBwPercent_Explanation {
            get {
                return Raw.LimitTwainBwPercent_Explanation;
            }
        }

        public static string LimitUSBBw_Name {
            get {
                return Raw.LimitUSBBw_Name;
            }
        }

        public static string LimitUSBBw_Explanation {
            get {
                return Raw.LimitUSBBw_Explanation;
            }
        }

        public static string LimitUSBBwPercent_Name {
            get {
                return Raw.LimitUSBBwPercent_Name;
            }
        }

        public static string LimitUSBBwPercent_Explanation {
            get {
                return Raw.LimitUSBBwPercent_Explanation;
            }
        }

        public static string LimitRAVEBw_Name {
            get {
                return Raw.LimitRAVEBw_Name;
            }
        }

        public static string LimitRAVEBw_Explanation {
            get {
                return Raw.LimitRAVEBw_Explanation;
            }
        }

        public static string LimitRAVEBwPercent_Name {
            get {
                return Raw.LimitRAVEBwPercent_Name;
            }
        }

        public static string LimitRAVEBwPercent_Explanation {
            get {
                return Raw.LimitRAVEBwPercent_Explanation;
            }
        }

        public static string AllowAudioRedirection_Name {
            get {
                return Raw.AllowAudioRedirection_Name;
            }
        }

        public static string AllowAudioRedirection_Explanation {
            get {
                return Raw.AllowAudioRedirection_Explanation;
            }
        }

        public static string AllowComPortRedirection_Name {
            get {
                return Raw.AllowComPortRedirection_Name;
            }
        }

        public static string AllowComPortRedirection_Explanation {
            get {
                return Raw.AllowComPortRedirection_Explanation;
            }
        }

        public static string AllowDriveRedir_Name {
            get {
                return Raw.AllowDriveRedir_Name;
            }
        }

        public static string AllowDriveRedir_Explanation {
            get {
                return Raw.AllowDriveRedir_Explanation;
            }
        }

        public static string AllowLptPortRedirection_Name {
            get {
                return Raw.AllowLptPortRedirection_Name;
            }
        }

        public static string AllowLptPortRedirection_Explanation {
            get {
                return Raw.AllowLptPortRedirection_Explanation;
            }
        }

        public static string AllowPrinterRedir_Name {
            get {
                return Raw.AllowPrinterRedir_Name;
            }
        }

        public static string AllowPrinterRedir_Explanation {
            get {
                return Raw.AllowPrinterRedir_Explanation;
            }
        }

        public static string AllowClipboardRedir_Name {
            get {
                return Raw.AllowClipboardRedir_Name;
            }
        }

        public static string AllowClipboardRedir_Explanation {
            get {
                return Raw.AllowClipboardRedir_Explanation;
            }
        }

        public static string AllowUSBSupport_Name {
            get {
                return Raw.AllowUSBSupport_Name;
            }
        }

        public static string AllowUSBSupport_Explanation {
            get {
                return Raw.AllowUSBSupport_Explanation;
            }
        }

        public static string USBDeviceRules_Name {
            get {
                return Raw.USBDeviceRules_Name;
            }
        }

        public static string USBDeviceRules_Explanation {
            get {
                return Raw.USBDeviceRules_Explanation;
            }
        }

        public static string LimitClipbdBW_Name {
            get {
                return Raw.LimitClipbdBW_Name;
            }
        }

        public static string LimitClipbdBW_Explanation {
            get {
                return Raw.LimitClipbdBW_Explanation;
            }
        }

        public static string LimitClipbdBWPercent_Name {
            get {
                return Raw.LimitClipbdBWPercent_Name;
            }
        }

        public static string LimitClipbdBWPercent_Explanation {
            get {
                return Raw.LimitClipbdBWPercent_Explanation;
            }
        }

        public static string LimitAudioBw_Name {
            get {
                return Raw.LimitAudioBw_Name;
            }
        }

        public static string LimitAudioBw_Explanation {
            get {
                return Raw.LimitAudioBw_Explanation;
            }
        }

        public static string LimitAudioBwPercent_Name {
            get {
                return Raw.LimitAudioBwPercent_Name;
            }
        }

        public static string LimitAudioBwPercent_Explanation {
            get {
                return Raw.LimitAudioBwPercent_Explanation;
            }
        }

        public static string LimitComBWPercent_Explanation {
            get {
                return Raw.LimitComBWPercent_Explanation;
            }
        }

        public static string LimitComBWPercent_Name {
            get {
                return Raw.LimitComBWPercent_Name;
            }
        }

        public static string LimitCdmBw_Explanation {
            get {
                return Raw.LimitCdmBw_Explanation;
            }
        }

        public static string Category_Audio {
            get {
                return Raw.Category_Audio;
            }
        }

        public static string Category_FileRedirection {
            get {
                return Raw.Category_FileRedirection;
            }
        }

        public static string Category_ICA {
            get {
                return Raw.Category_ICA;
            }
        }

        public static string Category_Ports {
            get {
                return Raw.Category_Ports;
            }
        }

        public static string Category_Printing {
            get {
                return Raw.Category_Printing;
            }
        }

        public static string Category_USBDevices {
            get {
                return Raw.Category_USBDevices;
            }
        }

        public static string AllowAudioRedirection_AllowedDescription {
            get {
                return Raw.AllowAudioRedirection_AllowedDescription;
            }
        }

        public static string AllowAudioRedirection_ProhibitedDescription {
            get {
                return Raw.AllowAudioRedirection_ProhibitedDescription;
            }
        }

        public static string AllowClipboardRedir_AllowedDescription {
            get {
                return Raw.AllowClipboardRedir_AllowedDescription;
            }
        }

        public static string AllowClipboardRedir_ProhibitedDescription {
            get {
                return Raw.AllowClipboardRedir_ProhibitedDescription;
            }
        }

        public static string AllowComPortRedirection_AllowedDescription {
            get {
                return Raw.AllowComPortRedirection_AllowedDescription;
            }
        }

        public static string AllowComPortRedirection_ProhibitedDescription {
            get {
                return Raw.AllowComPortRedirection_ProhibitedDescription;
            }
        }

        public static string AllowDriveRedir_AllowedDescription {
            get {
                return Raw.AllowDriveRedir_AllowedDescription;
            }
        }

        public static string AllowDriveRedir_ProhibitedDescription {
            get {
                return Raw.AllowDriveRedir_ProhibitedDescription;
            }
        }

        public static string AllowLptPortRedirection_AllowedDescription {
            get {
                return Raw.AllowLptPortRedirection_AllowedDescription;
            }
        }

        public static string AllowLptPortRedirection_ProhibitedDescription {
            get {
                return Raw.AllowLptPortRedirection_ProhibitedDescription;
            }
        }

        public static string AllowPrinterRedir_AllowedDescription {
            get {
                return Raw.AllowPrinterRedir_AllowedDescription;
            }
        }

        public static string AllowPrinterRedir_ProhibitedDescription {
            get {
                return Raw.AllowPrinterRedir_ProhibitedDescription;
            }
        }

        public static string AllowUSBSupport_AllowedDescription {
            get {
                return Raw.AllowUSBSupport_AllowedDescription;
            }
        }

        public static string AllowUSBSupport_ProhibitedDescription {
            get {
                return Raw.AllowUSBSupport_ProhibitedDescription;
            }
        }

        public static string LimitAudioBw_Units {
            get {
                return Raw.LimitAudioBw_Units;
            }
        }

        public static string LimitCdmBw_Units {
            get {
                return Raw.LimitCdmBw_Units;
            }
        }

        public static string LimitClipbdBW_Units {
            get {
                return Raw.LimitClipbdBW_Units;
            }
        }

        public static string LimitComBw_Units {
            get {
                return Raw.LimitComBw_Units;
            }
        }

        public static string LimitLptBw_Units {
            get {
                return Raw.LimitLptBw_Units;
            }
        }

        public static string LimitOverallBw_Units {
            get {
                return Raw.LimitOverallBw_Units;
            }
        }

        public static string LimitPrinterBw_Units {
            get {
                return Raw.LimitPrinterBw_Units;
            }
        }

        public static string LimitTwainBw_Units {
            get {
                return Raw.LimitTwainBw_Units;
            }
        }

        public static string Category_Bandwidth {
            get {
                return Raw.Category_Bandwidth;
            }
        }

        public static string AllowPNPRedirection_Explanation {
            get {
                return Raw.AllowPNPRedirection_Explanation;
            }
        }

        public static string AllowPNPRedirection_Name {
            get {
                return Raw.AllowPNPRedirection_Name;
            }
        }

        public static string AllowLocalAppAccess_Explanation {
            get {
                return Raw.AllowLocalAppAccess_Explanation;
            }
        }

        public static string AllowLocalAppAccess_Name {
            get {
                return Raw.AllowLocalAppAccess_Name;
            }
        }

        public static string Category_LocalAppAccess {
            get {
                return Raw.Category_LocalAppAccess;
            }
        }

        public static string ReadonlyClipboard_Explanation {
            get {
                return Raw.ReadonlyClipboard_Explanation;
            }
        }

        public static string ReadonlyClipboard_Name {
            get {
                return Raw.ReadonlyClipboard_Name;
            }
        }

        public static string URLRedirectionBlackList_Explanation {
            get {
                return Raw.URLRedirectionBlackList_Explanation;
            }
        }

        public static string URLRedirectionBlackList_Name {
            get {
                return Raw.URLRedirectionBlackList_Name;
            }
        }

        public static string URLRedirectionWhiteList_Explanation {
            get {
                return Raw.URLRedirectionWhiteList_Explanation;
            }
        }

        public static string URLRedirectionWhiteList_Name {
            get {
                return Raw.URLRedirectionWhiteList_Name;
            }
        }

        public static string RestrictSessionClipboardWrite_Explanation {
            get {
                return Raw.RestrictSessionClipboardWrite_Explanation;
            }
        }

        public static string RestrictSessionClipboardWrite_Name {
            get {
                return Raw.RestrictSessionClipboardWrite_Name;
            }
        }

        public static string RestrictClientClipboardWrite_Explanation {
            get {
                return Raw.RestrictClientClipboardWrite_Explanation;
            }
        }

        public static string RestrictClientClipboardWrite_Name {
            get {
                return Raw.RestrictClientClipboardWrite_Name;
            }
        }

        public static string ClientClipboardWriteAllowedFormats_Explanation {
            get {
                return Raw.ClientClipboardWriteAllowedFormats_Explanation;
            }
        }

        public static string ClientClipboardWriteAllowedFormats_Name {
            get {
                return Raw.ClientClipboardWriteAllowedFormats_Name;
            }
        }

        public static string SessionClipboardWriteAllowedFormats_Explanation {
            get {
                return Raw.SessionClipboardWriteAllowedFormats_Explanation;
            }
        }

        public static string SessionClipboardWriteAllowedFormats_Name {
            get {
                return Raw.SessionClipboardWriteAllowedFormats_Name;
            }
        }

        public static string ClientUsbDeviceOptimizationRules_Explanation {
            get {
                return Raw.ClientUsbDeviceOptimizationRules_Explanation;
            }
        }

        public static string ClientUsbDeviceOptimizationRules_Invalid {
            get {
                return Raw.ClientUsbDeviceOptimizationRules_Invalid;
            }
        }

        public static string ClientUsbDeviceOptimizationRules_Name {
            get {
                return Raw.ClientUsbDeviceOptimizationRules_Name;
            }
        }

        /// <summary>
        ///   Looks up unwrapped resources of type System.String.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw {

            /// <summary>
            ///   Do not allow external instantiation of this class.
            /// </summary>
            private Raw() {
            }


            public static string LimitCdmBwPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitCdmBwPercent_Explanation", Resources.Culture);
                }
            }

            public static string NegativeValues_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("NegativeValues_ValidationMessage", Resources.Culture);
                }
            }

            public static string Percentage_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("Percentage_ValidationMessage", Resources.Culture);
                }
            }

            public static string LimitCdmBwPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitCdmBwPercent_Name", Resources.Culture);
                }
            }

            public static string LimitCdmBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitCdmBw_Name", Resources.Culture);
                }
            }

            public static string LimitComBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitComBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitComBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitComBw_Name", Resources.Culture);
                }
            }

            public static string LimitLptBwPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitLptBwPercent_Explanation", Resources.Culture);
                }
            }

            public static string LimitLptBwPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitLptBwPercent_Name", Resources.Culture);
                }
            }

            public static string LimitLptBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitLptBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitLptBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitLptBw_Name", Resources.Culture);
                }
            }

            public static string LimitOverallBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitOverallBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitOverallBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitOverallBw_Name", Resources.Culture);
                }
            }

            public static string LimitPrinterBwPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitPrinterBwPercent_Explanation", Resources.Culture);
                }
            }

            public static string LimitPrinterBwPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitPrinterBwPercent_Name", Resources.Culture);
                }
            }

            public static string LimitPrinterBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitPrinterBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitPrinterBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitPrinterBw_Name", Resources.Culture);
                }
            }

            public static string LimitTwainBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitTwainBw_Name", Resources.Culture);
                }
            }

            public static string LimitTwainBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitTwainBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitTwainBwPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitTwainBwPercent_Name", Resources.Culture);
                }
            }

            public static string LimitTwainBwPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitTwainBwPercent_Explanation", Resources.Culture);
                }
            }

            public static string LimitUSBBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitUSBBw_Name", Resources.Culture);
                }
            }

            public static string LimitUSBBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitUSBBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitUSBBwPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitUSBBwPercent_Name", Resources.Culture);
                }
            }

            public static string LimitUSBBwPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitUSBBwPercent_Explanation", Resources.Culture);
                }
            }

            public static string LimitRAVEBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitRAVEBw_Name", Resources.Culture);
                }
            }

            public static string LimitRAVEBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitRAVEBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitRAVEBwPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitRAVEBwPercent_Name", Resources.Culture);
                }
            }

            public static string LimitRAVEBwPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitRAVEBwPercent_Explanation", Resources.Culture);
                }
            }

            public static string AllowAudioRedirection_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowAudioRedirection_Name", Resources.Culture);
                }
            }

            public static string AllowAudioRedirection_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowAudioRedirection_Explanation", Resources.Culture);
                }
            }

            public static string AllowComPortRedirection_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowComPortRedirection_Name", Resources.Culture);
                }
            }

            public static string AllowComPortRedirection_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowComPortRedirection_Explanation", Resources.Culture);
                }
            }

            public static string AllowDriveRedir_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowDriveRedir_Name", Resources.Culture);
                }
            }

            public static string AllowDriveRedir_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowDriveRedir_Explanation", Resources.Culture);
                }
            }

            public static string AllowLptPortRedirection_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowLptPortRedirection_Name", Resources.Culture);
                }
            }

            public static string AllowLptPortRedirection_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowLptPortRedirection_Explanation", Resources.Culture);
                }
            }

            public static string AllowPrinterRedir_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowPrinterRedir_Name", Resources.Culture);
                }
            }

            public static string AllowPrinterRedir_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowPrinterRedir_Explanation", Resources.Culture);
                }
            }

            public static string AllowClipboardRedir_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowClipboardRedir_Name", Resources.Culture);
                }
            }

            public static string AllowClipboardRedir_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowClipboardRedir_Explanation", Resources.Culture);
                }
            }

            public static string AllowUSBSupport_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowUSBSupport_Name", Resources.Culture);
                }
            }

            public static string AllowUSBSupport_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowUSBSupport_Explanation", Resources.Culture);
                }
            }

            public static string USBDeviceRules_Name {
                get {
                    return Resources.ResourceManager.GetString("USBDeviceRules_Name", Resources.Culture);
                }
            }

            public static string USBDeviceRules_Explanation {
                get {
                    return Resources.ResourceManager.GetString("USBDeviceRules_Explanation", Resources.Culture);
                }
            }

            public static string LimitClipbdBW_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitClipbdBW_Name", Resources.Culture);
                }
            }

            public static string LimitClipbdBW_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitClipbdBW_Explanation", Resources.Culture);
                }
            }

            public static string LimitClipbdBWPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitClipbdBWPercent_Name", Resources.Culture);
                }
            }

            public static string LimitClipbdBWPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitClipbdBWPercent_Explanation", Resources.Culture);
                }
            }

            public static string LimitAudioBw_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitAudioBw_Name", Resources.Culture);
                }
            }

            public static string LimitAudioBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitAudioBw_Explanation", Resources.Culture);
                }
            }

            public static string LimitAudioBwPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitAudioBwPercent_Name", Resources.Culture);
                }
            }

            public static string LimitAudioBwPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitAudioBwPercent_Explanation", Resources.Culture);
                }
            }

            public static string LimitComBWPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitComBWPercent_Explanation", Resources.Culture);
                }
            }

            public static string LimitComBWPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("LimitComBWPercent_Name", Resources.Culture);
                }
            }

            public static string LimitCdmBw_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LimitCdmBw_Explanation", Resources.Culture);
                }
            }

            public static string Category_Audio {
                get {
                    return Resources.ResourceManager.GetString("Category_Audio", Resources.Culture);
                }
            }

            public static string Category_FileRedirection {
                get {
                    return Resources.ResourceManager.GetString("Category_FileRedirection", Resources.Culture);
                }
            }

            public static string Category_ICA {
                get {
                    return Resources.ResourceManager.GetString("Category_ICA", Resources.Culture);
                }
            }

            public static string Category_Ports {
                get {
                    return Resources.ResourceManager.GetString("Category_Ports", Resources.Culture);
                }
            }

            public static string Category_Printing {
                get {
                    return Resources.ResourceManager.GetString("Category_Printing", Resources.Culture);
                }
            }

            public static string Category_USBDevices {
                get {
                    return Resources.ResourceManager.GetString("Category_USBDevices", Resources.Culture);
                }
            }

            public static string AllowAudioRedirection_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowAudioRedirection_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowAudioRedirection_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowAudioRedirection_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowClipboardRedir_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowClipboardRedir_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowClipboardRedir_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowClipboardRedir_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowComPortRedirection_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowComPortRedirection_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowComPortRedirection_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowComPortRedirection_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowDriveRedir_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowDriveRedir_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowDriveRedir_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowDriveRedir_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowLptPortRedirection_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowLptPortRedirection_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowLptPortRedirection_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowLptPortRedirection_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowPrinterRedir_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowPrinterRedir_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowPrinterRedir_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowPrinterRedir_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowUSBSupport_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowUSBSupport_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowUSBSupport_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowUSBSupport_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string LimitAudioBw_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitAudioBw_Units", Resources.Culture);
                }
            }

            public static string LimitCdmBw_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitCdmBw_Units", Resources.Culture);
                }
            }

            public static string LimitClipbdBW_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitClipbdBW_Units", Resources.Culture);
                }
            }

            public static string LimitComBw_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitComBw_Units", Resources.Culture);
                }
            }

            public static string LimitLptBw_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitLptBw_Units", Resources.Culture);
                }
            }

            public static string LimitOverallBw_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitOverallBw_Units", Resources.Culture);
                }
            }

            public static string LimitPrinterBw_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitPrinterBw_Units", Resources.Culture);
                }
            }

            public static string LimitTwainBw_Units {
                get {
                    return Resources.ResourceManager.GetString("LimitTwainBw_Units", Resources.Culture);
                }
            }

            public static string Category_Bandwidth {
                get {
                    return Resources.ResourceManager.GetString("Category_Bandwidth", Resources.Culture);
                }
            }

            public static string AllowPNPRedirection_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowPNPRedirection_Explanation", Resources.Culture);
                }
            }

            public static string AllowPNPRedirection_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowPNPRedirection_Name", Resources.Culture);
                }
            }

            public static string AllowLocalAppAccess_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowLocalAppAccess_Explanation", Resources.Culture);
                }
            }

            public static string AllowLocalAppAccess_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowLocalAppAccess_Name", Resources.Culture);
                }
            }

            public static string Category_LocalAppAccess {
                get {
                    return Resources.ResourceManager.GetString("Category_LocalAppAccess", Resources.Culture);
                }
            }

            public static string ReadonlyClipboard_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ReadonlyClipboard_Explanation", Resources.Culture);
                }
            }

            public static string ReadonlyClipboard_Name {
                get {
                    return Resources.ResourceManager.GetString("ReadonlyClipboard_Name", Resources.Culture);
                }
            }

            public static string URLRedirectionBlackList_Explanation {
                get {
                    return Resources.ResourceManager.GetString("URLRedirectionBlackList_Explanation", Resources.Culture);
                }
            }

            public static string URLRedirectionBlackList_Name {
                get {
                    return Resources.ResourceManager.GetString("URLRedirectionBlackList_Name", Resources.Culture);
                }
            }

            public static string URLRedirectionWhiteList_Explanation {
                get {
                    return Resources.ResourceManager.GetString("URLRedirectionWhiteList_Explanation", Resources.Culture);
                }
            }

            public static string URLRedirectionWhiteList_Name {
                get {
                    return Resources.ResourceManager.GetString("URLRedirectionWhiteList_Name", Resources.Culture);
                }
            }

            public static string RestrictSessionClipboardWrite_Explanation {
                get {
                    return Resources.ResourceManager.GetString("RestrictSessionClipboardWrite_Explanation", Resources.Culture);
                }
            }

            public static string RestrictSessionClipboardWrite_Name {
                get {
                    return Resources.ResourceManager.GetString("RestrictSessionClipboardWrite_Name", Resources.Culture);
                }
            }

            public static string RestrictClientClipboardWrite_Explanation {
                get {
                    return Resources.ResourceManager.GetString("RestrictClientClipboardWrite_Explanation", Resources.Culture);
                }
            }

            public static string RestrictClientClipboardWrite_Name {
                get {
                    return Resources.ResourceManager.GetString("RestrictClientClipboardWrite_Name", Resources.Culture);
                }
            }

            public static string ClientClipboardWriteAllowedFormats_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ClientClipboardWriteAllowedFormats_Explanation", Resources.Culture);
                }
            }

            public static string ClientClipboardWriteAllowedFormats_Name {
                get {
                    return Resources.ResourceManager.GetString("ClientClipboardWriteAllowedFormats_Name", Resources.Culture);
                }
            }

            public static string SessionClipboardWriteAllowedFormats_Explanation {
                get {
                    return Resources.ResourceManager.GetString("SessionClipboardWriteAllowedFormats_Explanation", Resources.Culture);
                }
            }

            public static string SessionClipboardWriteAllowedFormats_Name {
                get {
                    return Resources.ResourceManager.GetString("SessionClipboardWriteAllowedFormats_Name", Resources.Culture);
                }
            }

            public static string ClientUsbDeviceOptimizationRules_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ClientUsbDeviceOptimizationRules_Explanation", Resources.Culture);
                }
            }

            public static string ClientUsbDeviceOptimizationRules_Invalid {
                get {
                    return Resources.ResourceManager.GetString("ClientUsbDeviceOptimizationRules_Invalid", Resources.Culture);
                }
            }

            public static string ClientUsbDeviceOptimizationRules_Name {
                get {
                    return Resources.ResourceManager.GetString("ClientUsbDeviceOptimizationRules_Name", Resources.Culture);
                }
            }
        }
    }
}
