namespace Obrotro.ConfigMgr.XenAppPolicy.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ResourcesInstance
    {
        private static global::System.Resources.ResourceManager _resourceManager;
        private global::System.Globalization.CultureInfo _culture;
        private RawInstance _raw;

        static ResourcesInstance()
        {
            _resourceManager = Resources.ResourceManager;
        }


        public ResourcesInstance()
        {
            _raw = new RawInstance(this);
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
        public global::System.Globalization.CultureInfo Culture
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }


        public string Category_ConfigMgr
        {
            get
            {
                return Raw.Category_ConfigMgr;
            }
        }


        public string AgentTaskInterval_Name
        {
            get
            {
                return Raw.AgentTaskInterval_Name;
            }
        }


        public string AgentTaskInterval_Value
        {
            get
            {
                return Raw.AgentTaskInterval_Value;
            }
        }


        public string AgentTaskInterval_Explanation
        {
            get
            {
                return Raw.AgentTaskInterval_Explanation;
            }
        }


        public string AgentTaskIntervalInvalid_ValidationMessage
        {
            get
            {
                return Raw.AgentTaskIntervalInvalid_ValidationMessage;
            }
        }


        public string AdvanceWarningPeriod_Name
        {
            get
            {
                return Raw.AdvanceWarningPeriod_Name;
            }
        }


        public string AdvanceWarningPeriod_Value
        {
            get
            {
                return Raw.AdvanceWarningPeriod_Value;
            }
        }


        public string AdvanceWarningPeriod_Explanation
        {
            get
            {
                return Raw.AdvanceWarningPeriod_Explanation;
            }
        }


        public string AdvanceWarningPeriodInvalid_ValidationMessage
        {
            get
            {
                return Raw.AdvanceWarningPeriodInvalid_ValidationMessage;
            }
        }


        public string AdvanceWarningFrequency_Name
        {
            get
            {
                return Raw.AdvanceWarningFrequency_Name;
            }
        }


        public string AdvanceWarningFrequency_Value
        {
            get
            {
                return Raw.AdvanceWarningFrequency_Value;
            }
        }


        public string AdvanceWarningFrequency_Explanation
        {
            get
            {
                return Raw.AdvanceWarningFrequency_Explanation;
            }
        }


        public string AdvanceWarningFrequencyInvalid_ValidationMessage
        {
            get
            {
                return Raw.AdvanceWarningFrequencyInvalid_ValidationMessage;
            }
        }


        public string AdvanceWarningMessageTitle_Name
        {
            get
            {
                return Raw.AdvanceWarningMessageTitle_Name;
            }
        }


        public string AdvanceWarningMessageTitle_Value
        {
            get
            {
                return Raw.AdvanceWarningMessageTitle_Value;
            }
        }


        public string AdvanceWarningMessageTitle_Explanation
        {
            get
            {
                return Raw.AdvanceWarningMessageTitle_Explanation;
            }
        }


        public string AdvanceWarningMessageTitleInvalid_ValidationMessage
        {
            get
            {
                return Raw.AdvanceWarningMessageTitleInvalid_ValidationMessage;
            }
        }


        public string AdvanceWarningMessageBody_Name
        {
            get
            {
                return Raw.AdvanceWarningMessageBody_Name;
            }
        }


        public string AdvanceWarningMessageBody_Value
        {
            get
            {
                return Raw.AdvanceWarningMessageBody_Value;
            }
        }


        public string AdvanceWarningMessageBody_Explanation
        {
            get
            {
                return Raw.AdvanceWarningMessageBody_Explanation;
            }
        }


        public string AdvanceWarningMessageBodyInvalid_ValidationMessage
        {
            get
            {
                return Raw.AdvanceWarningMessageBodyInvalid_ValidationMessage;
            }
        }


        public string ForceLogoffGracePeriod_Name
        {
            get
            {
                return Raw.ForceLogoffGracePeriod_Name;
            }
        }


        public string ForceLogoffGracePeriod_Value
        {
            get
            {
                return Raw.ForceLogoffGracePeriod_Value;
            }
        }


        public string ForceLogoffGracePeriod_Explanation
        {
            get
            {
                return Raw.ForceLogoffGracePeriod_Explanation;
            }
        }


        public string ForceLogoffGracePeriodInvalid_ValidationMessage
        {
            get
            {
                return Raw.ForceLogoffGracePeriodInvalid_ValidationMessage;
            }
        }


        public string ForceLogoffMessageTitle_Name
        {
            get
            {
                return Raw.ForceLogoffMessageTitle_Name;
            }
        }


        public string ForceLogoffMessageTitle_Value
        {
            get
            {
                return Raw.ForceLogoffMessageTitle_Value;
            }
        }


        public string ForceLogoffMessageTitle_Explanation
        {
            get
            {
                return Raw.ForceLogoffMessageTitle_Explanation;
            }
        }


        public string ForceLogoffMessageTitleInvalid_ValidationMessage
        {
            get
            {
                return Raw.ForceLogoffMessageTitleInvalid_ValidationMessage;
            }
        }


        public string ForceLogoffMessageBody_Name
        {
            get
            {
                return Raw.ForceLogoffMessageBody_Name;
            }
        }


        public string ForceLogoffMessageBody_Value
        {
            get
            {
                return Raw.ForceLogoffMessageBody_Value;
            }
        }


        public string ForceLogoffMessageBody_Explanation
        {
            get
            {
                return Raw.ForceLogoffMessageBody_Explanation;
            }
        }


        public string ForceLogoffMessageBodyInvalid_ValidationMessage
        {
            get
            {
                return Raw.ForceLogoffMessageBodyInvalid_ValidationMessage;
            }
        }


        public string FinalForceLogoffMessageTitle_Name
        {
            get
            {
                return Raw.FinalForceLogoffMessageTitle_Name;
            }
        }


        public string FinalForceLogoffMessageTitle_Value
        {
            get
            {
                return Raw.FinalForceLogoffMessageTitle_Value;
            }
        }


        public string FinalForceLogoffMessageTitle_Explanation
        {
            get
            {
                return Raw.FinalForceLogoffMessageTitle_Explanation;
            }
        }


        public string FinalForceLogoffMessageTitleInvalid_ValidationMessage
        {
            get
            {
                return Raw.FinalForceLogoffMessageTitleInvalid_ValidationMessage;
            }
        }


        public string FinalForceLogoffMessageBody_Name
        {
            get
            {
                return Raw.FinalForceLogoffMessageBody_Name;
            }
        }


        public string FinalForceLogoffMessageBody_Value
        {
            get
            {
                return Raw.FinalForceLogoffMessageBody_Value;
            }
        }


        public string FinalForceLogoffMessageBody_Explanation
        {
            get
            {
                return Raw.FinalForceLogoffMessageBody_Explanation;
            }
        }


        public string FinalForceLogoffMessageBodyInvalid_ValidationMessage
        {
            get
            {
                return Raw.FinalForceLogoffMessageBodyInvalid_ValidationMessage;
            }
        }


        public string RebootMessageBody_Name
        {
            get
            {
                return Raw.RebootMessageBody_Name;
            }
        }


        public string RebootMessageBody_Value
        {
            get
            {
                return Raw.RebootMessageBody_Value;
            }
        }


        public string RebootMessageBody_Explanation
        {
            get
            {
                return Raw.RebootMessageBody_Explanation;
            }
        }


        public string RebootMessageBodyInvalid_ValidationMessage
        {
            get
            {
                return Raw.RebootMessageBodyInvalid_ValidationMessage;
            }
        }


        public string ImageProviderIntegrationEnabled_Name
        {
            get
            {
                return Raw.ImageProviderIntegrationEnabled_Name;
            }
        }


        public string ImageProviderIntegrationEnabled_Explanation
        {
            get
            {
                return Raw.ImageProviderIntegrationEnabled_Explanation;
            }
        }


        public string ImageProviderIntegrationEnabled_AllowedDescription
        {
            get
            {
                return Raw.ImageProviderIntegrationEnabled_AllowedDescription;
            }
        }


        public string ImageProviderIntegrationEnabled_ProhibitedDescription
        {
            get
            {
                return Raw.ImageProviderIntegrationEnabled_ProhibitedDescription;
            }
        }


        public string PvsImageUpdateDeadlinePeriod_Name
        {
            get
            {
                return Raw.PvsImageUpdateDeadlinePeriod_Name;
            }
        }


        public string PvsImageUpdateDeadlinePeriod_Value
        {
            get
            {
                return Raw.PvsImageUpdateDeadlinePeriod_Value;
            }
        }


        public string PvsImageUpdateDeadlinePeriod_Explanation
        {
            get
            {
                return Raw.PvsImageUpdateDeadlinePeriod_Explanation;
            }
        }


        public string PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage
        {
            get
            {
                return Raw.PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage;
            }
        }


        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance
        {
            private ResourcesInstance _parent;

            public RawInstance(ResourcesInstance parent)
            {
                _parent = parent;
            }


            public string Category_ConfigMgr
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("Category_ConfigMgr", _parent.Culture);
                }
            }


            public string AgentTaskInterval_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AgentTaskInterval_Name", _parent.Culture);
                }
            }


            public string AgentTaskInterval_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AgentTaskInterval_Value", _parent.Culture);
                }
            }


            public string AgentTaskInterval_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AgentTaskInterval_Explanation", _parent.Culture);
                }
            }


            public string AgentTaskIntervalInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AgentTaskIntervalInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string AdvanceWarningPeriod_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningPeriod_Name", _parent.Culture);
                }
            }


            public string AdvanceWarningPeriod_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningPeriod_Value", _parent.Culture);
                }
            }


            public string AdvanceWarningPeriod_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningPeriod_Explanation", _parent.Culture);
                }
            }


            public string AdvanceWarningPeriodInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningPeriodInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string AdvanceWarningFrequency_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningFrequency_Name", _parent.Culture);
                }
            }


            public string AdvanceWarningFrequency_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningFrequency_Value", _parent.Culture);
                }
            }


            public string AdvanceWarningFrequency_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningFrequency_Explanation", _parent.Culture);
                }
            }


            public string AdvanceWarningFrequencyInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningFrequencyInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageTitle_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageTitle_Name", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageTitle_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageTitle_Value", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageTitle_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageTitle_Explanation", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageTitleInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageTitleInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageBody_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageBody_Name", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageBody_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageBody_Value", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageBody_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageBody_Explanation", _parent.Culture);
                }
            }


            public string AdvanceWarningMessageBodyInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("AdvanceWarningMessageBodyInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string ForceLogoffGracePeriod_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffGracePeriod_Name", _parent.Culture);
                }
            }


            public string ForceLogoffGracePeriod_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffGracePeriod_Value", _parent.Culture);
                }
            }


            public string ForceLogoffGracePeriod_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffGracePeriod_Explanation", _parent.Culture);
                }
            }


            public string ForceLogoffGracePeriodInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffGracePeriodInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string ForceLogoffMessageTitle_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageTitle_Name", _parent.Culture);
                }
            }


            public string ForceLogoffMessageTitle_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageTitle_Value", _parent.Culture);
                }
            }


            public string ForceLogoffMessageTitle_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageTitle_Explanation", _parent.Culture);
                }
            }


            public string ForceLogoffMessageTitleInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageTitleInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string ForceLogoffMessageBody_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageBody_Name", _parent.Culture);
                }
            }


            public string ForceLogoffMessageBody_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageBody_Value", _parent.Culture);
                }
            }


            public string ForceLogoffMessageBody_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageBody_Explanation", _parent.Culture);
                }
            }


            public string ForceLogoffMessageBodyInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ForceLogoffMessageBodyInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageTitle_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageTitle_Name", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageTitle_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageTitle_Value", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageTitle_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageTitle_Explanation", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageTitleInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageTitleInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageBody_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageBody_Name", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageBody_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageBody_Value", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageBody_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageBody_Explanation", _parent.Culture);
                }
            }


            public string FinalForceLogoffMessageBodyInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("FinalForceLogoffMessageBodyInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string RebootMessageBody_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("RebootMessageBody_Name", _parent.Culture);
                }
            }


            public string RebootMessageBody_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("RebootMessageBody_Value", _parent.Culture);
                }
            }


            public string RebootMessageBody_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("RebootMessageBody_Explanation", _parent.Culture);
                }
            }


            public string RebootMessageBodyInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("RebootMessageBodyInvalid_ValidationMessage", _parent.Culture);
                }
            }


            public string ImageProviderIntegrationEnabled_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ImageProviderIntegrationEnabled_Name", _parent.Culture);
                }
            }


            public string ImageProviderIntegrationEnabled_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ImageProviderIntegrationEnabled_Explanation", _parent.Culture);
                }
            }


            public string ImageProviderIntegrationEnabled_AllowedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ImageProviderIntegrationEnabled_AllowedDescription", _parent.Culture);
                }
            }


            public string ImageProviderIntegrationEnabled_ProhibitedDescription
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("ImageProviderIntegrationEnabled_ProhibitedDescription", _parent.Culture);
                }
            }


            public string PvsImageUpdateDeadlinePeriod_Name
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PvsImageUpdateDeadlinePeriod_Name", _parent.Culture);
                }
            }


            public string PvsImageUpdateDeadlinePeriod_Value
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PvsImageUpdateDeadlinePeriod_Value", _parent.Culture);
                }
            }


            public string PvsImageUpdateDeadlinePeriod_Explanation
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PvsImageUpdateDeadlinePeriod_Explanation", _parent.Culture);
                }
            }


            public string PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage
            {
                get
                {
                    return ResourcesInstance.ResourceManager.GetString("PvsImageUpdateDeadlinePeriodInvalid_ValidationMessage", _parent.Culture);
                }
            }
        }
    }
}
