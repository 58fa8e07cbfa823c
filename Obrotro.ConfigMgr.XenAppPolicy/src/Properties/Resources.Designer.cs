namespace Obrotro.ConfigMgr.XenAppPolicy.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Resources
    {
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        static Resources()
        {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources", typeof(Resources).Assembly);
        }
        
        private Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _culture;
            }
            set
            {
                _culture = value;
            }
        }
        
        public static string Category_ConfigMgr {
            get {
                return Resources.Raw.Category_ConfigMgr;
            }
        }
        
        public static string AgentTaskInterval_Name {
            get {
                return Resources.Raw.AgentTaskInterval_Name;
            }
        }
        
        public static string AgentTaskInterval_Value {
            get {
                return Resources.Raw.AgentTaskInterval_Value;
            }
        }
        
        public static string AgentTaskInterval_Explanation {
            get {
                return Resources.Raw.AgentTaskInterval_Explanation;
            }
        }
        
        public static string AgentTaskIntervalInvalid_ValidationMessage {
            get {
                return Resources.Raw.AgentTaskIntervalInvalid_ValidationMessage;
            }
        }
        
        public static string AdvanceWarningPeriod_Name {
            get {
                return Resources.Raw.AdvanceWarningPeriod_Name;
            }
        }
        
        public static string AdvanceWarningPeriod_Value {
            get {
                return Resources.Raw.AdvanceWarningPeriod_Value;
            }
        }
        
        public static string AdvanceWarningPeriod_Explanation {
            get {
                return Resources.Raw.AdvanceWarningPeriod_Explanation;
            }
        }
        
        public static string AdvanceWarningPeriodInvalid_ValidationMessage {
            get {
                return Resources.Raw.AdvanceWarningPeriodInvalid_ValidationMessage;
            }
        }
        
        public static string AdvanceWarningFrequency_Name {
            get {
                return Resources.Raw.AdvanceWarningFrequency_Name;
            }
        }
        
        public static string AdvanceWarningFrequency_Value {
            get {
                return Resources.Raw.AdvanceWarningFrequency_Value;
            }
        }
        
        public static string AdvanceWarningFrequency_Explanation {
            get {
                return Resources.Raw.AdvanceWarningFrequency_Explanation;
            }
        }
        
        public static string AdvanceWarningFrequencyInvalid_ValidationMessage {
            get {
                return Resources.Raw.AdvanceWarningFrequencyInvalid_ValidationMessage;
            }
        }
        
        public static string AdvanceWarningMessageTitle_Name {
            get {
                return Resources.Raw.AdvanceWarningMessageTitle_Name;
            }
        }
        
        public static string AdvanceWarningMessageTitle_Value {
            get {
                return Resources.Raw.AdvanceWarningMessageTitle_Value;
            }
        }
        
        public static string AdvanceWarningMessageTitle_Explanation {
            get {
                return Resources.Raw.AdvanceWarningMessageTitle_Explanation;
            }
        }
        
        public static string AdvanceWarningMessageTitleInvalid_ValidationMessage {
            get {
                return Resources.Raw.AdvanceWarningMessageTitleInvalid_ValidationMessage;
            }
        }
        
        public static string AdvanceWarningMessageBody_Name {
            get {
                return Resources.Raw.AdvanceWarningMessageBody_Name;
            }
        }
        
        public static string AdvanceWarningMessageBody_Value {
            get {
                return Resources.Raw.AdvanceWarningMessageBody_Value;
            }
        }
        
        public static string AdvanceWarningMessageBody_Explanation {
            get {
                return Resources.Raw.AdvanceWarningMessageBody_Explanation;
            }
        }
        
        public static string AdvanceWarningMessageBodyInvalid_ValidationMessage {
            get {
                return Resources.Raw.AdvanceWarningMessageBodyInvalid_ValidationMessage;
            }
        }
        
        public static string ForceLogoffGracePeriod_Name {
            get {
                return Resources.Raw.ForceLogoffGracePeriod_Name;
            }
        }
        
        public static string ForceLogoffGracePeriod_Value {
            get {
                return Resources.Raw.ForceLogoffGracePeriod_Value;
            }
        }
        
        public static string ForceLogoffGracePeriod_Explanation {
            get {
                return Resources.Raw.ForceLogoffGracePeriod_Explanation;
            }
        }
        
        public static string ForceLogoffGracePeriodInvalid_ValidationMessage {
            get {
                return Resources.Raw.ForceLogoffGracePeriodInvalid_ValidationMessage;
            }
        }
        
        public static string ForceLogoffMessageTitle_Name {
            get {
                return Resources.Raw.ForceLogoffMessageTitle_Name;
            }
        }
        
        public static string ForceLogoffMessageTitle_Value {
            get {
                return Resources.Raw.ForceLogoffMessageTitle_Value;
            }
        }
        
        public static string ForceLogoffMessageTitle_Explanation {
            get {
                return Resources.Raw.ForceLogoffMessageTitle_Explanation;
            }
        }
        
        public static string ForceLogoffMessageTitleInvalid_ValidationMessage {
            get {
                return Resources.Raw.ForceLogoffMessageTitleInvalid_ValidationMessage;
            }
        }
        
        public static string ForceLogoffMessageBody_Name {
            get {
                return Resources.Raw.ForceLogoffMessageBody_Name;
            }
        }
        
        public static string ForceLogoffMessageBody_Value {
            get {
                return Resources.Raw.ForceLogoffMessageBody_Value;
            }
        }
        
        public static string ForceLogoffMessageBody_Explanation {
            get {
                return Resources.Raw.ForceLogoffMessageBody_Explanation;
            }
        }
        
        public static string ForceLogoffMessageBodyInvalid_ValidationMessage {
            get {
                return Resources.Raw.ForceLogoffMessageBodyInvalid_ValidationMessage;
            }
        }
        
        public static string FinalForceLogoffMessageTitle_Name {
            get {
                return Resources.Raw.FinalForceLogoffMessageTitle_Name;
            }
        }
        
        public static string FinalForceLogoffMessageTitle_Value {
            get {
                return Resources.Raw.FinalForceLogoffMessageTitle_Value;
            }
        }
        
        public static string FinalForceLogoffMessageTitle_Explanation {
            get {
                return Resources.Raw.FinalForceLogoffMessageTitle_Explanation;
            }
        }
        
        public static string FinalForceLogoffMessageTitleInvalid_ValidationMessage {
            get {
                return Resources.Raw.FinalForceLogoffMessageTitleInvalid_ValidationMessage;
            }
        }
        
        public static string FinalForceLogoffMessageBody_Name {
            get {
                return Resources.Raw.FinalForceLogoffMessageBody_Name;
            }
        }
        
        public static string FinalForceLogoffMessageBody_Value {
            get {
                return Resources.Raw.FinalForceLogoffMessageBody_Value;
            }
        }
        
        public static string FinalForceLogoffMessageBody_Explanation {
            get {
                return Resources.Raw.FinalForceLogoffMessageBody_Explanation;
            }
        }
        
        public static string FinalForceLogoffMessageBodyInvalid_ValidationMessage {
            get {
                return Resources.Raw.FinalForceLogoffMessageBodyInvalid_ValidationMessage;
            }
        }
        
        public static string RebootMessageBody_Name {
            get {
                return Resources.Raw.RebootMessageBody_Name;
            }
        }
        
        public static string RebootMessageBody_Value {
            get {
                return Resources.Raw.RebootMessageBody_Value;
            }
        }
        
        public static string RebootMessageBody_Explanation {
            get {
                return Resources.Raw.RebootMessageBody_Explanation;
            }
        }
        
        public static string RebootMessageBodyInvalid_ValidationMessage {
            get {
                return Resources.Raw.RebootMessageBodyInvalid_ValidationMessage;
            }
        }
        
        public static string ImageProviderIntegrationEnabled_Name {
            get {
                return Resources.Raw.ImageProviderIntegrationEnabled_Name;
            }
        }
        
        public static string ImageProviderIntegrationEnabled_Explanation {
            get {
                return Resources.Raw.ImageProviderIntegrationEnabled_Explanation;
            }
        }
        
        public static string ImageProviderIntegrationEnabled_AllowedDescription {
            get {
                return Resources.Raw.ImageProviderIntegrationEnabled_AllowedDescription;
            }
        }
        
        public static string ImageProviderIntegrationEnabled_ProhibitedDescription {
            get {
                return Resources.Raw.ImageProviderIntegrationEnabled_ProhibitedDescription;
            }
        }
        
        public static string PvsImageUpdateDeadlinePeriod_Name {
            get {
                return Resources.Raw.PvsImageUpdateDeadlinePeriod_Name;
            }
        }
        
        public static string PvsImageUpdateDeadlinePeriod_Value {
            get {
                return Resources.Raw.PvsImageUpdateDeadlinePeriod_Value;
            }
        }
        
        public static string PvsImageUpdateDeadlinePeriod_Explanation {
            get {
                return Resources.Raw.PvsImageUpdateDeadlinePeriod_Explanation;
            }
        }
        
        public static string PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage {
            get {
                return Resources.Raw.PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage;
            }
        }
        
        /// <summary>
        ///   This is a helper to access raw string values.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw
        {
            private Raw()
            {
            }
            
            public static string Category_ConfigMgr {
                get {
                    return Resources.ResourceManager.GetString("Category_ConfigMgr", Resources.Culture);
                }
            }
            
            public static string AgentTaskInterval_Name {
                get {
                    return Resources.ResourceManager.GetString("AgentTaskInterval_Name", Resources.Culture);
                }
            }
            
            public static string AgentTaskInterval_Value {
                get {
                    return Resources.ResourceManager.GetString("AgentTaskInterval_Value", Resources.Culture);
                }
            }
            
            public static string AgentTaskInterval_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AgentTaskInterval_Explanation", Resources.Culture);
                }
            }
            
            public static string AgentTaskIntervalInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("AgentTaskIntervalInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningPeriod_Name {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningPeriod_Name", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningPeriod_Value {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningPeriod_Value", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningPeriod_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningPeriod_Explanation", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningPeriodInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningPeriodInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningFrequency_Name {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningFrequency_Name", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningFrequency_Value {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningFrequency_Value", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningFrequency_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningFrequency_Explanation", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningFrequencyInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningFrequencyInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageTitle_Name {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageTitle_Name", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageTitle_Value {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageTitle_Value", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageTitle_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageTitle_Explanation", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageTitleInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageTitleInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageBody_Name {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageBody_Name", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageBody_Value {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageBody_Value", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageBody_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageBody_Explanation", Resources.Culture);
                }
            }
            
            public static string AdvanceWarningMessageBodyInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("AdvanceWarningMessageBodyInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string ForceLogoffGracePeriod_Name {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffGracePeriod_Name", Resources.Culture);
                }
            }
            
            public static string ForceLogoffGracePeriod_Value {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffGracePeriod_Value", Resources.Culture);
                }
            }
            
            public static string ForceLogoffGracePeriod_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffGracePeriod_Explanation", Resources.Culture);
                }
            }
            
            public static string ForceLogoffGracePeriodInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffGracePeriodInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageTitle_Name {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageTitle_Name", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageTitle_Value {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageTitle_Value", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageTitle_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageTitle_Explanation", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageTitleInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageTitleInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageBody_Name {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageBody_Name", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageBody_Value {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageBody_Value", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageBody_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageBody_Explanation", Resources.Culture);
                }
            }
            
            public static string ForceLogoffMessageBodyInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("ForceLogoffMessageBodyInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageTitle_Name {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageTitle_Name", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageTitle_Value {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageTitle_Value", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageTitle_Explanation {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageTitle_Explanation", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageTitleInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageTitleInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageBody_Name {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageBody_Name", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageBody_Value {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageBody_Value", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageBody_Explanation {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageBody_Explanation", Resources.Culture);
                }
            }
            
            public static string FinalForceLogoffMessageBodyInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("FinalForceLogoffMessageBodyInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string RebootMessageBody_Name {
                get {
                    return Resources.ResourceManager.GetString("RebootMessageBody_Name", Resources.Culture);
                }
            }
            
            public static string RebootMessageBody_Value {
                get {
                    return Resources.ResourceManager.GetString("RebootMessageBody_Value", Resources.Culture);
                }
            }
            
            public static string RebootMessageBody_Explanation {
                get {
                    return Resources.ResourceManager.GetString("RebootMessageBody_Explanation", Resources.Culture);
                }
            }
            
            public static string RebootMessageBodyInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("RebootMessageBodyInvalid_ValidationMessage", Resources.Culture);
                }
            }
            
            public static string ImageProviderIntegrationEnabled_Name {
                get {
                    return Resources.ResourceManager.GetString("ImageProviderIntegrationEnabled_Name", Resources.Culture);
                }
            }
            
            public static string ImageProviderIntegrationEnabled_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ImageProviderIntegrationEnabled_Explanation", Resources.Culture);
                }
            }
            
            public static string ImageProviderIntegrationEnabled_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("ImageProviderIntegrationEnabled_AllowedDescription", Resources.Culture);
                }
            }
            
            public static string ImageProviderIntegrationEnabled_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("ImageProviderIntegrationEnabled_ProhibitedDescription", Resources.Culture);
                }
            }
            
            public static string PvsImageUpdateDeadlinePeriod_Name {
                get {
                    return Resources.ResourceManager.GetString("PvsImageUpdateDeadlinePeriod_Name", Resources.Culture);
                }
            }
            
            public static string PvsImageUpdateDeadlinePeriod_Value {
                get {
                    return Resources.ResourceManager.GetString("PvsImageUpdateDeadlinePeriod_Value", Resources.Culture);
                }
            }
            
            public static string PvsImageUpdateDeadlinePeriod_Explanation {
                get {
                    return Resources.ResourceManager.GetString("PvsImageUpdateDeadlinePeriod_Explanation", Resources.Culture);
                }
            }
            
            public static string PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage", Resources.Culture);
                }
            }
        }
    }
}
