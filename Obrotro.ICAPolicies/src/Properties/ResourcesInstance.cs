namespace Obrotro.ICAPolicies.Properties
{
    using System.CodeDom.Compiler;
    
    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ResourcesInstance
    {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private System.Globalization.CultureInfo _culture;
        
        private ResourcesInstance.RawInstance _raw;
        
        static ResourcesInstance()
        {
            _resourceManager = Resources.ResourceManager;
        }
        
        public ResourcesInstance()
        {
            this._raw = new ResourcesInstance.RawInstance(this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return _resourceManager;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Globalization.CultureInfo Culture
        {
            get
            {
                return this._culture;
            }
            set
            {
                this._culture = value;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ResourcesInstance.RawInstance Raw
        {
            get
            {
                return this._raw;
            }
        }

        public string AddUser
        {
            get
            {
                return this.Raw.AddUser;
            }
        }
        
        public string btnAdd
        {
            get
            {
                return this.Raw.btnAdd;
            }
        }
        
        public string btnCancel
        {
            get
            {
                return this.Raw.btnCancel;
            }
        }
        
        public string btnOK
        {
            get
            {
                return this.Raw.btnOK;
            }
        }
        
        public string btnRemove
        {
            get
            {
                return this.Raw.btnRemove;
            }
        }
        
        public string DenyUser
        {
            get
            {
                return this.Raw.DenyUser;
            }
        }
        
        public string UserDoesNotExist
        {
            get
            {
                return this.Raw.UserDoesNotExist;
            }
        }
        
        public string UserNameLabel
        {
            get
            {
                return this.Raw.UserNameLabel;
            }
        }
        
        public string ShadowAllowList_Name
        {
            get
            {
                return this.Raw.ShadowAllowList_Name;
            }
        }
        
        public string ShadowDenyList_Name
        {
            get
            {
                return this.Raw.ShadowDenyList_Name;
            }
        }
        
        public string ConfigureShadwers_Value
        {
            get
            {
                return this.Raw.ConfigureShadwers_Value;
            }
        }
        
        public string ShadowAlllowList_Value
        {
            get
            {
                return this.Raw.ShadowAlllowList_Value;
            }
        }
        
        public string ShadowAllowList_Explanation
        {
            get
            {
                return this.Raw.ShadowAllowList_Explanation;
            }
        }
        
        public string ShadowDenyList_Explanation
        {
            get
            {
                return this.Raw.ShadowDenyList_Explanation;
            }
        }
        
        public string Category_ICA
        {
            get
            {
                return this.Raw.Category_ICA;
            }
        }
        
        public string Category_AutoClientReconnect
        {
            get
            {
                return this.Raw.Category_AutoClientReconnect;
            }
        }
        
        public string Category_Graphics
        {
            get
            {
                return this.Raw.Category_Graphics;
            }
        }
        
        public string Category_Keepalive
        {
            get
            {
                return this.Raw.Category_Keepalive;
            }
        }
        
        public string Category_Security
        {
            get
            {
                return this.Raw.Category_Security;
            }
        }
        
        public string Category_ServerLimits
        {
            get
            {
                return this.Raw.Category_ServerLimits;
            }
        }
        
        public string Category_WebSockets
        {
            get
            {
                return this.Raw.Category_WebSockets;
            }
        }
        
        public string Category_SessionReliability
        {
            get
            {
                return this.Raw.Category_SessionReliability;
            }
        }
        
        public string Category_Shadowing
        {
            get
            {
                return this.Raw.Category_Shadowing;
            }
        }
        
        public string Category_SessionLimits
        {
            get
            {
                return this.Raw.Category_SessionLimits;
            }
        }
        
        public string MinEncryptionLevelEnum_Basic
        {
            get
            {
                return this.Raw.MinEncryptionLevelEnum_Basic;
            }
        }
        
        public string MinEncryptionLevelEnum_RC5Login
        {
            get
            {
                return this.Raw.MinEncryptionLevelEnum_RC5Login;
            }
        }
        
        public string MinEncryptionLevelEnum_RC540
        {
            get
            {
                return this.Raw.MinEncryptionLevelEnum_RC540;
            }
        }
        
        public string MinEncryptionLevelEnum_RC556
        {
            get
            {
                return this.Raw.MinEncryptionLevelEnum_RC556;
            }
        }
        
        public string MinEncryptionLevelEnum_RC5128
        {
            get
            {
                return this.Raw.MinEncryptionLevelEnum_RC5128;
            }
        }
        
        public string MinEncryptionLevel_Explanation
        {
            get
            {
                return this.Raw.MinEncryptionLevel_Explanation;
            }
        }
        
        public string MinEncryptionLevel_Name
        {
            get
            {
                return this.Raw.MinEncryptionLevel_Name;
            }
        }
        
        public string PromptForPassword_Name
        {
            get
            {
                return this.Raw.PromptForPassword_Name;
            }
        }
        
        public string PromptForPassword_Explanation
        {
            get
            {
                return this.Raw.PromptForPassword_Explanation;
            }
        }
        
        public string ConcurrentLogonLimit_Name
        {
            get
            {
                return this.Raw.ConcurrentLogonLimit_Name;
            }
        }
        
        public string ConcurrentLogonLimit_Explanation
        {
            get
            {
                return this.Raw.ConcurrentLogonLimit_Explanation;
            }
        }
        
        public string NegativeValues_ValidationMessage
        {
            get
            {
                return this.Raw.NegativeValues_ValidationMessage;
            }
        }
        
        public string Percentage_ValidationMessage
        {
            get
            {
                return this.Raw.Percentage_ValidationMessage;
            }
        }
        
        public string AllowAutoClientReconnect_Name
        {
            get
            {
                return this.Raw.AllowAutoClientReconnect_Name;
            }
        }
        
        public string AllowAutoClientReconnect_Explanation
        {
            get
            {
                return this.Raw.AllowAutoClientReconnect_Explanation;
            }
        }
        
        public string ACRLogEvents_Name
        {
            get
            {
                return this.Raw.ACRLogEvents_Name;
            }
        }
        
        public string ACRLogEvents_Explanation
        {
            get
            {
                return this.Raw.ACRLogEvents_Explanation;
            }
        }
        
        public string ACRRequireAuth_Name
        {
            get
            {
                return this.Raw.ACRRequireAuth_Name;
            }
        }
        
        public string ACRRequireAuth_Explanation
        {
            get
            {
                return this.Raw.ACRRequireAuth_Explanation;
            }
        }
        
        public string SendICAKeepAlives_Name
        {
            get
            {
                return this.Raw.SendICAKeepAlives_Name;
            }
        }
        
        public string SendIcaKeepAliveEnum_SendKeepAlives
        {
            get
            {
                return this.Raw.SendIcaKeepAliveEnum_SendKeepAlives;
            }
        }
        
        public string SendIcaKeepAliveEnum_DoNotSendKeepAlives
        {
            get
            {
                return this.Raw.SendIcaKeepAliveEnum_DoNotSendKeepAlives;
            }
        }
        
        public string SendICAKeepAlives_Explanation
        {
            get
            {
                return this.Raw.SendICAKeepAlives_Explanation;
            }
        }
        
        public string ICAKeepAliveTimeout_Name
        {
            get
            {
                return this.Raw.ICAKeepAliveTimeout_Name;
            }
        }
        
        public string ICAKeepAliveTimeout_Explanation
        {
            get
            {
                return this.Raw.ICAKeepAliveTimeout_Explanation;
            }
        }
        
        public string AllowShadowSession_Name
        {
            get
            {
                return this.Raw.AllowShadowSession_Name;
            }
        }
        
        public string AllowShadowSession_Explanation
        {
            get
            {
                return this.Raw.AllowShadowSession_Explanation;
            }
        }
        
        public string ShadowAllowInput_Name
        {
            get
            {
                return this.Raw.ShadowAllowInput_Name;
            }
        }
        
        public string ShadowAllowInput_Explanation
        {
            get
            {
                return this.Raw.ShadowAllowInput_Explanation;
            }
        }
        
        public string ShadowNotifyUser_Name
        {
            get
            {
                return this.Raw.ShadowNotifyUser_Name;
            }
        }
        
        public string ShadowNotifyUser_Explanation
        {
            get
            {
                return this.Raw.ShadowNotifyUser_Explanation;
            }
        }
        
        public string ShadowLogging_Name
        {
            get
            {
                return this.Raw.ShadowLogging_Name;
            }
        }
        
        public string ShadowLogging_Explanation
        {
            get
            {
                return this.Raw.ShadowLogging_Explanation;
            }
        }
        
        public string MaxColorDepth_Name
        {
            get
            {
                return this.Raw.MaxColorDepth_Name;
            }
        }
        
        public string MaxColorDepth_Explanation
        {
            get
            {
                return this.Raw.MaxColorDepth_Explanation;
            }
        }
        
        public string MaxIdleSessionLimit_Name
        {
            get
            {
                return this.Raw.MaxIdleSessionLimit_Name;
            }
        }
        
        public string MaxIdleSessionLimit_Explanation
        {
            get
            {
                return this.Raw.MaxIdleSessionLimit_Explanation;
            }
        }
        
        public string AcceptSessionReliabilityConnections_Name
        {
            get
            {
                return this.Raw.AcceptSessionReliabilityConnections_Name;
            }
        }
        
        public string AcceptSessionReliabilityConnections_Explanation
        {
            get
            {
                return this.Raw.AcceptSessionReliabilityConnections_Explanation;
            }
        }
        
        public string SessionReliabilityPort_Name
        {
            get
            {
                return this.Raw.SessionReliabilityPort_Name;
            }
        }
        
        public string SessionReliabilityPort_Explanation
        {
            get
            {
                return this.Raw.SessionReliabilityPort_Explanation;
            }
        }
        
        public string SessionReliabilityTimeout_Name
        {
            get
            {
                return this.Raw.SessionReliabilityTimeout_Name;
            }
        }
        
        public string SessionReliabilityTimeout_Explanation
        {
            get
            {
                return this.Raw.SessionReliabilityTimeout_Explanation;
            }
        }
        
        public string EnableSessionIdleTimer_Name
        {
            get
            {
                return this.Raw.EnableSessionIdleTimer_Name;
            }
        }
        
        public string EnableSessionIdleTimer_Explanation
        {
            get
            {
                return this.Raw.EnableSessionIdleTimer_Explanation;
            }
        }
        
        public string SessionIdleTimerInterval_Name
        {
            get
            {
                return this.Raw.SessionIdleTimerInterval_Name;
            }
        }
        
        public string SessionIdleTimerInterval_Explanation
        {
            get
            {
                return this.Raw.SessionIdleTimerInterval_Explanation;
            }
        }
        
        public string EnableSessionConnectionTimer_Name
        {
            get
            {
                return this.Raw.EnableSessionConnectionTimer_Name;
            }
        }
        
        public string EnableSessionConnectionTimer_Explanation
        {
            get
            {
                return this.Raw.EnableSessionConnectionTimer_Explanation;
            }
        }
        
        public string SessionConnectionTimerInterval_Name
        {
            get
            {
                return this.Raw.SessionConnectionTimerInterval_Name;
            }
        }
        
        public string SessionConnectionTimerInterval_Explanation
        {
            get
            {
                return this.Raw.SessionConnectionTimerInterval_Explanation;
            }
        }
        
        public string EnableSessionDisconnectTimer_Name
        {
            get
            {
                return this.Raw.EnableSessionDisconnectTimer_Name;
            }
        }
        
        public string EnableSessionDisconnectTimer_Explanation
        {
            get
            {
                return this.Raw.EnableSessionDisconnectTimer_Explanation;
            }
        }
        
        public string SessionDisconnectTimerPeriod_Name
        {
            get
            {
                return this.Raw.SessionDisconnectTimerPeriod_Name;
            }
        }
        
        public string SessionDisconnectTimerPeriod_Explanation
        {
            get
            {
                return this.Raw.SessionDisconnectTimerPeriod_Explanation;
            }
        }
        
        public string ACRLogEventsEnum_DoNotLogACREvents
        {
            get
            {
                return this.Raw.ACRLogEventsEnum_DoNotLogACREvents;
            }
        }
        
        public string ACRLogEventsEnum_LogACREvents
        {
            get
            {
                return this.Raw.ACRLogEventsEnum_LogACREvents;
            }
        }
        
        public string ColorDepthEnum_BitsPerPixel_15
        {
            get
            {
                return this.Raw.ColorDepthEnum_BitsPerPixel_15;
            }
        }
        
        public string ColorDepthEnum_BitsPerPixel_16
        {
            get
            {
                return this.Raw.ColorDepthEnum_BitsPerPixel_16;
            }
        }
        
        public string ColorDepthEnum_BitsPerPixel_24
        {
            get
            {
                return this.Raw.ColorDepthEnum_BitsPerPixel_24;
            }
        }
        
        public string ColorDepthEnum_BitsPerPixel_32
        {
            get
            {
                return this.Raw.ColorDepthEnum_BitsPerPixel_32;
            }
        }
        
        public string ColorDepthEnum_BitsPerPixel_8
        {
            get
            {
                return this.Raw.ColorDepthEnum_BitsPerPixel_8;
            }
        }
        
        public string AllowDesktopLaunchForNonAdmins_Explanation
        {
            get
            {
                return this.Raw.AllowDesktopLaunchForNonAdmins_Explanation;
            }
        }
        
        public string AllowDesktopLaunchForNonAdmins_Name
        {
            get
            {
                return this.Raw.AllowDesktopLaunchForNonAdmins_Name;
            }
        }
        
        public string ProhibitApplicationLaunch_Explanation
        {
            get
            {
                return this.Raw.ProhibitApplicationLaunch_Explanation;
            }
        }
        
        public string ProhibitApplicationLaunch_Name
        {
            get
            {
                return this.Raw.ProhibitApplicationLaunch_Name;
            }
        }
        
        public string StackListenTimeout_Explanation
        {
            get
            {
                return this.Raw.StackListenTimeout_Explanation;
            }
        }
        
        public string StackListenTimeout_Name
        {
            get
            {
                return this.Raw.StackListenTimeout_Name;
            }
        }
        
        public string IcaListenerPortNumber_Explanation
        {
            get
            {
                return this.Raw.IcaListenerPortNumber_Explanation;
            }
        }
        
        public string IcaListenerPortNumber_Name
        {
            get
            {
                return this.Raw.IcaListenerPortNumber_Name;
            }
        }
        
        public string AcceptSessionReliabilityConnections_AllowedDescription
        {
            get
            {
                return this.Raw.AcceptSessionReliabilityConnections_AllowedDescription;
            }
        }
        
        public string AcceptSessionReliabilityConnections_ProhibitedDescription
        {
            get
            {
                return this.Raw.AcceptSessionReliabilityConnections_ProhibitedDescription;
            }
        }
        
        public string ACRRequireAuthEnum_DoNotRequireAuth
        {
            get
            {
                return this.Raw.ACRRequireAuthEnum_DoNotRequireAuth;
            }
        }
        
        public string ACRRequireAuthEnum_RequireAuth
        {
            get
            {
                return this.Raw.ACRRequireAuthEnum_RequireAuth;
            }
        }
        
        public string AllowAutoClientReconnect_AllowedDescription
        {
            get
            {
                return this.Raw.AllowAutoClientReconnect_AllowedDescription;
            }
        }
        
        public string AllowAutoClientReconnect_ProhibitedDescription
        {
            get
            {
                return this.Raw.AllowAutoClientReconnect_ProhibitedDescription;
            }
        }
        
        public string AllowDesktopLaunchForNonAdmins_AllowedDescription
        {
            get
            {
                return this.Raw.AllowDesktopLaunchForNonAdmins_AllowedDescription;
            }
        }
        
        public string AllowDesktopLaunchForNonAdmins_ProhibitedDescription
        {
            get
            {
                return this.Raw.AllowDesktopLaunchForNonAdmins_ProhibitedDescription;
            }
        }
        
        public string AllowShadowSession_AllowedDescription
        {
            get
            {
                return this.Raw.AllowShadowSession_AllowedDescription;
            }
        }
        
        public string AllowShadowSession_ProhibitedDescription
        {
            get
            {
                return this.Raw.AllowShadowSession_ProhibitedDescription;
            }
        }
        
        public string EnableSessionConnectionTimer_AllowedDescription
        {
            get
            {
                return this.Raw.EnableSessionConnectionTimer_AllowedDescription;
            }
        }
        
        public string EnableSessionConnectionTimer_ProhibitedDescription
        {
            get
            {
                return this.Raw.EnableSessionConnectionTimer_ProhibitedDescription;
            }
        }
        
        public string EnableSessionDisconnectTimer_AllowedDescription
        {
            get
            {
                return this.Raw.EnableSessionDisconnectTimer_AllowedDescription;
            }
        }
        
        public string EnableSessionDisconnectTimer_ProhibitedDescription
        {
            get
            {
                return this.Raw.EnableSessionDisconnectTimer_ProhibitedDescription;
            }
        }
        
        public string EnableSessionIdleTimer_AllowedDescription
        {
            get
            {
                return this.Raw.EnableSessionIdleTimer_AllowedDescription;
            }
        }
        
        public string EnableSessionIdleTimer_ProhibitedDescription
        {
            get
            {
                return this.Raw.EnableSessionIdleTimer_ProhibitedDescription;
            }
        }
        
        public string ProhibitApplicationLaunch_AllowedDescription
        {
            get
            {
                return this.Raw.ProhibitApplicationLaunch_AllowedDescription;
            }
        }
        
        public string ProhibitApplicationLaunch_ProhibitedDescription
        {
            get
            {
                return this.Raw.ProhibitApplicationLaunch_ProhibitedDescription;
            }
        }
        
        public string PromptForPassword_AllowedDescription
        {
            get
            {
                return this.Raw.PromptForPassword_AllowedDescription;
            }
        }
        
        public string PromptForPassword_ProhibitedDescription
        {
            get
            {
                return this.Raw.PromptForPassword_ProhibitedDescription;
            }
        }
        
        public string ShadowAllowInput_AllowedDescription
        {
            get
            {
                return this.Raw.ShadowAllowInput_AllowedDescription;
            }
        }
        
        public string ShadowAllowInput_ProhibitedDescription
        {
            get
            {
                return this.Raw.ShadowAllowInput_ProhibitedDescription;
            }
        }
        
        public string ShadowLogging_AllowedDescription
        {
            get
            {
                return this.Raw.ShadowLogging_AllowedDescription;
            }
        }
        
        public string ShadowLogging_ProhibitedDescription
        {
            get
            {
                return this.Raw.ShadowLogging_ProhibitedDescription;
            }
        }
        
        public string ShadowNotifyUser_AllowedDescription
        {
            get
            {
                return this.Raw.ShadowNotifyUser_AllowedDescription;
            }
        }
        
        public string ShadowNotifyUser_ProhibitedDescription
        {
            get
            {
                return this.Raw.ShadowNotifyUser_ProhibitedDescription;
            }
        }
        
        public string ValueLabel
        {
            get
            {
                return this.Raw.ValueLabel;
            }
        }
        
        public string ICAKeepAliveTimeout_Units
        {
            get
            {
                return this.Raw.ICAKeepAliveTimeout_Units;
            }
        }
        
        public string MaxIdleSessionLimit_Units
        {
            get
            {
                return this.Raw.MaxIdleSessionLimit_Units;
            }
        }
        
        public string SessionConnectionTimerInterval_Units
        {
            get
            {
                return this.Raw.SessionConnectionTimerInterval_Units;
            }
        }
        
        public string SessionDisconnectTimerPeriod_Units
        {
            get
            {
                return this.Raw.SessionDisconnectTimerPeriod_Units;
            }
        }
        
        public string SessionIdleTimerInterval_Units
        {
            get
            {
                return this.Raw.SessionIdleTimerInterval_Units;
            }
        }
        
        public string SessionReliabilityTimeout_Units
        {
            get
            {
                return this.Raw.SessionReliabilityTimeout_Units;
            }
        }
        
        public string StackListenTimeout_Units
        {
            get
            {
                return this.Raw.StackListenTimeout_Units;
            }
        }
        
        public string TCPPort_ValidationMessage
        {
            get
            {
                return this.Raw.TCPPort_ValidationMessage;
            }
        }
        
        public string KeepAliveTimeout_ValidationMessage
        {
            get
            {
                return this.Raw.KeepAliveTimeout_ValidationMessage;
            }
        }
        
        public string LingerDisconnectTimerInterval_Explanation
        {
            get
            {
                return this.Raw.LingerDisconnectTimerInterval_Explanation;
            }
        }
        
        public string LingerDisconnectTimerInterval_Name
        {
            get
            {
                return this.Raw.LingerDisconnectTimerInterval_Name;
            }
        }
        
        public string LingerDisconnectTimerInterval_Units
        {
            get
            {
                return this.Raw.LingerDisconnectTimerInterval_Units;
            }
        }
        
        public string LingerTerminateTimerInterval_Explanation
        {
            get
            {
                return this.Raw.LingerTerminateTimerInterval_Explanation;
            }
        }
        
        public string LingerTerminateTimerInterval_Name
        {
            get
            {
                return this.Raw.LingerTerminateTimerInterval_Name;
            }
        }
        
        public string LingerTerminateTimerInterval_Units
        {
            get
            {
                return this.Raw.LingerTerminateTimerInterval_Units;
            }
        }
        
        public string PrelaunchDisconnectTimerInterval_Explanation
        {
            get
            {
                return this.Raw.PrelaunchDisconnectTimerInterval_Explanation;
            }
        }
        
        public string PrelaunchDisconnectTimerInterval_Name
        {
            get
            {
                return this.Raw.PrelaunchDisconnectTimerInterval_Name;
            }
        }
        
        public string PrelaunchDisconnectTimerInterval_Units
        {
            get
            {
                return this.Raw.PrelaunchDisconnectTimerInterval_Units;
            }
        }
        
        public string PrelaunchTerminateTimerInterval_Explanation
        {
            get
            {
                return this.Raw.PrelaunchTerminateTimerInterval_Explanation;
            }
        }
        
        public string PrelaunchTerminateTimerInterval_Name
        {
            get
            {
                return this.Raw.PrelaunchTerminateTimerInterval_Name;
            }
        }
        
        public string PrelaunchTerminateTimerInterval_Units
        {
            get
            {
                return this.Raw.PrelaunchTerminateTimerInterval_Units;
            }
        }
        
        public string Category_MSI
        {
            get
            {
                return this.Raw.Category_MSI;
            }
        }
        
        public string MultiPortPolicy_AllowedDescription
        {
            get
            {
                return this.Raw.MultiPortPolicy_AllowedDescription;
            }
        }
        
        public string MultiPortPolicy_Explanation
        {
            get
            {
                return this.Raw.MultiPortPolicy_Explanation;
            }
        }
        
        public string MultiPortPolicy_Name
        {
            get
            {
                return this.Raw.MultiPortPolicy_Name;
            }
        }
        
        public string MultiPortPolicy_ProhibitedDescription
        {
            get
            {
                return this.Raw.MultiPortPolicy_ProhibitedDescription;
            }
        }
        
        public string MultiStreamPolicy_AllowedDescription
        {
            get
            {
                return this.Raw.MultiStreamPolicy_AllowedDescription;
            }
        }
        
        public string MultiStreamPolicy_Explanation
        {
            get
            {
                return this.Raw.MultiStreamPolicy_Explanation;
            }
        }
        
        public string MultiStreamPolicy_Name
        {
            get
            {
                return this.Raw.MultiStreamPolicy_Name;
            }
        }
        
        public string MultiStreamPolicy_ProhibitedDescription
        {
            get
            {
                return this.Raw.MultiStreamPolicy_ProhibitedDescription;
            }
        }
        
        public string MultiStream_AllowedDescription
        {
            get
            {
                return this.Raw.MultiStream_AllowedDescription;
            }
        }
        
        public string MultiStream_Explanation
        {
            get
            {
                return this.Raw.MultiStream_Explanation;
            }
        }
        
        public string MultiStream_Name
        {
            get
            {
                return this.Raw.MultiStream_Name;
            }
        }
        
        public string MultiStream_ProhibitedDescription
        {
            get
            {
                return this.Raw.MultiStream_ProhibitedDescription;
            }
        }
        
        public string MultiPortPolicy_Low
        {
            get
            {
                return this.Raw.MultiPortPolicy_Low;
            }
        }
        
        public string MultiPortPolicy_Medium
        {
            get
            {
                return this.Raw.MultiPortPolicy_Medium;
            }
        }
        
        public string MultiPortPolicy_VeryHigh
        {
            get
            {
                return this.Raw.MultiPortPolicy_VeryHigh;
            }
        }
        
        public string MultiPortPolicy_CgpDefaultPort
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpDefaultPort;
            }
        }
        
        public string MultiPortPolicy_CgpDefaultPortPriority
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpDefaultPortPriority;
            }
        }
        
        public string MultiPortPolicy_CgpPort1
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpPort1;
            }
        }
        
        public string MultiPortPolicy_CgpPort1Priority
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpPort1Priority;
            }
        }
        
        public string MultiPortPolicy_CgpPort2
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpPort2;
            }
        }
        
        public string MultiPortPolicy_CgpPort2Priority
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpPort2Priority;
            }
        }
        
        public string MultiPortPolicy_CgpPort3
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpPort3;
            }
        }
        
        public string MultiPortPolicy_CgpPort3Priority
        {
            get
            {
                return this.Raw.MultiPortPolicy_CgpPort3Priority;
            }
        }
        
        public string MultiPortPolicy_DefaultPort
        {
            get
            {
                return this.Raw.MultiPortPolicy_DefaultPort;
            }
        }
        
        public string MultiPortPolicy_High
        {
            get
            {
                return this.Raw.MultiPortPolicy_High;
            }
        }
        
        public string MultiPortPolicy_UniquePorts
        {
            get
            {
                return this.Raw.MultiPortPolicy_UniquePorts;
            }
        }
        
        public string MultiPortPolicy_NegativePorts
        {
            get
            {
                return this.Raw.MultiPortPolicy_NegativePorts;
            }
        }
        
        public string MultiPortPolicy_PriorityNotSet
        {
            get
            {
                return this.Raw.MultiPortPolicy_PriorityNotSet;
            }
        }
        
        public string MultiportPolicy_CGPPortInvalid
        {
            get
            {
                return this.Raw.MultiportPolicy_CGPPortInvalid;
            }
        }
        
        public string WebSocketsPort_Explanation
        {
            get
            {
                return this.Raw.WebSocketsPort_Explanation;
            }
        }
        
        public string WebSocketsPort_Name
        {
            get
            {
                return this.Raw.WebSocketsPort_Name;
            }
        }
        
        public string AcceptWebSocketsConnections_Explanation
        {
            get
            {
                return this.Raw.AcceptWebSocketsConnections_Explanation;
            }
        }
        
        public string AcceptWebSocketsConnections_Name
        {
            get
            {
                return this.Raw.AcceptWebSocketsConnections_Name;
            }
        }
        
        public string WSTrustedOriginServerList_Explanation
        {
            get
            {
                return this.Raw.WSTrustedOriginServerList_Explanation;
            }
        }
        
        public string WSTrustedOriginServerList_Name
        {
            get
            {
                return this.Raw.WSTrustedOriginServerList_Name;
            }
        }
        
        public string EnhancedDesktopExperience_Explanation
        {
            get
            {
                return this.Raw.EnhancedDesktopExperience_Explanation;
            }
        }
        
        public string EnhancedDesktopExperience_Name
        {
            get
            {
                return this.Raw.EnhancedDesktopExperience_Name;
            }
        }
        
        public string Category_EnhancedDesktopExperience
        {
            get
            {
                return this.Raw.Category_EnhancedDesktopExperience;
            }
        }
        
        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance
        {
            
            private ResourcesInstance _parent;
            
            public RawInstance(ResourcesInstance parent)
            {
                this._parent = parent;
            }

            public string AddUser
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AddUser", this._parent.Culture);
                }
            }
            
            public string btnAdd
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("btnAdd", this._parent.Culture);
                }
            }
            
            public string btnCancel
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("btnCancel", this._parent.Culture);
                }
            }
            
            public string btnOK
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("btnOK", this._parent.Culture);
                }
            }
            
            public string btnRemove
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("btnRemove", this._parent.Culture);
                }
            }
            
            public string DenyUser
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("DenyUser", this._parent.Culture);
                }
            }
            
            public string UserDoesNotExist
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("UserDoesNotExist", this._parent.Culture);
                }
            }
            
            public string UserNameLabel
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("UserNameLabel", this._parent.Culture);
                }
            }
            
            public string ShadowAllowList_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowAllowList_Name", this._parent.Culture);
                }
            }
            
            public string ShadowDenyList_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowDenyList_Name", this._parent.Culture);
                }
            }
            
            public string ConfigureShadwers_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ConfigureShadwers_Value", this._parent.Culture);
                }
            }
            
            public string ShadowAlllowList_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowAlllowList_Value", this._parent.Culture);
                }
            }
            
            public string ShadowAllowList_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowAllowList_Explanation", this._parent.Culture);
                }
            }
            
            public string ShadowDenyList_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowDenyList_Explanation", this._parent.Culture);
                }
            }
            
            public string Category_ICA
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_ICA", this._parent.Culture);
                }
            }
            
            public string Category_AutoClientReconnect
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_AutoClientReconnect", this._parent.Culture);
                }
            }
            
            public string Category_Graphics
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_Graphics", this._parent.Culture);
                }
            }
            
            public string Category_Keepalive
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_Keepalive", this._parent.Culture);
                }
            }
            
            public string Category_Security
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_Security", this._parent.Culture);
                }
            }
            
            public string Category_ServerLimits
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_ServerLimits", this._parent.Culture);
                }
            }
            
            public string Category_WebSockets
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_WebSockets", this._parent.Culture);
                }
            }
            
            public string Category_SessionReliability
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_SessionReliability", this._parent.Culture);
                }
            }
            
            public string Category_Shadowing
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_Shadowing", this._parent.Culture);
                }
            }
            
            public string Category_SessionLimits
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_SessionLimits", this._parent.Culture);
                }
            }
            
            public string MinEncryptionLevelEnum_Basic
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MinEncryptionLevelEnum_Basic", this._parent.Culture);
                }
            }
            
            public string MinEncryptionLevelEnum_RC5Login
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MinEncryptionLevelEnum_RC5Login", this._parent.Culture);
                }
            }
            
            public string MinEncryptionLevelEnum_RC540
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MinEncryptionLevelEnum_RC540", this._parent.Culture);
                }
            }
            
            public string MinEncryptionLevelEnum_RC556
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MinEncryptionLevelEnum_RC556", this._parent.Culture);
                }
            }
            
            public string MinEncryptionLevelEnum_RC5128
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MinEncryptionLevelEnum_RC5128", this._parent.Culture);
                }
            }
            
            public string MinEncryptionLevel_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MinEncryptionLevel_Explanation", this._parent.Culture);
                }
            }
            
            public string MinEncryptionLevel_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MinEncryptionLevel_Name", this._parent.Culture);
                }
            }
            
            public string PromptForPassword_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PromptForPassword_Name", this._parent.Culture);
                }
            }
            
            public string PromptForPassword_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PromptForPassword_Explanation", this._parent.Culture);
                }
            }
            
            public string ConcurrentLogonLimit_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ConcurrentLogonLimit_Name", this._parent.Culture);
                }
            }
            
            public string ConcurrentLogonLimit_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ConcurrentLogonLimit_Explanation", this._parent.Culture);
                }
            }
            
            public string NegativeValues_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("NegativeValues_ValidationMessage", this._parent.Culture);
                }
            }
            
            public string Percentage_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Percentage_ValidationMessage", this._parent.Culture);
                }
            }
            
            public string AllowAutoClientReconnect_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowAutoClientReconnect_Name", this._parent.Culture);
                }
            }
            
            public string AllowAutoClientReconnect_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowAutoClientReconnect_Explanation", this._parent.Culture);
                }
            }
            
            public string ACRLogEvents_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRLogEvents_Name", this._parent.Culture);
                }
            }
            
            public string ACRLogEvents_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRLogEvents_Explanation", this._parent.Culture);
                }
            }
            
            public string ACRRequireAuth_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRRequireAuth_Name", this._parent.Culture);
                }
            }
            
            public string ACRRequireAuth_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRRequireAuth_Explanation", this._parent.Culture);
                }
            }
            
            public string SendICAKeepAlives_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SendICAKeepAlives_Name", this._parent.Culture);
                }
            }
            
            public string SendIcaKeepAliveEnum_SendKeepAlives
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SendIcaKeepAliveEnum_SendKeepAlives", this._parent.Culture);
                }
            }
            
            public string SendIcaKeepAliveEnum_DoNotSendKeepAlives
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SendIcaKeepAliveEnum_DoNotSendKeepAlives", this._parent.Culture);
                }
            }
            
            public string SendICAKeepAlives_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SendICAKeepAlives_Explanation", this._parent.Culture);
                }
            }
            
            public string ICAKeepAliveTimeout_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ICAKeepAliveTimeout_Name", this._parent.Culture);
                }
            }
            
            public string ICAKeepAliveTimeout_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ICAKeepAliveTimeout_Explanation", this._parent.Culture);
                }
            }
            
            public string AllowShadowSession_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowShadowSession_Name", this._parent.Culture);
                }
            }
            
            public string AllowShadowSession_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowShadowSession_Explanation", this._parent.Culture);
                }
            }
            
            public string ShadowAllowInput_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowAllowInput_Name", this._parent.Culture);
                }
            }
            
            public string ShadowAllowInput_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowAllowInput_Explanation", this._parent.Culture);
                }
            }
            
            public string ShadowNotifyUser_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowNotifyUser_Name", this._parent.Culture);
                }
            }
            
            public string ShadowNotifyUser_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowNotifyUser_Explanation", this._parent.Culture);
                }
            }
            
            public string ShadowLogging_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowLogging_Name", this._parent.Culture);
                }
            }
            
            public string ShadowLogging_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowLogging_Explanation", this._parent.Culture);
                }
            }
            
            public string MaxColorDepth_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MaxColorDepth_Name", this._parent.Culture);
                }
            }
            
            public string MaxColorDepth_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MaxColorDepth_Explanation", this._parent.Culture);
                }
            }
            
            public string MaxIdleSessionLimit_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MaxIdleSessionLimit_Name", this._parent.Culture);
                }
            }
            
            public string MaxIdleSessionLimit_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MaxIdleSessionLimit_Explanation", this._parent.Culture);
                }
            }
            
            public string AcceptSessionReliabilityConnections_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AcceptSessionReliabilityConnections_Name", this._parent.Culture);
                }
            }
            
            public string AcceptSessionReliabilityConnections_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AcceptSessionReliabilityConnections_Explanation", this._parent.Culture);
                }
            }
            
            public string SessionReliabilityPort_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionReliabilityPort_Name", this._parent.Culture);
                }
            }
            
            public string SessionReliabilityPort_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionReliabilityPort_Explanation", this._parent.Culture);
                }
            }
            
            public string SessionReliabilityTimeout_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionReliabilityTimeout_Name", this._parent.Culture);
                }
            }
            
            public string SessionReliabilityTimeout_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionReliabilityTimeout_Explanation", this._parent.Culture);
                }
            }
            
            public string EnableSessionIdleTimer_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionIdleTimer_Name", this._parent.Culture);
                }
            }
            
            public string EnableSessionIdleTimer_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionIdleTimer_Explanation", this._parent.Culture);
                }
            }
            
            public string SessionIdleTimerInterval_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionIdleTimerInterval_Name", this._parent.Culture);
                }
            }
            
            public string SessionIdleTimerInterval_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionIdleTimerInterval_Explanation", this._parent.Culture);
                }
            }
            
            public string EnableSessionConnectionTimer_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionConnectionTimer_Name", this._parent.Culture);
                }
            }
            
            public string EnableSessionConnectionTimer_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionConnectionTimer_Explanation", this._parent.Culture);
                }
            }
            
            public string SessionConnectionTimerInterval_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionConnectionTimerInterval_Name", this._parent.Culture);
                }
            }
            
            public string SessionConnectionTimerInterval_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionConnectionTimerInterval_Explanation", this._parent.Culture);
                }
            }
            
            public string EnableSessionDisconnectTimer_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionDisconnectTimer_Name", this._parent.Culture);
                }
            }
            
            public string EnableSessionDisconnectTimer_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionDisconnectTimer_Explanation", this._parent.Culture);
                }
            }
            
            public string SessionDisconnectTimerPeriod_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionDisconnectTimerPeriod_Name", this._parent.Culture);
                }
            }
            
            public string SessionDisconnectTimerPeriod_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionDisconnectTimerPeriod_Explanation", this._parent.Culture);
                }
            }
            
            public string ACRLogEventsEnum_DoNotLogACREvents
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRLogEventsEnum_DoNotLogACREvents", this._parent.Culture);
                }
            }
            
            public string ACRLogEventsEnum_LogACREvents
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRLogEventsEnum_LogACREvents", this._parent.Culture);
                }
            }
            
            public string ColorDepthEnum_BitsPerPixel_15
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_15", this._parent.Culture);
                }
            }
            
            public string ColorDepthEnum_BitsPerPixel_16
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_16", this._parent.Culture);
                }
            }
            
            public string ColorDepthEnum_BitsPerPixel_24
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_24", this._parent.Culture);
                }
            }
            
            public string ColorDepthEnum_BitsPerPixel_32
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_32", this._parent.Culture);
                }
            }
            
            public string ColorDepthEnum_BitsPerPixel_8
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ColorDepthEnum_BitsPerPixel_8", this._parent.Culture);
                }
            }
            
            public string AllowDesktopLaunchForNonAdmins_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_Explanation", this._parent.Culture);
                }
            }
            
            public string AllowDesktopLaunchForNonAdmins_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_Name", this._parent.Culture);
                }
            }
            
            public string ProhibitApplicationLaunch_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ProhibitApplicationLaunch_Explanation", this._parent.Culture);
                }
            }
            
            public string ProhibitApplicationLaunch_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ProhibitApplicationLaunch_Name", this._parent.Culture);
                }
            }
            
            public string StackListenTimeout_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("StackListenTimeout_Explanation", this._parent.Culture);
                }
            }
            
            public string StackListenTimeout_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("StackListenTimeout_Name", this._parent.Culture);
                }
            }
            
            public string IcaListenerPortNumber_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("IcaListenerPortNumber_Explanation", this._parent.Culture);
                }
            }
            
            public string IcaListenerPortNumber_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("IcaListenerPortNumber_Name", this._parent.Culture);
                }
            }
            
            public string AcceptSessionReliabilityConnections_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AcceptSessionReliabilityConnections_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string AcceptSessionReliabilityConnections_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AcceptSessionReliabilityConnections_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string ACRRequireAuthEnum_DoNotRequireAuth
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRRequireAuthEnum_DoNotRequireAuth", this._parent.Culture);
                }
            }
            
            public string ACRRequireAuthEnum_RequireAuth
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ACRRequireAuthEnum_RequireAuth", this._parent.Culture);
                }
            }
            
            public string AllowAutoClientReconnect_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowAutoClientReconnect_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string AllowAutoClientReconnect_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowAutoClientReconnect_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string AllowDesktopLaunchForNonAdmins_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string AllowDesktopLaunchForNonAdmins_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowDesktopLaunchForNonAdmins_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string AllowShadowSession_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowShadowSession_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string AllowShadowSession_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AllowShadowSession_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string EnableSessionConnectionTimer_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionConnectionTimer_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string EnableSessionConnectionTimer_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionConnectionTimer_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string EnableSessionDisconnectTimer_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionDisconnectTimer_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string EnableSessionDisconnectTimer_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionDisconnectTimer_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string EnableSessionIdleTimer_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionIdleTimer_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string EnableSessionIdleTimer_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnableSessionIdleTimer_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string ProhibitApplicationLaunch_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ProhibitApplicationLaunch_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string ProhibitApplicationLaunch_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ProhibitApplicationLaunch_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string PromptForPassword_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PromptForPassword_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string PromptForPassword_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PromptForPassword_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string ShadowAllowInput_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowAllowInput_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string ShadowAllowInput_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowAllowInput_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string ShadowLogging_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowLogging_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string ShadowLogging_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowLogging_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string ShadowNotifyUser_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowNotifyUser_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string ShadowNotifyUser_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ShadowNotifyUser_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string ValueLabel
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ValueLabel", this._parent.Culture);
                }
            }
            
            public string ICAKeepAliveTimeout_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ICAKeepAliveTimeout_Units", this._parent.Culture);
                }
            }
            
            public string MaxIdleSessionLimit_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MaxIdleSessionLimit_Units", this._parent.Culture);
                }
            }
            
            public string SessionConnectionTimerInterval_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionConnectionTimerInterval_Units", this._parent.Culture);
                }
            }
            
            public string SessionDisconnectTimerPeriod_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionDisconnectTimerPeriod_Units", this._parent.Culture);
                }
            }
            
            public string SessionIdleTimerInterval_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionIdleTimerInterval_Units", this._parent.Culture);
                }
            }
            
            public string SessionReliabilityTimeout_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("SessionReliabilityTimeout_Units", this._parent.Culture);
                }
            }
            
            public string StackListenTimeout_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("StackListenTimeout_Units", this._parent.Culture);
                }
            }
            
            public string TCPPort_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("TCPPort_ValidationMessage", this._parent.Culture);
                }
            }
            
            public string KeepAliveTimeout_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("KeepAliveTimeout_ValidationMessage", this._parent.Culture);
                }
            }
            
            public string LingerDisconnectTimerInterval_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("LingerDisconnectTimerInterval_Explanation", this._parent.Culture);
                }
            }
            
            public string LingerDisconnectTimerInterval_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("LingerDisconnectTimerInterval_Name", this._parent.Culture);
                }
            }
            
            public string LingerDisconnectTimerInterval_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("LingerDisconnectTimerInterval_Units", this._parent.Culture);
                }
            }
            
            public string LingerTerminateTimerInterval_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("LingerTerminateTimerInterval_Explanation", this._parent.Culture);
                }
            }
            
            public string LingerTerminateTimerInterval_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("LingerTerminateTimerInterval_Name", this._parent.Culture);
                }
            }
            
            public string LingerTerminateTimerInterval_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("LingerTerminateTimerInterval_Units", this._parent.Culture);
                }
            }
            
            public string PrelaunchDisconnectTimerInterval_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PrelaunchDisconnectTimerInterval_Explanation", this._parent.Culture);
                }
            }
            
            public string PrelaunchDisconnectTimerInterval_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PrelaunchDisconnectTimerInterval_Name", this._parent.Culture);
                }
            }
            
            public string PrelaunchDisconnectTimerInterval_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PrelaunchDisconnectTimerInterval_Units", this._parent.Culture);
                }
            }
            
            public string PrelaunchTerminateTimerInterval_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PrelaunchTerminateTimerInterval_Explanation", this._parent.Culture);
                }
            }
            
            public string PrelaunchTerminateTimerInterval_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PrelaunchTerminateTimerInterval_Name", this._parent.Culture);
                }
            }
            
            public string PrelaunchTerminateTimerInterval_Units
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PrelaunchTerminateTimerInterval_Units", this._parent.Culture);
                }
            }
            
            public string Category_MSI
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_MSI", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_Explanation", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_Name", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string MultiStreamPolicy_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStreamPolicy_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string MultiStreamPolicy_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStreamPolicy_Explanation", this._parent.Culture);
                }
            }
            
            public string MultiStreamPolicy_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStreamPolicy_Name", this._parent.Culture);
                }
            }
            
            public string MultiStreamPolicy_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStreamPolicy_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string MultiStream_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStream_AllowedDescription", this._parent.Culture);
                }
            }
            
            public string MultiStream_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStream_Explanation", this._parent.Culture);
                }
            }
            
            public string MultiStream_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStream_Name", this._parent.Culture);
                }
            }
            
            public string MultiStream_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiStream_ProhibitedDescription", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_Low
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_Low", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_Medium
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_Medium", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_VeryHigh
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_VeryHigh", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpDefaultPort
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpDefaultPort", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpDefaultPortPriority
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpDefaultPortPriority", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpPort1
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpPort1", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpPort1Priority
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpPort1Priority", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpPort2
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpPort2", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpPort2Priority
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpPort2Priority", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpPort3
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpPort3", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_CgpPort3Priority
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_CgpPort3Priority", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_DefaultPort
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_DefaultPort", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_High
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_High", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_UniquePorts
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_UniquePorts", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_NegativePorts
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_NegativePorts", this._parent.Culture);
                }
            }
            
            public string MultiPortPolicy_PriorityNotSet
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiPortPolicy_PriorityNotSet", this._parent.Culture);
                }
            }
            
            public string MultiportPolicy_CGPPortInvalid
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("MultiportPolicy_CGPPortInvalid", this._parent.Culture);
                }
            }
            
            public string WebSocketsPort_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("WebSocketsPort_Explanation", this._parent.Culture);
                }
            }
            
            public string WebSocketsPort_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("WebSocketsPort_Name", this._parent.Culture);
                }
            }
            
            public string AcceptWebSocketsConnections_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AcceptWebSocketsConnections_Explanation", this._parent.Culture);
                }
            }
            
            public string AcceptWebSocketsConnections_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AcceptWebSocketsConnections_Name", this._parent.Culture);
                }
            }
            
            public string WSTrustedOriginServerList_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("WSTrustedOriginServerList_Explanation", this._parent.Culture);
                }
            }
            
            public string WSTrustedOriginServerList_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("WSTrustedOriginServerList_Name", this._parent.Culture);
                }
            }
            
            public string EnhancedDesktopExperience_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnhancedDesktopExperience_Explanation", this._parent.Culture);
                }
            }
            
            public string EnhancedDesktopExperience_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("EnhancedDesktopExperience_Name", this._parent.Culture);
                }
            }
            
            public string Category_EnhancedDesktopExperience
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_EnhancedDesktopExperience", this._parent.Culture);
                }
            }
        }
    }
}
