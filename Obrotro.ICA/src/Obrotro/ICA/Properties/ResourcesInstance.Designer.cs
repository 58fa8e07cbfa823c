namespace Obrotro.ICA.Properties {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    
    [DebuggerNonUserCodeAttribute()]
    [CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class ResourcesInstance {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private System.Globalization.CultureInfo _culture;
        
        private RawInstance _raw;
        
        /// <summary>
        ///   Resource type constructor
        /// </summary>
        static ResourcesInstance() {
            _resourceManager = Resources.ResourceManager;
        }
        
        /// <summary>
        ///   Instance constructor
        /// </summary>
        public ResourcesInstance() {
            _raw = new RawInstance(this);
        }
        
        /// <summary>
        ///   Gets The ResourceManager used by this instance.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all resource lookups using this.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }
        
        /// <summary>
        ///   Provides access to the resources that are returned without any processing.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits the client drive redirection bandwidth for a session. If this setting is enabled, the client clipboard redirection does not exceed the percentage of total bandwidth available at the given reconfiguration event. The minimum, maximum values are 0, 100 respectively. If you  disable or do not configure this setting, the LimitClientDriveBandwidth setting is used. If the LimitClientDriveBandwidth setting is not configured, the client clipboard redirection bandwidth is not limited..
        /// </summary>
        public string LimitCdmBwPercent_Explanation {
            get {
                return this.Raw.LimitCdmBwPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a value greater than or equal to zero..
        /// </summary>
        public string NegativeValues_ValidationMessage {
            get {
                return this.Raw.NegativeValues_ValidationMessage;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a value between 0 and 100.
        /// </summary>
        public string Percentage_ValidationMessage {
            get {
                return this.Raw.Percentage_ValidationMessage;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client drive bandwidth percentage.
        /// </summary>
        public string LimitCdmBwPercent_Name {
            get {
                return this.Raw.LimitCdmBwPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client drive bandwidth limit.
        /// </summary>
        public string LimitCdmBw_Name {
            get {
                return this.Raw.LimitCdmBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you limit the COM redirection bandwidth for a session. Client COM redirection allows you to map COM devices to client COM ports..
        /// </summary>
        public string LimitComBw_Explanation {
            get {
                return this.Raw.LimitComBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client COM bandwidth limit.
        /// </summary>
        public string LimitComBw_Name {
            get {
                return this.Raw.LimitComBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client LPT Bandwidth limit percentage.
        /// </summary>
        public string LimitLptBwPercent_Explanation {
            get {
                return this.Raw.LimitLptBwPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restricts session LPT port(s) bandwidth usage.
        /// </summary>
        public string LimitLptBwPercent_Name {
            get {
                return this.Raw.LimitLptBwPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting allows users to turn off LPT redirection bandwidth limit functionality..
        /// </summary>
        public string LimitLptBw_Explanation {
            get {
                return this.Raw.LimitLptBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client LPT bandwidth limit.
        /// </summary>
        public string LimitLptBw_Name {
            get {
                return this.Raw.LimitLptBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting allows users to turn off the client overall bandwidth limit functionality..
        /// </summary>
        public string LimitOverallBw_Explanation {
            get {
                return this.Raw.LimitOverallBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client overall bandwidth limit.
        /// </summary>
        public string LimitOverallBw_Name {
            get {
                return this.Raw.LimitOverallBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting let you set printer bandwidth limit percentage.
        /// </summary>
        public string LimitPrinterBwPercent_Explanation {
            get {
                return this.Raw.LimitPrinterBwPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client printer bandwidth limit percentage.
        /// </summary>
        public string LimitPrinterBwPercent_Name {
            get {
                return this.Raw.LimitPrinterBwPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting turns off the socket proxy bandwidth limit.
        /// </summary>
        public string LimitPrinterBw_Explanation {
            get {
                return this.Raw.LimitPrinterBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client printer bandwidth limit.
        /// </summary>
        public string LimitPrinterBw_Name {
            get {
                return this.Raw.LimitPrinterBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bandwidth limit for client TWAIN devices.
        /// </summary>
        public string LimitTwainBw_Name {
            get {
                return this.Raw.LimitTwainBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting allows users to turn off the limit client TWAIN bandwidth limit feature..
        /// </summary>
        public string LimitTwainBw_Explanation {
            get {
                return this.Raw.LimitTwainBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client TWAIN bandwidth limit percentage.
        /// </summary>
        public string LimitTwainBwPercent_Name {
            get {
                return this.Raw.LimitTwainBwPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets user limit the client TWAIN bandwidth limit percentage..
        /// </summary>
        public string LimitTwainBwPercent_Explanation {
            get {
                return this.Raw.LimitTwainBwPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client USB devices bandwidth limit.
        /// </summary>
        public string LimitUSBBw_Name {
            get {
                return this.Raw.LimitUSBBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits the default client USB bandwidth for a session. If this setting is enabled, the client USB bandwidth does not exceed the limit in kilobits per second (KBPS) and the minimum value is 0. If you enable this setting, you can set a limit specific to client printers by using a printer-specific setting (such as LimitClientPrinterBandwidth), which overrides this setting for client printers. It also overrides the client USB bandwidth for client-mapped devices (such as those set by using the LimitCDMBandwidth setting). Use this setting to apply a limit to all client USB devices (except for client-mapped USB devices and client printers ) and specify rules that apply device-specific bandwidth limits based on device class, product ID, subclass, and vendor ID. If you disable or do not configure this setting, the following applies: - If the LimitClientUSBDeviceBandwidthPercent setting is configured, the client USB bandwid [rest of string was truncated]&quot;;.
        /// </summary>
        public string LimitUSBBw_Explanation {
            get {
                return this.Raw.LimitUSBBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client USB devices bandwidth percentage.
        /// </summary>
        public string LimitUSBBwPercent_Name {
            get {
                return this.Raw.LimitUSBBwPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits USB devices bandwidth usage for a session as a percentage of real-time available bandwidth. The minimum value is 0. If this setting is enabled and configured between 0 and 100, the client turns off Thinwire compression if it is enabled. This setting does not override device-specific bandwidth limits applied by using the ClientUsbDeviceOptimizationRules setting). If you disable or do not configure this setting, the following applies: - If the LimitClientUSBDeviceBandwidth setting is configured, the client USB bandwidth usage is limited to the limit defined in the LimitClientUSBDeviceBandwidth setting divided by the number of active sessions. - If both the LimitClientUSBDeviceBandwidth and the LimitClientUSBDeviceBandwidthPerc [rest of string was truncated]&quot;;.
        /// </summary>
        public string LimitUSBBwPercent_Explanation {
            get {
                return this.Raw.LimitUSBBwPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robust Adaptive Video Engine (RAVE) live preview bandwidth limit ( in Kbps).
        /// </summary>
        public string LimitRAVEBw_Name {
            get {
                return this.Raw.LimitRAVEBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits Robust Adaptive Video Engine (RAVE) live preview bandwidth. Specify the limit in terms of Kbps. If you enable this setting and configure a non-zero value, the client sets the bandwidth limit for RAVE live preview that does not exceed the configured value. The client sets the bandwidth limit to zero  if you enable this setting and configure 0. If you disable this setting, the client turns off the RAVE live preview bandwidth limit..
        /// </summary>
        public string LimitRAVEBw_Explanation {
            get {
                return this.Raw.LimitRAVEBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robust Adaptive Video Engine (RAVE) live preview bandwidth limit percentage.
        /// </summary>
        public string LimitRAVEBwPercent_Name {
            get {
                return this.Raw.LimitRAVEBwPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets users to configure RAVE live preview bandwidth limit as a percentage. If you enable this policy and specify the value, the client computes RAVE live preview bandwidth by taking the percentage of available bandwidth based on your settings..
        /// </summary>
        public string LimitRAVEBwPercent_Explanation {
            get {
                return this.Raw.LimitRAVEBwPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client audio playback.
        /// </summary>
        public string AllowAudioRedirection_Name {
            get {
                return this.Raw.AllowAudioRedirection_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you allow or prevent audio playback for the client computer in your ICA&amp;#174; sessions. This setting lets user play the audio data on a server in a session through an audio device installed on the client..
        /// </summary>
        public string AllowAudioRedirection_Explanation {
            get {
                return this.Raw.AllowAudioRedirection_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client COM port redirection.
        /// </summary>
        public string AllowComPortRedirection_Name {
            get {
                return this.Raw.AllowComPortRedirection_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you allow or prevent client COM port redirection in your ICA&amp;#174; sessions. COM port redirection allows you to map COM devices to client COM ports..
        /// </summary>
        public string AllowComPortRedirection_Explanation {
            get {
                return this.Raw.AllowComPortRedirection_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client drive redirection.
        /// </summary>
        public string AllowDriveRedir_Name {
            get {
                return this.Raw.AllowDriveRedir_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you allow or prevent client drive mapping in your ICA&amp;#174; sessions. Client drive mapping lets you file data and applications on disks and drives that are accessible from your computer..
        /// </summary>
        public string AllowDriveRedir_Explanation {
            get {
                return this.Raw.AllowDriveRedir_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client LPT port redirection.
        /// </summary>
        public string AllowLptPortRedirection_Name {
            get {
                return this.Raw.AllowLptPortRedirection_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting allows or prevents client LPT port redirection in your ICA sessions. Client LPT redirection allows users to direct server-side output  through the LPT1 port on the user device to an LPT port printer attached to that user device..
        /// </summary>
        public string AllowLptPortRedirection_Explanation {
            get {
                return this.Raw.AllowLptPortRedirection_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client printer redirection.
        /// </summary>
        public string AllowPrinterRedir_Name {
            get {
                return this.Raw.AllowPrinterRedir_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you automatically make printers that are attached to the client available to ICA&amp;#174; sessions..
        /// </summary>
        public string AllowPrinterRedir_Explanation {
            get {
                return this.Raw.AllowPrinterRedir_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client clipboard redirection.
        /// </summary>
        public string AllowClipboardRedir_Name {
            get {
                return this.Raw.AllowClipboardRedir_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you allow or prevent client clipboard redirection in your ICA&amp;#174; sessions. Client clipboard redirection allows the user to cut and paste between the client local client clipboard and clipboard on the server..
        /// </summary>
        public string AllowClipboardRedir_Explanation {
            get {
                return this.Raw.AllowClipboardRedir_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client USB device redirection.
        /// </summary>
        public string AllowUSBSupport_Name {
            get {
                return this.Raw.AllowUSBSupport_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting allows or prevents USB device redirection in ICA sessions. USB device redirection lets you use a USB mass storage device connected to the computer accesing a remote session..
        /// </summary>
        public string AllowUSBSupport_Explanation {
            get {
                return this.Raw.AllowUSBSupport_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client USB device optimization rules.
        /// </summary>
        public string USBDeviceRules_Name {
            get {
                return this.Raw.USBDeviceRules_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets user define client USB device optimization rule in the format Action=RuleType Class=device class Sc=subclass subcode Prot=protocol VID=vendor ID PID=product ID... Separate multiple rules with a vertical bar character. The format of the policy value is: Action=A Class=C Sc=S Prot=P VID=V PID=v Rule elements are defined as follows: RuleElement ::= (&apos;Action=&apos; (&apos;Allow&apos;|&apos;Reject&apos;)) | (&apos;Class=&apos; DeviceClass) | (&apos;SubClass=&apos; DeviceSubClass) | (&apos;Prot=&apos; DeviceProtocol) | (&apos;VID=&apos; VendorId) | (&apos;PID=&apos; ProductId) vendorId ::= Single Hex Address Value productID ::= Single Hex Address Value deviceClass ::=  &apos;03&apos; | &apos;08&apos; ... For a full list of USB device classes, please visit: http://www.usb.org/developers/defined_class deviceSubClass ::= &lt;SubClass code corresponding to the Device class&gt; For a full list of USB device subclasses, please visit: http://www.usb.org/devel [rest of string was truncated]&quot;;.
        /// </summary>
        public string USBDeviceRules_Explanation {
            get {
                return this.Raw.USBDeviceRules_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client clipboard redirection bandwidth limit.
        /// </summary>
        public string LimitClipbdBW_Name {
            get {
                return this.Raw.LimitClipbdBW_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits the client clipboard redirection bandwidth to a value set in kilobits per second (KBPS). The minimum value is 0. If this setting is enabled, the client clipboard redirection does not exceed the value configured. If you disable or do not configure this setting, the client-clipboard redirection bandwidth is based on the LimitOverallBandwidth setting. If the LimitOverallBandwidth setting is not configured, the client clipboard redirection bandwidth is not limited..
        /// </summary>
        public string LimitClipbdBW_Explanation {
            get {
                return this.Raw.LimitClipbdBW_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit clipboard redirection bandwidth percentage.
        /// </summary>
        public string LimitClipbdBWPercent_Name {
            get {
                return this.Raw.LimitClipbdBWPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits the client clipboard redirection bandwidth for a session. If this setting is enabled, the client clipboard redirection does not exceed the percentage of total bandwidth available at the given reconfiguration event. The minimum, maximum values are 0, 100 respectively. If you  disable or do not configure this setting, the LimitClientClipboardBandwidth setting is used. If the LimitClientClipboardBandwidth setting is not configured, the client clipboard redirection bandwidth is not limited..
        /// </summary>
        public string LimitClipbdBWPercent_Explanation {
            get {
                return this.Raw.LimitClipbdBWPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client audio playback bandwidth limit.
        /// </summary>
        public string LimitAudioBw_Name {
            get {
                return this.Raw.LimitAudioBw_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits the client audio playback bandwidth for a session. The minimum value is 0. If this setting is enabled, the client audio playback does not exceed the limit in kilobits per second (KBPS). The client determines the amount of bandwidth audio requires. If the value specified is too small to support audio playback, the client prevents audio playback. If you disable this setting, or do not set the value to 0, the client either applies the client audio bandwidth limit in the current session preferences .ini file, or, if this is undefined, applies the client default value of 1,600 KBPS, which enables good audio quality for low-speed connections. If you disable or do  [rest of string was truncated]&quot;;.
        /// </summary>
        public string LimitAudioBw_Explanation {
            get {
                return this.Raw.LimitAudioBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client audio playback percentage limit.
        /// </summary>
        public string LimitAudioBwPercent_Name {
            get {
                return this.Raw.LimitAudioBwPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits the client audio playback bandwidth for a session. If this setting is enabled, the client audio playback does not exceed the percentage of total bandwidth available at the given reconfiguration event. The minimum, maximum values are 0, 100 respectively. If you  disable or do not configure this setting, the LimitClientAudioBandwidth setting is used. If the LimitClientAudioBandwidth setting is not configured, the client audio playback is not limited..
        /// </summary>
        public string LimitAudioBwPercent_Explanation {
            get {
                return this.Raw.LimitAudioBwPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting allows users to configure LPT port redirection bandwidth limit as a percentage..
        /// </summary>
        public string LimitComBWPercent_Explanation {
            get {
                return this.Raw.LimitComBWPercent_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client COM port redirection bandwidth limit percentage.
        /// </summary>
        public string LimitComBWPercent_Name {
            get {
                return this.Raw.LimitComBWPercent_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting limits the client COM redirection default bandwidth for a session. If this setting is enabled, the client COM redirection does not exceed the limit in kilobits per second (KBPS) and the minimum value is 0. If you enable this setting, you can set a limit specific to client printers by using a printer-specific setting (such as LimitClientPrinterBandwidth), which overrides this setting for client printers. It also overrides the client COM port bandwidth for client-mapped devices (such as those set by using the LimitClientCOMPortBandwidth setting). If you disable or do not configure this setting, and the LimitClientCOMPortBandwidth setting is configured, the client COM port bandwidth usage is limited to the limit defined in the LimitClientComPortBandwidth setting divided by the num [rest of string was truncated]&quot;;.
        /// </summary>
        public string LimitCdmBw_Explanation {
            get {
                return this.Raw.LimitCdmBw_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio.
        /// </summary>
        public string Category_Audio {
            get {
                return this.Raw.Category_Audio;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File redirection.
        /// </summary>
        public string Category_FileRedirection {
            get {
                return this.Raw.Category_FileRedirection;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrotro Virtualization Client.
        /// </summary>
        public string Category_ICA {
            get {
                return this.Raw.Category_ICA;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection redirections.
        /// </summary>
        public string Category_Ports {
            get {
                return this.Raw.Category_Ports;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing.
        /// </summary>
        public string Category_Printing {
            get {
                return this.Raw.Category_Printing;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB devices.
        /// </summary>
        public string Category_USBDevices {
            get {
                return this.Raw.Category_USBDevices;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client audio playback (recommended).
        /// </summary>
        public string AllowAudioRedirection_AllowedDescription {
            get {
                return this.Raw.AllowAudioRedirection_AllowedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client audio playback.
        /// </summary>
        public string AllowAudioRedirection_ProhibitedDescription {
            get {
                return this.Raw.AllowAudioRedirection_ProhibitedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client clipboard redirection.
        /// </summary>
        public string AllowClipboardRedir_AllowedDescription {
            get {
                return this.Raw.AllowClipboardRedir_AllowedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prohibit client clipboard redirection.
        /// </summary>
        public string AllowClipboardRedir_ProhibitedDescription {
            get {
                return this.Raw.AllowClipboardRedir_ProhibitedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client COM port redirection.
        /// </summary>
        public string AllowComPortRedirection_AllowedDescription {
            get {
                return this.Raw.AllowComPortRedirection_AllowedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client COM port redirection.
        /// </summary>
        public string AllowComPortRedirection_ProhibitedDescription {
            get {
                return this.Raw.AllowComPortRedirection_ProhibitedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client drive mapping is allowed.
        /// </summary>
        public string AllowDriveRedir_AllowedDescription {
            get {
                return this.Raw.AllowDriveRedir_AllowedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prohibit client drive mapping.
        /// </summary>
        public string AllowDriveRedir_ProhibitedDescription {
            get {
                return this.Raw.AllowDriveRedir_ProhibitedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client LPT redirection.
        /// </summary>
        public string AllowLptPortRedirection_AllowedDescription {
            get {
                return this.Raw.AllowLptPortRedirection_AllowedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client LPT redirection.
        /// </summary>
        public string AllowLptPortRedirection_ProhibitedDescription {
            get {
                return this.Raw.AllowLptPortRedirection_ProhibitedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client printer redirection (recommended).
        /// </summary>
        public string AllowPrinterRedir_AllowedDescription {
            get {
                return this.Raw.AllowPrinterRedir_AllowedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client printer redirection.
        /// </summary>
        public string AllowPrinterRedir_ProhibitedDescription {
            get {
                return this.Raw.AllowPrinterRedir_ProhibitedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client USB device redirection.
        /// </summary>
        public string AllowUSBSupport_AllowedDescription {
            get {
                return this.Raw.AllowUSBSupport_AllowedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client USB device redirection.
        /// </summary>
        public string AllowUSBSupport_ProhibitedDescription {
            get {
                return this.Raw.AllowUSBSupport_ProhibitedDescription;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitAudioBw_Units {
            get {
                return this.Raw.LimitAudioBw_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitCdmBw_Units {
            get {
                return this.Raw.LimitCdmBw_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitClipbdBW_Units {
            get {
                return this.Raw.LimitClipbdBW_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitComBw_Units {
            get {
                return this.Raw.LimitComBw_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitLptBw_Units {
            get {
                return this.Raw.LimitLptBw_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitOverallBw_Units {
            get {
                return this.Raw.LimitOverallBw_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitPrinterBw_Units {
            get {
                return this.Raw.LimitPrinterBw_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kbps.
        /// </summary>
        public string LimitTwainBw_Units {
            get {
                return this.Raw.LimitTwainBw_Units;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bandwidth limits.
        /// </summary>
        public string Category_Bandwidth {
            get {
                return this.Raw.Category_Bandwidth;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you allow or prevent Plug-and-Play device redirection in ICA&amp;#174; sessions. Plug and play redirection allows you to use and control these devices within your session..
        /// </summary>
        public string AllowPNPRedirection_Explanation {
            get {
                return this.Raw.AllowPNPRedirection_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client plug and play device(s) redirection.
        /// </summary>
        public string AllowPNPRedirection_Name {
            get {
                return this.Raw.AllowPNPRedirection_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting determines whether applications published from one Obrotro XenApp&amp;#8482; or RalveVan&amp;#174; site can access published applications from another XenApp/RalveVan site..
        /// </summary>
        public string AllowLocalAppAccess_Explanation {
            get {
                return this.Raw.AllowLocalAppAccess_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross-site application access.
        /// </summary>
        public string AllowLocalAppAccess_Name {
            get {
                return this.Raw.AllowLocalAppAccess_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local application access.
        /// </summary>
        public string Category_LocalAppAccess {
            get {
                return this.Raw.Category_LocalAppAccess;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting allows user to control read only clipboard redirection. Read-only clipboard redirection blocks any transfer of text or files from the participant client to the controlled session. The clipboard from the participant client cannot be pasted into the clipboard of the controlled session..
        /// </summary>
        public string ReadonlyClipboard_Explanation {
            get {
                return this.Raw.ReadonlyClipboard_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read-only clipboard redirection.
        /// </summary>
        public string ReadonlyClipboard_Name {
            get {
                return this.Raw.ReadonlyClipboard_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lists URLs that cannot be redirected. Separate multiple entries with semicolons. Wildcards are accepted..
        /// </summary>
        public string URLRedirectionBlackList_Explanation {
            get {
                return this.Raw.URLRedirectionBlackList_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client URL black list.
        /// </summary>
        public string URLRedirectionBlackList_Name {
            get {
                return this.Raw.URLRedirectionBlackList_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets user prevent users from redirecting to URLs that are not blocked on the white list. If this setting is enabled and a computer tries to redirect to something that isn&apos;t blocked, the application is launched. If the user launches Internet Explorer, end-user sees a Obrotro Connection Center warning message that the attempted URL isn&apos;t allowed. If the user launches another application, the client displays a balloon warning that the attempted startup failed. If disabled or not configured, all URLs are allowed..
        /// </summary>
        public string URLRedirectionWhiteList_Explanation {
            get {
                return this.Raw.URLRedirectionWhiteList_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client URL white List.
        /// </summary>
        public string URLRedirectionWhiteList_Name {
            get {
                return this.Raw.URLRedirectionWhiteList_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets user prevent clipboard content from the controlled session from pasting into the participant client. If False, the local content of the clipboard may be overwritten and cleared by the client-side application controlling the session. The clipboard is not cleared when no shadow is occurring..
        /// </summary>
        public string RestrictSessionClipboardWrite_Explanation {
            get {
                return this.Raw.RestrictSessionClipboardWrite_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session clipboard write restriction.
        /// </summary>
        public string RestrictSessionClipboardWrite_Name {
            get {
                return this.Raw.RestrictSessionClipboardWrite_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets user prevent the content of the clipboard on the client device from reaching a session. When enabled, if the client&apos;s clipboard redirection policy is false while in a controlled session, and a non-participant client connects to the controlled session for the first time, the session&apos;s local clipboard will be overwritten and cleared..
        /// </summary>
        public string RestrictClientClipboardWrite_Explanation {
            get {
                return this.Raw.RestrictClientClipboardWrite_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client clipboard write restriction.
        /// </summary>
        public string RestrictClientClipboardWrite_Name {
            get {
                return this.Raw.RestrictClientClipboardWrite_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting lets you specify the clipboard content formats that copied to the participant client clipboard. To specify allowed formats, add allowable formats separated by semicolons to the setting value..
        /// </summary>
        public string ClientClipboardWriteAllowedFormats_Explanation {
            get {
                return this.Raw.ClientClipboardWriteAllowedFormats_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allowed formats for client clipboard writes.
        /// </summary>
        public string ClientClipboardWriteAllowedFormats_Name {
            get {
                return this.Raw.ClientClipboardWriteAllowedFormats_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting restricts clipboard data copied from the controlled session to specific content formats. By default, only certain formats are allowed. To allow different formats (or no formats), change the setting value to the allowed formats, separated by semicolons..
        /// </summary>
        public string SessionClipboardWriteAllowedFormats_Explanation {
            get {
                return this.Raw.SessionClipboardWriteAllowedFormats_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allowed formats for session clipboard writes.
        /// </summary>
        public string SessionClipboardWriteAllowedFormats_Name {
            get {
                return this.Raw.SessionClipboardWriteAllowedFormats_Name;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This policy specifies the list of categories to be optimized for client USB devices..
        /// </summary>
        public string ClientUsbDeviceOptimizationRules_Explanation {
            get {
                return this.Raw.ClientUsbDeviceOptimizationRules_Explanation;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid client USB device optimization rules.
        /// </summary>
        public string ClientUsbDeviceOptimizationRules_Invalid {
            get {
                return this.Raw.ClientUsbDeviceOptimizationRules_Invalid;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client USB device optimization rules.
        /// </summary>
        public string ClientUsbDeviceOptimizationRules_Name {
            get {
                return this.Raw.ClientUsbDeviceOptimizationRules_Name;
            }
        }
        
        /// <summary>
        ///   Provides access to the resources that are returned without any processing.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCode()]
        [CompilerGenerated()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class RawInstance {
            
            private ResourcesInstance _parent;
            
            public RawInstance(ResourcesInstance parent) {
                _parent = parent;
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits the client drive redirection bandwidth for a session. If this setting is enabled, the client clipboard redirection does not exceed the percentage of total bandwidth available at the given reconfiguration event. The minimum, maximum values are 0, 100 respectively. If you  disable or do not configure this setting, the LimitClientDriveBandwidth setting is used. If the LimitClientDriveBandwidth setting is not configured, the client clipboard redirection bandwidth is not limited..
            /// </summary>
            public string LimitCdmBwPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitCdmBwPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Enter a value greater than or equal to zero..
            /// </summary>
            public string NegativeValues_ValidationMessage {
                get {
                    return ResourcesInstance.ResourceManager.GetString("NegativeValues_ValidationMessage", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Please enter a value between 0 and 100.
            /// </summary>
            public string Percentage_ValidationMessage {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Percentage_ValidationMessage", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client drive bandwidth percentage.
            /// </summary>
            public string LimitCdmBwPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitCdmBwPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client drive bandwidth limit.
            /// </summary>
            public string LimitCdmBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitCdmBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you limit the COM redirection bandwidth for a session. Client COM redirection allows you to map COM devices to client COM ports..
            /// </summary>
            public string LimitComBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitComBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client COM bandwidth limit.
            /// </summary>
            public string LimitComBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitComBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client LPT Bandwidth limit percentage.
            /// </summary>
            public string LimitLptBwPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitLptBwPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Restricts session LPT port(s) bandwidth usage.
            /// </summary>
            public string LimitLptBwPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitLptBwPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting allows users to turn off LPT redirection bandwidth limit functionality..
            /// </summary>
            public string LimitLptBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitLptBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client LPT bandwidth limit.
            /// </summary>
            public string LimitLptBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitLptBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting allows users to turn off the client overall bandwidth limit functionality..
            /// </summary>
            public string LimitOverallBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitOverallBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client overall bandwidth limit.
            /// </summary>
            public string LimitOverallBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitOverallBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting let you set printer bandwidth limit percentage.
            /// </summary>
            public string LimitPrinterBwPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitPrinterBwPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client printer bandwidth limit percentage.
            /// </summary>
            public string LimitPrinterBwPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitPrinterBwPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting turns off the socket proxy bandwidth limit.
            /// </summary>
            public string LimitPrinterBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitPrinterBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client printer bandwidth limit.
            /// </summary>
            public string LimitPrinterBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitPrinterBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Bandwidth limit for client TWAIN devices.
            /// </summary>
            public string LimitTwainBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitTwainBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting allows users to turn off the limit client TWAIN bandwidth limit feature..
            /// </summary>
            public string LimitTwainBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitTwainBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client TWAIN bandwidth limit percentage.
            /// </summary>
            public string LimitTwainBwPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitTwainBwPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets user limit the client TWAIN bandwidth limit percentage..
            /// </summary>
            public string LimitTwainBwPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitTwainBwPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client USB devices bandwidth limit.
            /// </summary>
            public string LimitUSBBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitUSBBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits the default client USB bandwidth for a session. If this setting is enabled, the client USB bandwidth does not exceed the limit in kilobits per second (KBPS) and the minimum value is 0. If you enable this setting, you can set a limit specific to client printers by using a printer-specific setting (such as LimitClientPrinterBandwidth), which overrides this setting for client printers. It also overrides the client USB bandwidth for client-mapped devices (such as those set by using the LimitCDMBandwidth setting). Use this setting to apply a limit to all client USB devices (except for client-mapped USB devices and client printers ) and specify rules that apply device-specific bandwidth limits based on device class, product ID, subclass, and vendor ID. If you disable or do not configure this setting, the following applies: - If the LimitClientUSBDeviceBandwidthPercent setting is configured, the client USB bandwid [rest of string was truncated]&quot;;.
            /// </summary>
            public string LimitUSBBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitUSBBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client USB devices bandwidth percentage.
            /// </summary>
            public string LimitUSBBwPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitUSBBwPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits USB devices bandwidth usage for a session as a percentage of real-time available bandwidth. The minimum value is 0. If this setting is enabled and configured between 0 and 100, the client turns off Thinwire compression if it is enabled. This setting does not override device-specific bandwidth limits applied by using the ClientUsbDeviceOptimizationRules setting). If you disable or do not configure this setting, the following applies: - If the LimitClientUSBDeviceBandwidth setting is configured, the client USB bandwidth usage is limited to the limit defined in the LimitClientUSBDeviceBandwidth setting divided by the number of active sessions. - If both the LimitClientUSBDeviceBandwidth and the LimitClientUSBDeviceBandwidthPerc [rest of string was truncated]&quot;;.
            /// </summary>
            public string LimitUSBBwPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitUSBBwPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Robust Adaptive Video Engine (RAVE) live preview bandwidth limit ( in Kbps).
            /// </summary>
            public string LimitRAVEBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitRAVEBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits Robust Adaptive Video Engine (RAVE) live preview bandwidth. Specify the limit in terms of Kbps. If you enable this setting and configure a non-zero value, the client sets the bandwidth limit for RAVE live preview that does not exceed the configured value. The client sets the bandwidth limit to zero  if you enable this setting and configure 0. If you disable this setting, the client turns off the RAVE live preview bandwidth limit..
            /// </summary>
            public string LimitRAVEBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitRAVEBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Robust Adaptive Video Engine (RAVE) live preview bandwidth limit percentage.
            /// </summary>
            public string LimitRAVEBwPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitRAVEBwPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets users to configure RAVE live preview bandwidth limit as a percentage. If you enable this policy and specify the value, the client computes RAVE live preview bandwidth by taking the percentage of available bandwidth based on your settings..
            /// </summary>
            public string LimitRAVEBwPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitRAVEBwPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client audio playback.
            /// </summary>
            public string AllowAudioRedirection_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowAudioRedirection_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you allow or prevent audio playback for the client computer in your ICA&amp;#174; sessions. This setting lets user play the audio data on a server in a session through an audio device installed on the client..
            /// </summary>
            public string AllowAudioRedirection_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowAudioRedirection_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client COM port redirection.
            /// </summary>
            public string AllowComPortRedirection_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowComPortRedirection_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you allow or prevent client COM port redirection in your ICA&amp;#174; sessions. COM port redirection allows you to map COM devices to client COM ports..
            /// </summary>
            public string AllowComPortRedirection_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowComPortRedirection_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client drive redirection.
            /// </summary>
            public string AllowDriveRedir_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowDriveRedir_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you allow or prevent client drive mapping in your ICA&amp;#174; sessions. Client drive mapping lets you file data and applications on disks and drives that are accessible from your computer..
            /// </summary>
            public string AllowDriveRedir_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowDriveRedir_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client LPT port redirection.
            /// </summary>
            public string AllowLptPortRedirection_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowLptPortRedirection_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting allows or prevents client LPT port redirection in your ICA sessions. Client LPT redirection allows users to direct server-side output  through the LPT1 port on the user device to an LPT port printer attached to that user device..
            /// </summary>
            public string AllowLptPortRedirection_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowLptPortRedirection_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client printer redirection.
            /// </summary>
            public string AllowPrinterRedir_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowPrinterRedir_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you automatically make printers that are attached to the client available to ICA&amp;#174; sessions..
            /// </summary>
            public string AllowPrinterRedir_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowPrinterRedir_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client clipboard redirection.
            /// </summary>
            public string AllowClipboardRedir_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowClipboardRedir_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you allow or prevent client clipboard redirection in your ICA&amp;#174; sessions. Client clipboard redirection allows the user to cut and paste between the client local client clipboard and clipboard on the server..
            /// </summary>
            public string AllowClipboardRedir_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowClipboardRedir_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client USB device redirection.
            /// </summary>
            public string AllowUSBSupport_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowUSBSupport_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting allows or prevents USB device redirection in ICA sessions. USB device redirection lets you use a USB mass storage device connected to the computer accesing a remote session..
            /// </summary>
            public string AllowUSBSupport_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowUSBSupport_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client USB device optimization rules.
            /// </summary>
            public string USBDeviceRules_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("USBDeviceRules_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets user define client USB device optimization rule in the format Action=RuleType Class=device class Sc=subclass subcode Prot=protocol VID=vendor ID PID=product ID... Separate multiple rules with a vertical bar character. The format of the policy value is: Action=A Class=C Sc=S Prot=P VID=V PID=v Rule elements are defined as follows: RuleElement ::= (&apos;Action=&apos; (&apos;Allow&apos;|&apos;Reject&apos;)) | (&apos;Class=&apos; DeviceClass) | (&apos;SubClass=&apos; DeviceSubClass) | (&apos;Prot=&apos; DeviceProtocol) | (&apos;VID=&apos; VendorId) | (&apos;PID=&apos; ProductId) vendorId ::= Single Hex Address Value productID ::= Single Hex Address Value deviceClass ::=  &apos;03&apos; | &apos;08&apos; ... For a full list of USB device classes, please visit: http://www.usb.org/developers/defined_class deviceSubClass ::= &lt;SubClass code corresponding to the Device class&gt; For a full list of USB device subclasses, please visit: http://www.usb.org/devel [rest of string was truncated]&quot;;.
            /// </summary>
            public string USBDeviceRules_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("USBDeviceRules_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client clipboard redirection bandwidth limit.
            /// </summary>
            public string LimitClipbdBW_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitClipbdBW_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits the client clipboard redirection bandwidth to a value set in kilobits per second (KBPS). The minimum value is 0. If this setting is enabled, the client clipboard redirection does not exceed the value configured. If you disable or do not configure this setting, the client-clipboard redirection bandwidth is based on the LimitOverallBandwidth setting. If the LimitOverallBandwidth setting is not configured, the client clipboard redirection bandwidth is not limited..
            /// </summary>
            public string LimitClipbdBW_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitClipbdBW_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Limit clipboard redirection bandwidth percentage.
            /// </summary>
            public string LimitClipbdBWPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitClipbdBWPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits the client clipboard redirection bandwidth for a session. If this setting is enabled, the client clipboard redirection does not exceed the percentage of total bandwidth available at the given reconfiguration event. The minimum, maximum values are 0, 100 respectively. If you  disable or do not configure this setting, the LimitClientClipboardBandwidth setting is used. If the LimitClientClipboardBandwidth setting is not configured, the client clipboard redirection bandwidth is not limited..
            /// </summary>
            public string LimitClipbdBWPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitClipbdBWPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client audio playback bandwidth limit.
            /// </summary>
            public string LimitAudioBw_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitAudioBw_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits the client audio playback bandwidth for a session. The minimum value is 0. If this setting is enabled, the client audio playback does not exceed the limit in kilobits per second (KBPS). The client determines the amount of bandwidth audio requires. If the value specified is too small to support audio playback, the client prevents audio playback. If you disable this setting, or do not set the value to 0, the client either applies the client audio bandwidth limit in the current session preferences .ini file, or, if this is undefined, applies the client default value of 1,600 KBPS, which enables good audio quality for low-speed connections. If you disable or do  [rest of string was truncated]&quot;;.
            /// </summary>
            public string LimitAudioBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitAudioBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client audio playback percentage limit.
            /// </summary>
            public string LimitAudioBwPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitAudioBwPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits the client audio playback bandwidth for a session. If this setting is enabled, the client audio playback does not exceed the percentage of total bandwidth available at the given reconfiguration event. The minimum, maximum values are 0, 100 respectively. If you  disable or do not configure this setting, the LimitClientAudioBandwidth setting is used. If the LimitClientAudioBandwidth setting is not configured, the client audio playback is not limited..
            /// </summary>
            public string LimitAudioBwPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitAudioBwPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting allows users to configure LPT port redirection bandwidth limit as a percentage..
            /// </summary>
            public string LimitComBWPercent_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitComBWPercent_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client COM port redirection bandwidth limit percentage.
            /// </summary>
            public string LimitComBWPercent_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitComBWPercent_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting limits the client COM redirection default bandwidth for a session. If this setting is enabled, the client COM redirection does not exceed the limit in kilobits per second (KBPS) and the minimum value is 0. If you enable this setting, you can set a limit specific to client printers by using a printer-specific setting (such as LimitClientPrinterBandwidth), which overrides this setting for client printers. It also overrides the client COM port bandwidth for client-mapped devices (such as those set by using the LimitClientCOMPortBandwidth setting). If you disable or do not configure this setting, and the LimitClientCOMPortBandwidth setting is configured, the client COM port bandwidth usage is limited to the limit defined in the LimitClientComPortBandwidth setting divided by the num [rest of string was truncated]&quot;;.
            /// </summary>
            public string LimitCdmBw_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitCdmBw_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Audio.
            /// </summary>
            public string Category_Audio {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_Audio", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to File redirection.
            /// </summary>
            public string Category_FileRedirection {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_FileRedirection", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Obrotro Virtualization Client.
            /// </summary>
            public string Category_ICA {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_ICA", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Connection redirections.
            /// </summary>
            public string Category_Ports {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_Ports", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Printing.
            /// </summary>
            public string Category_Printing {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_Printing", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to USB devices.
            /// </summary>
            public string Category_USBDevices {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_USBDevices", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client audio playback (recommended).
            /// </summary>
            public string AllowAudioRedirection_AllowedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowAudioRedirection_AllowedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client audio playback.
            /// </summary>
            public string AllowAudioRedirection_ProhibitedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowAudioRedirection_ProhibitedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client clipboard redirection.
            /// </summary>
            public string AllowClipboardRedir_AllowedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowClipboardRedir_AllowedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Prohibit client clipboard redirection.
            /// </summary>
            public string AllowClipboardRedir_ProhibitedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowClipboardRedir_ProhibitedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client COM port redirection.
            /// </summary>
            public string AllowComPortRedirection_AllowedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowComPortRedirection_AllowedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client COM port redirection.
            /// </summary>
            public string AllowComPortRedirection_ProhibitedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowComPortRedirection_ProhibitedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client drive mapping is allowed.
            /// </summary>
            public string AllowDriveRedir_AllowedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowDriveRedir_AllowedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Prohibit client drive mapping.
            /// </summary>
            public string AllowDriveRedir_ProhibitedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowDriveRedir_ProhibitedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client LPT redirection.
            /// </summary>
            public string AllowLptPortRedirection_AllowedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowLptPortRedirection_AllowedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client LPT redirection.
            /// </summary>
            public string AllowLptPortRedirection_ProhibitedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowLptPortRedirection_ProhibitedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client printer redirection (recommended).
            /// </summary>
            public string AllowPrinterRedir_AllowedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowPrinterRedir_AllowedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client printer redirection.
            /// </summary>
            public string AllowPrinterRedir_ProhibitedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowPrinterRedir_ProhibitedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client USB device redirection.
            /// </summary>
            public string AllowUSBSupport_AllowedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowUSBSupport_AllowedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client USB device redirection.
            /// </summary>
            public string AllowUSBSupport_ProhibitedDescription {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowUSBSupport_ProhibitedDescription", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitAudioBw_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitAudioBw_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitCdmBw_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitCdmBw_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitClipbdBW_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitClipbdBW_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitComBw_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitComBw_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitLptBw_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitLptBw_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitOverallBw_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitOverallBw_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitPrinterBw_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitPrinterBw_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to kbps.
            /// </summary>
            public string LimitTwainBw_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("LimitTwainBw_Units", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Bandwidth limits.
            /// </summary>
            public string Category_Bandwidth {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_Bandwidth", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you allow or prevent Plug-and-Play device redirection in ICA&amp;#174; sessions. Plug and play redirection allows you to use and control these devices within your session..
            /// </summary>
            public string AllowPNPRedirection_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowPNPRedirection_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client plug and play device(s) redirection.
            /// </summary>
            public string AllowPNPRedirection_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowPNPRedirection_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting determines whether applications published from one Obrotro XenApp&amp;#8482; or RalveVan&amp;#174; site can access published applications from another XenApp/RalveVan site..
            /// </summary>
            public string AllowLocalAppAccess_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowLocalAppAccess_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Cross-site application access.
            /// </summary>
            public string AllowLocalAppAccess_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("AllowLocalAppAccess_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Local application access.
            /// </summary>
            public string Category_LocalAppAccess {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_LocalAppAccess", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting allows user to control read only clipboard redirection. Read-only clipboard redirection blocks any transfer of text or files from the participant client to the controlled session. The clipboard from the participant client cannot be pasted into the clipboard of the controlled session..
            /// </summary>
            public string ReadonlyClipboard_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ReadonlyClipboard_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Read-only clipboard redirection.
            /// </summary>
            public string ReadonlyClipboard_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ReadonlyClipboard_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lists URLs that cannot be redirected. Separate multiple entries with semicolons. Wildcards are accepted..
            /// </summary>
            public string URLRedirectionBlackList_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("URLRedirectionBlackList_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client URL black list.
            /// </summary>
            public string URLRedirectionBlackList_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("URLRedirectionBlackList_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets user prevent users from redirecting to URLs that are not blocked on the white list. If this setting is enabled and a computer tries to redirect to something that isn&apos;t blocked, the application is launched. If the user launches Internet Explorer, end-user sees a Obrotro Connection Center warning message that the attempted URL isn&apos;t allowed. If the user launches another application, the client displays a balloon warning that the attempted startup failed. If disabled or not configured, all URLs are allowed..
            /// </summary>
            public string URLRedirectionWhiteList_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("URLRedirectionWhiteList_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client URL white List.
            /// </summary>
            public string URLRedirectionWhiteList_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("URLRedirectionWhiteList_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets user prevent clipboard content from the controlled session from pasting into the participant client. If False, the local content of the clipboard may be overwritten and cleared by the client-side application controlling the session. The clipboard is not cleared when no shadow is occurring..
            /// </summary>
            public string RestrictSessionClipboardWrite_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("RestrictSessionClipboardWrite_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Session clipboard write restriction.
            /// </summary>
            public string RestrictSessionClipboardWrite_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("RestrictSessionClipboardWrite_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets user prevent the content of the clipboard on the client device from reaching a session. When enabled, if the client&apos;s clipboard redirection policy is false while in a controlled session, and a non-participant client connects to the controlled session for the first time, the session&apos;s local clipboard will be overwritten and cleared..
            /// </summary>
            public string RestrictClientClipboardWrite_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("RestrictClientClipboardWrite_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client clipboard write restriction.
            /// </summary>
            public string RestrictClientClipboardWrite_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("RestrictClientClipboardWrite_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting lets you specify the clipboard content formats that copied to the participant client clipboard. To specify allowed formats, add allowable formats separated by semicolons to the setting value..
            /// </summary>
            public string ClientClipboardWriteAllowedFormats_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ClientClipboardWriteAllowedFormats_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Allowed formats for client clipboard writes.
            /// </summary>
            public string ClientClipboardWriteAllowedFormats_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ClientClipboardWriteAllowedFormats_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This setting restricts clipboard data copied from the controlled session to specific content formats. By default, only certain formats are allowed. To allow different formats (or no formats), change the setting value to the allowed formats, separated by semicolons..
            /// </summary>
            public string SessionClipboardWriteAllowedFormats_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("SessionClipboardWriteAllowedFormats_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Allowed formats for session clipboard writes.
            /// </summary>
            public string SessionClipboardWriteAllowedFormats_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("SessionClipboardWriteAllowedFormats_Name", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to This policy specifies the list of categories to be optimized for client USB devices..
            /// </summary>
            public string ClientUsbDeviceOptimizationRules_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ClientUsbDeviceOptimizationRules_Explanation", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Invalid client USB device optimization rules.
            /// </summary>
            public string ClientUsbDeviceOptimizationRules_Invalid {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ClientUsbDeviceOptimizationRules_Invalid", _parent.Culture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Client USB device optimization rules.
            /// </summary>
            public string ClientUsbDeviceOptimizationRules_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ClientUsbDeviceOptimizationRules_Name", _parent.Culture);
                }
            }
        }
    }
}
