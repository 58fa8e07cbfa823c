namespace Obrotro.ICAPolicies.Properties {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class Resources {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private static System.Globalization.CultureInfo _culture;
        
        static Resources() {
            _resourceManager = new System.Resources.ResourceManager("Obrotro.ICAPolicies.Properties.Resources", typeof(Resources).Assembly);
        }

        private Resources() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }
        
        public static string AddUser {
            get {
                return Resources.Raw.AddUser;
            }
        }
        public static string btnAdd {
            get {
                return Resources.Raw.btnAdd;
            }
        }
        public static string btnCancel {
            get {
                return Resources.Raw.btnCancel;
            }
        }
        public static string btnOK {
            get {
                return Resources.Raw.btnOK;
            }
        }
        public static string btnRemove {
            get {
                return Resources.Raw.btnRemove;
            }
        }
        public static string DenyUser {
            get {
                return Resources.Raw.DenyUser;
            }
        }
        public static string UserDoesNotExist {
            get {
                return Resources.Raw.UserDoesNotExist;
            }
        }
        public static string UserNameLabel {
            get {
                return Resources.Raw.UserNameLabel;
            }
        }
        public static string ShadowAllowList_Name {
            get {
                return Resources.Raw.ShadowAllowList_Name;
            }
        }
        public static string ShadowDenyList_Name {
            get {
                return Resources.Raw.ShadowDenyList_Name;
            }
        }
        public static string ConfigureShadwers_Value {
            get {
                return Resources.Raw.ConfigureShadwers_Value;
            }
        }
        public static string ShadowAlllowList_Value {
            get {
                return Resources.Raw.ShadowAlllowList_Value;
            }
        }
        public static string ShadowAllowList_Explanation {
            get {
                return Resources.Raw.ShadowAllowList_Explanation;
            }
        }
        public static string ShadowDenyList_Explanation {
            get {
                return Resources.Raw.ShadowDenyList_Explanation;
            }
        }
        public static string Category_ICA {
            get {
                return Resources.Raw.Category_ICA;
            }
        }
        public static string Category_AutoClientReconnect {
            get {
                return Resources.Raw.Category_AutoClientReconnect;
            }
        }
        public static string Category_Graphics {
            get {
                return Resources.Raw.Category_Graphics;
            }
        }
        public static string Category_Keepalive {
            get {
                return Resources.Raw.Category_Keepalive;
            }
        }
        public static string Category_Security {
            get {
                return Resources.Raw.Category_Security;
            }
        }
        public static string Category_ServerLimits {
            get {
                return Resources.Raw.Category_ServerLimits;
            }
        }
        public static string Category_WebSockets {
            get {
                return Resources.Raw.Category_WebSockets;
            }
        }
        public static string Category_SessionReliability {
            get {
                return Resources.Raw.Category_SessionReliability;
            }
        }
        public static string Category_Shadowing {
            get {
                return Resources.Raw.Category_Shadowing;
            }
        }
        public static string Category_SessionLimits {
            get {
                return Resources.Raw.Category_SessionLimits;
            }
        }
        public static string MinEncryptionLevelEnum_Basic {
            get {
                return Resources.Raw.MinEncryptionLevelEnum_Basic;
            }
        }
        public static string MinEncryptionLevelEnum_RC5Login {
            get {
                return Resources.Raw.MinEncryptionLevelEnum_RC5Login;
            }
        }
        public static string MinEncryptionLevelEnum_RC540 {
            get {
                return Resources.Raw.MinEncryptionLevelEnum_RC540;
            }
        }
        public static string MinEncryptionLevelEnum_RC556 {
            get {
                return Resources.Raw.MinEncryptionLevelEnum_RC556;
            }
        }
        public static string MinEncryptionLevelEnum_RC5128 {
            get {
                return Resources.Raw.MinEncryptionLevelEnum_RC5128;
            }
        }
        public static string MinEncryptionLevel_Explanation {
            get {
                return Resources.Raw.MinEncryptionLevel_Explanation;
            }
        }
        public static string MinEncryptionLevel_Name {
            get {
                return Resources.Raw.MinEncryptionLevel_Name;
            }
        }
        public static string PromptForPassword_Name {
            get {
                return Resources.Raw.PromptForPassword_Name;
            }
        }
        public static string PromptForPassword_Explanation {
            get {
                return Resources.Raw.PromptForPassword_Explanation;
            }
        }
        public static string ConcurrentLogonLimit_Name {
            get {
                return Resources.Raw.ConcurrentLogonLimit_Name;
            }
        }
        public static string ConcurrentLogonLimit_Explanation {
            get {
                return Resources.Raw.ConcurrentLogonLimit_Explanation;
            }
        }
        public static string NegativeValues_ValidationMessage {
            get {
                return Resources.Raw.NegativeValues_ValidationMessage;
            }
        }
        public static string Percentage_ValidationMessage {
            get {
                return Resources.Raw.Percentage_ValidationMessage;
            }
        }
        public static string AllowAutoClientReconnect_Name {
            get {
                return Resources.Raw.AllowAutoClientReconnect_Name;
            }
        }
        public static string AllowAutoClientReconnect_Explanation {
            get {
                return Resources.Raw.AllowAutoClientReconnect_Explanation;
            }
        }
        public static string ACRLogEvents_Name {
            get {
                return Resources.Raw.ACRLogEvents_Name;
            }
        }
        public static string ACRLogEvents_Explanation {
            get {
                return Resources.Raw.ACRLogEvents_Explanation;
            }
        }
        public static string ACRRequireAuth_Name {
            get {
                return Resources.Raw.ACRRequireAuth_Name;
            }
        }
        public static string ACRRequireAuth_Explanation {
            get {
                return Resources.Raw.ACRRequireAuth_Explanation;
            }
        }
        public static string SendICAKeepAlives_Name {
            get {
                return Resources.Raw.SendICAKeepAlives_Name;
            }
        }
        public static string SendIcaKeepAliveEnum_SendKeepAlives {
            get {
                return Resources.Raw.SendIcaKeepAliveEnum_SendKeepAlives;
            }
        }
        public static string SendIcaKeepAliveEnum_DoNotSendKeepAlives {
            get {
                return Resources.Raw.SendIcaKeepAliveEnum_DoNotSendKeepAlives;
            }
        }
        public static string SendICAKeepAlives_Explanation {
            get {
                return Resources.Raw.SendICAKeepAlives_Explanation;
            }
        }
        public static string ICAKeepAliveTimeout_Name {
            get {
                return Resources.Raw.ICAKeepAliveTimeout_Name;
            }
        }
        public static string ICAKeepAliveTimeout_Explanation {
            get {
                return Resources.Raw.ICAKeepAliveTimeout_Explanation;
            }
        }
        public static string AllowShadowSession_Name {
            get {
                return Resources.Raw.AllowShadowSession_Name;
            }
        }
        public static string AllowShadowSession_Explanation {
            get {
                return Resources.Raw.AllowShadowSession_Explanation;
            }
        }
        public static string ShadowAllowInput_Name {
            get {
                return Resources.Raw.ShadowAllowInput_Name;
            }
        }
        public static string ShadowAllowInput_Explanation {
            get {
                return Resources.Raw.ShadowAllowInput_Explanation;
            }
        }
        public static string ShadowNotifyUser_Name {
            get {
                return Resources.Raw.ShadowNotifyUser_Name;
            }
        }
        public static string ShadowNotifyUser_Explanation {
            get {
                return Resources.Raw.ShadowNotifyUser_Explanation;
            }
        }
        public static string ShadowLogging_Name {
            get {
                return Resources.Raw.ShadowLogging_Name;
            }
        }
        public static string ShadowLogging_Explanation {
            get {
                return Resources.Raw.ShadowLogging_Explanation;
            }
        }
        public static string MaxColorDepth_Name {
            get {
                return Resources.Raw.MaxColorDepth_Name;
            }
        }
        public static string MaxColorDepth_Explanation {
            get {
                return Resources.Raw.MaxColorDepth_Explanation;
            }
        }
        public static string MaxIdleSessionLimit_Name {
            get {
                return Resources.Raw.MaxIdleSessionLimit_Name;
            }
        }
        public static string MaxIdleSessionLimit_Explanation {
            get {
                return Resources.Raw.MaxIdleSessionLimit_Explanation;
            }
        }
        public static string AcceptSessionReliabilityConnections_Name {
            get {
                return Resources.Raw.AcceptSessionReliabilityConnections_Name;
            }
        }
        public static string AcceptSessionReliabilityConnections_Explanation {
            get {
                return Resources.Raw.AcceptSessionReliabilityConnections_Explanation;
            }
        }
        public static string SessionReliabilityPort_Name {
            get {
                return Resources.Raw.SessionReliabilityPort_Name;
            }
        }
        public static string SessionReliabilityPort_Explanation {
            get {
                return Resources.Raw.SessionReliabilityPort_Explanation;
            }
        }
        public static string SessionReliabilityTimeout_Name {
            get {
                return Resources.Raw.SessionReliabilityTimeout_Name;
            }
        }
        public static string SessionReliabilityTimeout_Explanation {
            get {
                return Resources.Raw.SessionReliabilityTimeout_Explanation;
            }
        }
        public static string EnableSessionIdleTimer_Name {
            get {
                return Resources.Raw.EnableSessionIdleTimer_Name;
            }
        }
        public static string EnableSessionIdleTimer_Explanation {
            get {
                return Resources.Raw.EnableSessionIdleTimer_Explanation;
            }
        }
        public static string SessionIdleTimerInterval_Name {
            get {
                return Resources.Raw.SessionIdleTimerInterval_Name;
            }
        }
        public static string SessionIdleTimerInterval_Explanation {
            get {
                return Resources.Raw.SessionIdleTimerInterval_Explanation;
            }
        }
        public static string EnableSessionConnectionTimer_Name {
            get {
                return Resources.Raw.EnableSessionConnectionTimer_Name;
            }
        }
        public static string EnableSessionConnectionTimer_Explanation {
            get {
                return Resources.Raw.EnableSessionConnectionTimer_Explanation;
            }
        }
        public static string SessionConnectionTimerInterval_Name {
            get {
                return Resources.Raw.SessionConnectionTimerInterval_Name;
            }
        }
        public static string SessionConnectionTimerInterval_Explanation {
            get {
                return Resources.Raw.SessionConnectionTimerInterval_Explanation;
            }
        }
        public static string EnableSessionDisconnectTimer_Name {
            get {
                return Resources.Raw.EnableSessionDisconnectTimer_Name;
            }
        }
        public static string EnableSessionDisconnectTimer_Explanation {
            get {
                return Resources.Raw.EnableSessionDisconnectTimer_Explanation;
            }
        }
        public static string SessionDisconnectTimerPeriod_Name {
            get {
                return Resources.Raw.SessionDisconnectTimerPeriod_Name;
            }
        }
        public static string SessionDisconnectTimerPeriod_Explanation {
            get {
                return Resources.Raw.SessionDisconnectTimerPeriod_Explanation;
            }
        }
        public static string ACRLogEventsEnum_DoNotLogACREvents {
            get {
                return Resources.Raw.ACRLogEventsEnum_DoNotLogACREvents;
            }
        }
        public static string ACRLogEventsEnum_LogACREvents {
            get {
                return Resources.Raw.ACRLogEventsEnum_LogACREvents;
            }
        }
        public static string ColorDepthEnum_BitsPerPixel_15 {
            get {
                return Resources.Raw.ColorDepthEnum_BitsPerPixel_15;
            }
        }
        public static string ColorDepthEnum_BitsPerPixel_16 {
            get {
                return Resources.Raw.ColorDepthEnum_BitsPerPixel_16;
            }
        }
        public static string ColorDepthEnum_BitsPerPixel_24 {
            get {
                return Resources.Raw.ColorDepthEnum_BitsPerPixel_24;
            }
        }
        public static string ColorDepthEnum_BitsPerPixel_32 {
            get {
                return Resources.Raw.ColorDepthEnum_BitsPerPixel_32;
            }
        }
        public static string ColorDepthEnum_BitsPerPixel_8 {
            get {
                return Resources.Raw.ColorDepthEnum_BitsPerPixel_8;
            }
        }
        public static string AllowDesktopLaunchForNonAdmins_Explanation {
            get {
                return Resources.Raw.AllowDesktopLaunchForNonAdmins_Explanation;
            }
        }
        public static string AllowDesktopLaunchForNonAdmins_Name {
            get {
                return Resources.Raw.AllowDesktopLaunchForNonAdmins_Name;
            }
        }
        public static string ProhibitApplicationLaunch_Explanation {
            get {
                return Resources.Raw.ProhibitApplicationLaunch_Explanation;
            }
        }
        public static string ProhibitApplicationLaunch_Name {
            get {
                return Resources.Raw.ProhibitApplicationLaunch_Name;
            }
        }
        public static string StackListenTimeout_Explanation {
            get {
                return Resources.Raw.StackListenTimeout_Explanation;
            }
        }
        public static string StackListenTimeout_Name {
            get {
                return Resources.Raw.StackListenTimeout_Name;
            }
        }
        public static string IcaListenerPortNumber_Explanation {
            get {
                return Resources.Raw.IcaListenerPortNumber_Explanation;
            }
        }
        public static string IcaListenerPortNumber_Name {
            get {
                return Resources.Raw.IcaListenerPortNumber_Name;
            }
        }
        public static string AcceptSessionReliabilityConnections_AllowedDescription {
            get {
                return Resources.Raw.AcceptSessionReliabilityConnections_AllowedDescription;
            }
        }
        public static string AcceptSessionReliabilityConnections_ProhibitedDescription {
            get {
                return Resources.Raw.AcceptSessionReliabilityConnections_ProhibitedDescription;
            }
        }
        public static string ACRRequireAuthEnum_DoNotRequireAuth {
            get {
                return Resources.Raw.ACRRequireAuthEnum_DoNotRequireAuth;
            }
        }
        public static string ACRRequireAuthEnum_RequireAuth {
            get {
                return Resources.Raw.ACRRequireAuthEnum_RequireAuth;
            }
        }
        public static string AllowAutoClientReconnect_AllowedDescription {
            get {
                return Resources.Raw.AllowAutoClientReconnect_AllowedDescription;
            }
        }
        public static string AllowAutoClientReconnect_ProhibitedDescription {
            get {
                return Resources.Raw.AllowAutoClientReconnect_ProhibitedDescription;
            }
        }
        public static string AllowDesktopLaunchForNonAdmins_AllowedDescription {
            get {
                return Resources.Raw.AllowDesktopLaunchForNonAdmins_AllowedDescription;
            }
        }
        public static string AllowDesktopLaunchForNonAdmins_ProhibitedDescription {
            get {
                return Resources.Raw.AllowDesktopLaunchForNonAdmins_ProhibitedDescription;
            }
        }
        public static string AllowShadowSession_AllowedDescription {
            get {
                return Resources.Raw.AllowShadowSession_AllowedDescription;
            }
        }
        public static string AllowShadowSession_ProhibitedDescription {
            get {
                return Resources.Raw.AllowShadowSession_ProhibitedDescription;
            }
        }
        public static string EnableSessionConnectionTimer_AllowedDescription {
            get {
                return Resources.Raw.EnableSessionConnectionTimer_AllowedDescription;
            }
        }
        public static string EnableSessionConnectionTimer_ProhibitedDescription {
            get {
                return Resources.Raw.EnableSessionConnectionTimer_ProhibitedDescription;
            }
        }
        public static string EnableSessionDisconnectTimer_AllowedDescription {
            get {
                return Resources.Raw.EnableSessionDisconnectTimer_AllowedDescription;
            }
        }
        public static string EnableSessionDisconnectTimer_ProhibitedDescription {
            get {
                return Resources.Raw.EnableSessionDisconnectTimer_ProhibitedDescription;
            }
        }
        public static string EnableSessionIdleTimer_AllowedDescription {
            get {
                return Resources.Raw.EnableSessionIdleTimer_AllowedDescription;
            }
        }
        public static string EnableSessionIdleTimer_ProhibitedDescription {
            get {
                return Resources.Raw.EnableSessionIdleTimer_ProhibitedDescription;
            }
        }
        public static string ProhibitApplicationLaunch_AllowedDescription {
            get {
                return Resources.Raw.ProhibitApplicationLaunch_AllowedDescription;
            }
        }
        public static string ProhibitApplicationLaunch_ProhibitedDescription {
            get {
                return Resources.Raw.ProhibitApplicationLaunch_ProhibitedDescription;
            }
        }
        public static string PromptForPassword_AllowedDescription {
            get {
                return Resources.Raw.PromptForPassword_AllowedDescription;
            }
        }
        public static string PromptForPassword_ProhibitedDescription {
            get {
                return Resources.Raw.PromptForPassword_ProhibitedDescription;
            }
        }
        public static string ShadowAllowInput_AllowedDescription {
            get {
                return Resources.Raw.ShadowAllowInput_AllowedDescription;
            }
        }
        public static string ShadowAllowInput_ProhibitedDescription {
            get {
                return Resources.Raw.ShadowAllowInput_ProhibitedDescription;
            }
        }
        public static string ShadowLogging_AllowedDescription {
            get {
                return Resources.Raw.ShadowLogging_AllowedDescription;
            }
        }
        public static string ShadowLogging_ProhibitedDescription {
            get {
                return Resources.Raw.ShadowLogging_ProhibitedDescription;
            }
        }
        public static string ShadowNotifyUser_AllowedDescription {
            get {
                return Resources.Raw.ShadowNotifyUser_AllowedDescription;
            }
        }
        public static string ShadowNotifyUser_ProhibitedDescription {
            get {
                return Resources.Raw.ShadowNotifyUser_ProhibitedDescription;
            }
        }
        public static string ValueLabel {
            get {
                return Resources.Raw.ValueLabel;
            }
        }
        public static string ICAKeepAliveTimeout_Units {
            get {
                return Resources.Raw.ICAKeepAliveTimeout_Units;
            }
        }
        public static string MaxIdleSessionLimit_Units {
            get {
                return Resources.Raw.MaxIdleSessionLimit_Units;
            }
        }
        public static string SessionConnectionTimerInterval_Units {
            get {
                return Resources.Raw.SessionConnectionTimerInterval_Units;
            }
        }
        public static string SessionDisconnectTimerPeriod_Units {
            get {
                return Resources.Raw.SessionDisconnectTimerPeriod_Units;
            }
        }
        public static string SessionIdleTimerInterval_Units {
            get {
                return Resources.Raw.SessionIdleTimerInterval_Units;
            }
        }
        public static string SessionReliabilityTimeout_Units {
            get {
                return Resources.Raw.SessionReliabilityTimeout_Units;
            }
        }
        public static string StackListenTimeout_Units {
            get {
                return Resources.Raw.StackListenTimeout_Units;
            }
        }
        public static string TCPPort_ValidationMessage {
            get {
                return Resources.Raw.TCPPort_ValidationMessage;
            }
        }
        public static string KeepAliveTimeout_ValidationMessage {
            get {
                return Resources.Raw.KeepAliveTimeout_ValidationMessage;
            }
        }
        public static string LingerDisconnectTimerInterval_Explanation {
            get {
                return Resources.Raw.LingerDisconnectTimerInterval_Explanation;
            }
        }
        public static string LingerDisconnectTimerInterval_Name {
            get {
                return Resources.Raw.LingerDisconnectTimerInterval_Name;
            }
        }
        public static string LingerDisconnectTimerInterval_Units {
            get {
                return Resources.Raw.LingerDisconnectTimerInterval_Units;
            }
        }
        public static string LingerTerminateTimerInterval_Explanation {
            get {
                return Resources.Raw.LingerTerminateTimerInterval_Explanation;
            }
        }
        public static string LingerTerminateTimerInterval_Name {
            get {
                return Resources.Raw.LingerTerminateTimerInterval_Name;
            }
        }
        public static string LingerTerminateTimerInterval_Units {
            get {
                return Resources.Raw.LingerTerminateTimerInterval_Units;
            }
        }
        public static string PrelaunchDisconnectTimerInterval_Explanation {
            get {
                return Resources.Raw.PrelaunchDisconnectTimerInterval_Explanation;
            }
        }
        public static string PrelaunchDisconnectTimerInterval_Name {
            get {
                return Resources.Raw.PrelaunchDisconnectTimerInterval_Name;
            }
        }
        public static string PrelaunchDisconnectTimerInterval_Units {
            get {
                return Resources.Raw.PrelaunchDisconnectTimerInterval_Units;
            }
        }
        public static string PrelaunchTerminateTimerInterval_Explanation {
            get {
                return Resources.Raw.PrelaunchTerminateTimerInterval_Explanation;
            }
        }
        public static string PrelaunchTerminateTimerInterval_Name {
            get {
                return Resources.Raw.PrelaunchTerminateTimerInterval_Name;
            }
        }
        public static string PrelaunchTerminateTimerInterval_Units {
            get {
                return Resources.Raw.PrelaunchTerminateTimerInterval_Units;
            }
        }
        public static string Category_MSI {
            get {
                return Resources.Raw.Category_MSI;
            }
        }
        public static string MultiPortPolicy_AllowedDescription {
            get {
                return Resources.Raw.MultiPortPolicy_AllowedDescription;
            }
        }
        public static string MultiPortPolicy_Explanation {
            get {
                return Resources.Raw.MultiPortPolicy_Explanation;
            }
        }
        public static string MultiPortPolicy_Name {
            get {
                return Resources.Raw.MultiPortPolicy_Name;
            }
        }
        public static string MultiPortPolicy_ProhibitedDescription {
            get {
                return Resources.Raw.MultiPortPolicy_ProhibitedDescription;
            }
        }
        public static string MultiStreamPolicy_AllowedDescription {
            get {
                return Resources.Raw.MultiStreamPolicy_AllowedDescription;
            }
        }
        public static string MultiStreamPolicy_Explanation {
            get {
                return Resources.Raw.MultiStreamPolicy_Explanation;
            }
        }
        public static string MultiStreamPolicy_Name {
            get {
                return Resources.Raw.MultiStreamPolicy_Name;
            }
        }
        public static string MultiStreamPolicy_ProhibitedDescription {
            get {
                return Resources.Raw.MultiStreamPolicy_ProhibitedDescription;
            }
        }
        public static string MultiStream_AllowedDescription {
            get {
                return Resources.Raw.MultiStream_AllowedDescription;
            }
        }
        public static string MultiStream_Explanation {
            get {
                return Resources.Raw.MultiStream_Explanation;
            }
        }
        public static string MultiStream_Name {
            get {
                return Resources.Raw.MultiStream_Name;
            }
        }
        public static string MultiStream_ProhibitedDescription {
            get {
                return Resources.Raw.MultiStream_ProhibitedDescription;
            }
        }
        public static string MultiPortPolicy_Low {
            get {
                return Resources.Raw.MultiPortPolicy_Low;
            }
        }
        public static string MultiPortPolicy_Medium {
            get {
                return Resources.Raw.MultiPortPolicy_Medium;
            }
        }
        public static string MultiPortPolicy_VeryHigh {
            get {
                return Resources.Raw.MultiPortPolicy_VeryHigh;
            }
        }
        public static string MultiPortPolicy_CgpDefaultPort {
            get {
                return Resources.Raw.MultiPortPolicy_CgpDefaultPort;
            }
        }
        public static string MultiPortPolicy_CgpDefaultPortPriority {
            get {
                return Resources.Raw.MultiPortPolicy_CgpDefaultPortPriority;
            }
        }
        public static string MultiPortPolicy_CgpPort1 {
            get {
                return Resources.Raw.MultiPortPolicy_CgpPort1;
            }
        }
        public static string MultiPortPolicy_CgpPort1Priority {
            get {
                return Resources.Raw.MultiPortPolicy_CgpPort1Priority;
            }
        }
        public static string MultiPortPolicy_CgpPort2 {
            get {
                return Resources.Raw.MultiPortPolicy_CgpPort2;
            }
        }
        public static string MultiPortPolicy_CgpPort2Priority {
            get {
                return Resources.Raw.MultiPortPolicy_CgpPort2Priority;
            }
        }
        public static string MultiPortPolicy_CgpPort3 {
            get {
                return Resources.Raw.MultiPortPolicy_CgpPort3;
            }
        }
        public static string MultiPortPolicy_CgpPort3Priority {
            get {
                return Resources.Raw.MultiPortPolicy_CgpPort3Priority;
            }
        }
        public static string MultiPortPolicy_DefaultPort {
            get {
                return Resources.Raw.MultiPortPolicy_DefaultPort;
            }
        }
        public static string MultiPortPolicy_High {
            get {
                return Resources.Raw.MultiPortPolicy_High;
            }
        }
        public static string MultiPortPolicy_UniquePorts {
            get {
                return Resources.Raw.MultiPortPolicy_UniquePorts;
            }
        }
        public static string MultiPortPolicy_NegativePorts {
            get {
                return Resources.Raw.MultiPortPolicy_NegativePorts;
            }
        }
        public static string MultiPortPolicy_PriorityNotSet {
            get {
                return Resources.Raw.MultiPortPolicy_PriorityNotSet;
            }
        }
        public static string MultiportPolicy_CGPPortInvalid {
            get {
                return Resources.Raw.MultiportPolicy_CGPPortInvalid;
            }
        }
        public static string WebSocketsPort_Explanation {
            get {
                return Resources.Raw.WebSocketsPort_Explanation;
            }
        }
        public static string WebSocketsPort_Name {
            get {
                return Resources.Raw.WebSocketsPort_Name;
            }
        }
        public static string AcceptWebSocketsConnections_Explanation {
            get {
                return Resources.Raw.AcceptWebSocketsConnections_Explanation;
            }
        }
        public static string AcceptWebSocketsConnections_Name {
            get {
                return Resources.Raw.AcceptWebSocketsConnections_Name;
            }
        }
        public static string WSTrustedOriginServerList_Explanation {
            get {
                return Resources.Raw.WSTrustedOriginServerList_Explanation;
            }
        }
        public static string WSTrustedOriginServerList_Name {
            get {
                return Resources.Raw.WSTrustedOriginServerList_Name;
            }
        }
        public static string EnhancedDesktopExperience_Explanation {
            get {
                return Resources.Raw.EnhancedDesktopExperience_Explanation;
            }
        }
        public static string EnhancedDesktopExperience_Name {
            get {
                return Resources.Raw.EnhancedDesktopExperience_Name;
            }
        }
        public static string Category_EnhancedDesktopExperience {
            get {
                return Resources.Raw.Category_EnhancedDesktopExperience;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class Raw {
            
            private Raw() {
            }
            
            public static string AddUser {
                get {
                    return Resources.ResourceManager.GetString("AddUser", Resources.Culture);
                }
            }
            
            public static string btnAdd {
                get {
                    return Resources.ResourceManager.GetString("btnAdd", Resources.Culture);
                }
            }
            
            public static string btnCancel {
                get {
                    return Resources.ResourceManager.GetString("btnCancel", Resources.Culture);
                }
            }
            
            public static string btnOK {
                get {
                    return Resources.ResourceManager.GetString("btnOK", Resources.Culture);
                }
            }
            
            public static string btnRemove {
                get {
                    return Resources.ResourceManager.GetString("btnRemove", Resources.Culture);
                }
            }
            
            public static string DenyUser {
                get {
                    return Resources.ResourceManager.GetString("DenyUser", Resources.Culture);
                }
            }
            
            public static string UserDoesNotExist {
                get {
                    return Resources.ResourceManager.GetString("UserDoesNotExist", Resources.Culture);
                }
            }
            
            public static string UserNameLabel {
                get {
                    return Resources.ResourceManager.GetString("UserNameLabel", Resources.Culture);
                }
            }
            
            public static string ShadowAllowList_Name {
                get {
                    return Resources.ResourceManager.GetString("ShadowAllowList_Name", Resources.Culture);
                }
            }
            
            public static string ShadowDenyList_Name {
                get {
                    return Resources.ResourceManager.GetString("ShadowDenyList_Name", Resources.Culture);
                }
            }
            
            public static string ConfigureShadwers_Value {
                get {
                    return Resources.ResourceManager.GetString("ConfigureShadwers_Value", Resources.Culture);
                }
            }
            
            public static string ShadowAlllowList_Value {
                get {
                    return Resources.ResourceManager.GetString("ShadowAlllowList_Value", Resources.Culture);
                }
            }
            
            public static string ShadowAllowList_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ShadowAllowList_Explanation", Resources.Culture);
                }
            }
            
            public static string ShadowDenyList_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ShadowDenyList_Explanation", Resources.Culture);
                }
            }

            public static string Category_ICA
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_ICA", Resources.Culture);
                }
            }

            public static string Category_AutoClientReconnect
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_AutoClientReconnect", Resources.Culture);
                }
            }

            public static string Category_Graphics
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_Graphics", Resources.Culture);
                }
            }

            public static string Category_Keepalive
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_Keepalive", Resources.Culture);
                }
            }

            public static string Category_Security
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_Security", Resources.Culture);
                }
            }

            public static string Category_ServerLimits
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_ServerLimits", Resources.Culture);
                }
            }

            public static string Category_WebSockets
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_WebSockets", Resources.Culture);
                }
            }

            public static string Category_SessionReliability
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_SessionReliability", Resources.Culture);
                }
            }

            public static string Category_Shadowing
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_Shadowing", Resources.Culture);
                }
            }

            public static string Category_SessionLimits
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_SessionLimits", Resources.Culture);
                }
            }

            public static string MinEncryptionLevelEnum_Basic
            {
                get
                {
                    return Resources.ResourceManager.GetString("MinEncryptionLevelEnum_Basic", Resources.Culture);
                }
            }

            public static string MinEncryptionLevelEnum_RC5Login
            {
                get
                {
                    return Resources.ResourceManager.GetString("MinEncryptionLevelEnum_RC5Login", Resources.Culture);
                }
            }

            public static string MinEncryptionLevelEnum_RC540
            {
                get
                {
                    return Resources.ResourceManager.GetString("MinEncryptionLevelEnum_RC540", Resources.Culture);
                }
            }

            public static string MinEncryptionLevelEnum_RC556
            {
                get
                {
                    return Resources.ResourceManager.GetString("MinEncryptionLevelEnum_RC556", Resources.Culture);
                }
            }

            public static string MinEncryptionLevelEnum_RC5128
            {
                get
                {
                    return Resources.ResourceManager.GetString("MinEncryptionLevelEnum_RC5128", Resources.Culture);
                }
            }

            public static string MinEncryptionLevel_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("MinEncryptionLevel_Explanation", Resources.Culture);
                }
            }

            public static string MinEncryptionLevel_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("MinEncryptionLevel_Name", Resources.Culture);
                }
            }

            public static string PromptForPassword_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("PromptForPassword_Name", Resources.Culture);
                }
            }

            public static string PromptForPassword_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("PromptForPassword_Explanation", Resources.Culture);
                }
            }

            public static string ConcurrentLogonLimit_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ConcurrentLogonLimit_Name", Resources.Culture);
                }
            }

            public static string ConcurrentLogonLimit_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ConcurrentLogonLimit_Explanation", Resources.Culture);
                }
            }

            public static string NegativeValues_ValidationMessage
            {
                get
                {
                    return Resources.ResourceManager.GetString("NegativeValues_ValidationMessage", Resources.Culture);
                }
            }

            public static string Percentage_ValidationMessage
            {
                get
                {
                    return Resources.ResourceManager.GetString("Percentage_ValidationMessage", Resources.Culture);
                }
            }

            public static string AllowAutoClientReconnect_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowAutoClientReconnect_Name", Resources.Culture);
                }
            }

            public static string AllowAutoClientReconnect_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowAutoClientReconnect_Explanation", Resources.Culture);
                }
            }

            public static string ACRLogEvents_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRLogEvents_Name", Resources.Culture);
                }
            }

            public static string ACRLogEvents_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRLogEvents_Explanation", Resources.Culture);
                }
            }

            public static string ACRRequireAuth_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRRequireAuth_Name", Resources.Culture);
                }
            }

            public static string ACRRequireAuth_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRRequireAuth_Explanation", Resources.Culture);
                }
            }

            public static string SendICAKeepAlives_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("SendICAKeepAlives_Name", Resources.Culture);
                }
            }

            public static string SendIcaKeepAliveEnum_SendKeepAlives
            {
                get
                {
                    return Resources.ResourceManager.GetString("SendIcaKeepAliveEnum_SendKeepAlives", Resources.Culture);
                }
            }

            public static string SendIcaKeepAliveEnum_DoNotSendKeepAlives
            {
                get
                {
                    return Resources.ResourceManager.GetString("SendIcaKeepAliveEnum_DoNotSendKeepAlives", Resources.Culture);
                }
            }

            public static string SendICAKeepAlives_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("SendICAKeepAlives_Explanation", Resources.Culture);
                }
            }

            public static string ICAKeepAliveTimeout_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ICAKeepAliveTimeout_Name", Resources.Culture);
                }
            }

            public static string ICAKeepAliveTimeout_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ICAKeepAliveTimeout_Explanation", Resources.Culture);
                }
            }

            public static string AllowShadowSession_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowShadowSession_Name", Resources.Culture);
                }
            }

            public static string AllowShadowSession_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowShadowSession_Explanation", Resources.Culture);
                }
            }

            public static string ShadowAllowInput_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowAllowInput_Name", Resources.Culture);
                }
            }

            public static string ShadowAllowInput_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowAllowInput_Explanation", Resources.Culture);
                }
            }

            public static string ShadowNotifyUser_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowNotifyUser_Name", Resources.Culture);
                }
            }

            public static string ShadowNotifyUser_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowNotifyUser_Explanation", Resources.Culture);
                }
            }

            public static string ShadowLogging_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowLogging_Name", Resources.Culture);
                }
            }

            public static string ShadowLogging_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowLogging_Explanation", Resources.Culture);
                }
            }

            public static string MaxColorDepth_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("MaxColorDepth_Name", Resources.Culture);
                }
            }

            public static string MaxColorDepth_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("MaxColorDepth_Explanation", Resources.Culture);
                }
            }

            public static string MaxIdleSessionLimit_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("MaxIdleSessionLimit_Name", Resources.Culture);
                }
            }

            public static string MaxIdleSessionLimit_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("MaxIdleSessionLimit_Explanation", Resources.Culture);
                }
            }

            public static string AcceptSessionReliabilityConnections_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("AcceptSessionReliabilityConnections_Name", Resources.Culture);
                }
            }

            public static string AcceptSessionReliabilityConnections_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("AcceptSessionReliabilityConnections_Explanation", Resources.Culture);
                }
            }

            public static string SessionReliabilityPort_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionReliabilityPort_Name", Resources.Culture);
                }
            }

            public static string SessionReliabilityPort_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionReliabilityPort_Explanation", Resources.Culture);
                }
            }

            public static string SessionReliabilityTimeout_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionReliabilityTimeout_Name", Resources.Culture);
                }
            }

            public static string SessionReliabilityTimeout_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionReliabilityTimeout_Explanation", Resources.Culture);
                }
            }

            public static string EnableSessionIdleTimer_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionIdleTimer_Name", Resources.Culture);
                }
            }

            public static string EnableSessionIdleTimer_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionIdleTimer_Explanation", Resources.Culture);
                }
            }

            public static string SessionIdleTimerInterval_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionIdleTimerInterval_Name", Resources.Culture);
                }
            }

            public static string SessionIdleTimerInterval_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionIdleTimerInterval_Explanation", Resources.Culture);
                }
            }

            public static string EnableSessionConnectionTimer_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionConnectionTimer_Name", Resources.Culture);
                }
            }

            public static string EnableSessionConnectionTimer_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionConnectionTimer_Explanation", Resources.Culture);
                }
            }

            public static string SessionConnectionTimerInterval_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionConnectionTimerInterval_Name", Resources.Culture);
                }
            }

            public static string SessionConnectionTimerInterval_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionConnectionTimerInterval_Explanation", Resources.Culture);
                }
            }

            public static string EnableSessionDisconnectTimer_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionDisconnectTimer_Name", Resources.Culture);
                }
            }

            public static string EnableSessionDisconnectTimer_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionDisconnectTimer_Explanation", Resources.Culture);
                }
            }

            public static string SessionDisconnectTimerPeriod_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionDisconnectTimerPeriod_Name", Resources.Culture);
                }
            }

            public static string SessionDisconnectTimerPeriod_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionDisconnectTimerPeriod_Explanation", Resources.Culture);
                }
            }

            public static string ACRLogEventsEnum_DoNotLogACREvents
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRLogEventsEnum_DoNotLogACREvents", Resources.Culture);
                }
            }

            public static string ACRLogEventsEnum_LogACREvents
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRLogEventsEnum_LogACREvents", Resources.Culture);
                }
            }

            public static string ColorDepthEnum_BitsPerPixel_15
            {
                get
                {
                    return Resources.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_15", Resources.Culture);
                }
            }

            public static string ColorDepthEnum_BitsPerPixel_16
            {
                get
                {
                    return Resources.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_16", Resources.Culture);
                }
            }

            public static string ColorDepthEnum_BitsPerPixel_24
            {
                get
                {
                    return Resources.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_24", Resources.Culture);
                }
            }

            public static string ColorDepthEnum_BitsPerPixel_32
            {
                get
                {
                    return Resources.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_32", Resources.Culture);
                }
            }

            public static string ColorDepthEnum_BitsPerPixel_8
            {
                get
                {
                    return Resources.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_8", Resources.Culture);
                }
            }

            public static string AllowDesktopLaunchForNonAdmins_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_Explanation", Resources.Culture);
                }
            }

            public static string AllowDesktopLaunchForNonAdmins_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_Name", Resources.Culture);
                }
            }

            public static string ProhibitApplicationLaunch_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("ProhibitApplicationLaunch_Explanation", Resources.Culture);
                }
            }

            public static string ProhibitApplicationLaunch_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("ProhibitApplicationLaunch_Name", Resources.Culture);
                }
            }

            public static string StackListenTimeout_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("StackListenTimeout_Explanation", Resources.Culture);
                }
            }

            public static string StackListenTimeout_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("StackListenTimeout_Name", Resources.Culture);
                }
            }

            public static string IcaListenerPortNumber_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("IcaListenerPortNumber_Explanation", Resources.Culture);
                }
            }

            public static string IcaListenerPortNumber_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("IcaListenerPortNumber_Name", Resources.Culture);
                }
            }

            public static string AcceptSessionReliabilityConnections_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AcceptSessionReliabilityConnections_AllowedDescription", Resources.Culture);
                }
            }

            public static string AcceptSessionReliabilityConnections_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AcceptSessionReliabilityConnections_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string ACRRequireAuthEnum_DoNotRequireAuth
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRRequireAuthEnum_DoNotRequireAuth", Resources.Culture);
                }
            }

            public static string ACRRequireAuthEnum_RequireAuth
            {
                get
                {
                    return Resources.ResourceManager.GetString("ACRRequireAuthEnum_RequireAuth", Resources.Culture);
                }
            }

            public static string AllowAutoClientReconnect_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowAutoClientReconnect_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowAutoClientReconnect_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowAutoClientReconnect_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowDesktopLaunchForNonAdmins_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowDesktopLaunchForNonAdmins_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string AllowShadowSession_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowShadowSession_AllowedDescription", Resources.Culture);
                }
            }

            public static string AllowShadowSession_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("AllowShadowSession_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string EnableSessionConnectionTimer_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionConnectionTimer_AllowedDescription", Resources.Culture);
                }
            }

            public static string EnableSessionConnectionTimer_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionConnectionTimer_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string EnableSessionDisconnectTimer_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionDisconnectTimer_AllowedDescription", Resources.Culture);
                }
            }

            public static string EnableSessionDisconnectTimer_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionDisconnectTimer_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string EnableSessionIdleTimer_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionIdleTimer_AllowedDescription", Resources.Culture);
                }
            }

            public static string EnableSessionIdleTimer_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSessionIdleTimer_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string ProhibitApplicationLaunch_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ProhibitApplicationLaunch_AllowedDescription", Resources.Culture);
                }
            }

            public static string ProhibitApplicationLaunch_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ProhibitApplicationLaunch_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string PromptForPassword_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("PromptForPassword_AllowedDescription", Resources.Culture);
                }
            }

            public static string PromptForPassword_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("PromptForPassword_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string ShadowAllowInput_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowAllowInput_AllowedDescription", Resources.Culture);
                }
            }

            public static string ShadowAllowInput_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowAllowInput_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string ShadowLogging_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowLogging_AllowedDescription", Resources.Culture);
                }
            }

            public static string ShadowLogging_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowLogging_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string ShadowNotifyUser_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowNotifyUser_AllowedDescription", Resources.Culture);
                }
            }

            public static string ShadowNotifyUser_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("ShadowNotifyUser_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string ValueLabel
            {
                get
                {
                    return Resources.ResourceManager.GetString("ValueLabel", Resources.Culture);
                }
            }

            public static string ICAKeepAliveTimeout_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("ICAKeepAliveTimeout_Units", Resources.Culture);
                }
            }

            public static string MaxIdleSessionLimit_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("MaxIdleSessionLimit_Units", Resources.Culture);
                }
            }

            public static string SessionConnectionTimerInterval_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionConnectionTimerInterval_Units", Resources.Culture);
                }
            }

            public static string SessionDisconnectTimerPeriod_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionDisconnectTimerPeriod_Units", Resources.Culture);
                }
            }

            public static string SessionIdleTimerInterval_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionIdleTimerInterval_Units", Resources.Culture);
                }
            }

            public static string SessionReliabilityTimeout_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("SessionReliabilityTimeout_Units", Resources.Culture);
                }
            }

            public static string StackListenTimeout_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("StackListenTimeout_Units", Resources.Culture);
                }
            }

            public static string TCPPort_ValidationMessage
            {
                get
                {
                    return Resources.ResourceManager.GetString("TCPPort_ValidationMessage", Resources.Culture);
                }
            }

            public static string KeepAliveTimeout_ValidationMessage
            {
                get
                {
                    return Resources.ResourceManager.GetString("KeepAliveTimeout_ValidationMessage", Resources.Culture);
                }
            }

            public static string LingerDisconnectTimerInterval_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("LingerDisconnectTimerInterval_Explanation", Resources.Culture);
                }
            }

            public static string LingerDisconnectTimerInterval_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("LingerDisconnectTimerInterval_Name", Resources.Culture);
                }
            }

            public static string LingerDisconnectTimerInterval_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("LingerDisconnectTimerInterval_Units", Resources.Culture);
                }
            }

            public static string LingerTerminateTimerInterval_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("LingerTerminateTimerInterval_Explanation", Resources.Culture);
                }
            }

            public static string LingerTerminateTimerInterval_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("LingerTerminateTimerInterval_Name", Resources.Culture);
                }
            }

            public static string LingerTerminateTimerInterval_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("LingerTerminateTimerInterval_Units", Resources.Culture);
                }
            }

            public static string PrelaunchDisconnectTimerInterval_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("PrelaunchDisconnectTimerInterval_Explanation", Resources.Culture);
                }
            }

            public static string PrelaunchDisconnectTimerInterval_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("PrelaunchDisconnectTimerInterval_Name", Resources.Culture);
                }
            }

            public static string PrelaunchDisconnectTimerInterval_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("PrelaunchDisconnectTimerInterval_Units", Resources.Culture);
                }
            }

            public static string PrelaunchTerminateTimerInterval_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("PrelaunchTerminateTimerInterval_Explanation", Resources.Culture);
                }
            }

            public static string PrelaunchTerminateTimerInterval_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("PrelaunchTerminateTimerInterval_Name", Resources.Culture);
                }
            }

            public static string PrelaunchTerminateTimerInterval_Units
            {
                get
                {
                    return Resources.ResourceManager.GetString("PrelaunchTerminateTimerInterval_Units", Resources.Culture);
                }
            }

            public static string Category_MSI
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_MSI", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_AllowedDescription", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_Explanation", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_Name", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string MultiStreamPolicy_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStreamPolicy_AllowedDescription", Resources.Culture);
                }
            }

            public static string MultiStreamPolicy_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStreamPolicy_Explanation", Resources.Culture);
                }
            }

            public static string MultiStreamPolicy_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStreamPolicy_Name", Resources.Culture);
                }
            }

            public static string MultiStreamPolicy_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStreamPolicy_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string MultiStream_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStream_AllowedDescription", Resources.Culture);
                }
            }

            public static string MultiStream_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStream_Explanation", Resources.Culture);
                }
            }

            public static string MultiStream_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStream_Name", Resources.Culture);
                }
            }

            public static string MultiStream_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiStream_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_Low
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_Low", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_Medium
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_Medium", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_VeryHigh
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_VeryHigh", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpDefaultPort
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpDefaultPort", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpDefaultPortPriority
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpDefaultPortPriority", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpPort1
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpPort1", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpPort1Priority
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpPort1Priority", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpPort2
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpPort2", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpPort2Priority
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpPort2Priority", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpPort3
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpPort3", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_CgpPort3Priority
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_CgpPort3Priority", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_DefaultPort
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_DefaultPort", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_High
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_High", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_UniquePorts
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_UniquePorts", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_NegativePorts
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_NegativePorts", Resources.Culture);
                }
            }

            public static string MultiPortPolicy_PriorityNotSet
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiPortPolicy_PriorityNotSet", Resources.Culture);
                }
            }

            public static string MultiportPolicy_CGPPortInvalid
            {
                get
                {
                    return Resources.ResourceManager.GetString("MultiportPolicy_CGPPortInvalid", Resources.Culture);
                }
            }

            public static string WebSocketsPort_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("WebSocketsPort_Explanation", Resources.Culture);
                }
            }

            public static string WebSocketsPort_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("WebSocketsPort_Name", Resources.Culture);
                }
            }

            public static string AcceptWebSocketsConnections_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("AcceptWebSocketsConnections_Explanation", Resources.Culture);
                }
            }

            public static string AcceptWebSocketsConnections_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("AcceptWebSocketsConnections_Name", Resources.Culture);
                }
            }

            public static string WSTrustedOriginServerList_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("WSTrustedOriginServerList_Explanation", Resources.Culture);
                }
            }

            public static string WSTrustedOriginServerList_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("WSTrustedOriginServerList_Name", Resources.Culture);
                }
            }

            public static string EnhancedDesktopExperience_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnhancedDesktopExperience_Explanation", Resources.Culture);
                }
            }

            public static string EnhancedDesktopExperience_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnhancedDesktopExperience_Name", Resources.Culture);
                }
            }

            public static string Category_EnhancedDesktopExperience
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_EnhancedDesktopExperience", Resources.Culture);
                }
            }
        }
    }
}
