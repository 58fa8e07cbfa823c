namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    /// <summary>
    /// This class was auto-generated using the ResXFileCodeGenerator utility.
    /// </summary>
    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [DebuggerNonUserCode()]
    internal sealed class NewPolicyWizard {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        static NewPolicyWizard() {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.NewPolicyWizard", typeof(NewPolicyWizard).Assembly);
        }
        
        private NewPolicyWizard() {
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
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

        public static string DefaultPolicyName {
            get {
                return NewPolicyWizard.Raw.DefaultPolicyName;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Policy Wizard.
        /// </summary>
        public static string DefaultWindowTitle {
            get {
                return NewPolicyWizard.Raw.DefaultWindowTitle;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filters.
        /// </summary>
        public static string FiltersPage_Header {
            get {
                return NewPolicyWizard.Raw.FiltersPage_Header;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polilate:.
        /// </summary>
        public static string SummaryPage_TemplateLabel {
            get {
                return NewPolicyWizard.Raw.SummaryPage_TemplateLabel;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polilates and Settings.
        /// </summary>
        public static string SettingsPage_Header {
            get {
                return NewPolicyWizard.Raw.SettingsPage_Header;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use existing Polilate.
        /// </summary>
        public static string SettingsPage_UseTemplate {
            get {
                return NewPolicyWizard.Raw.SettingsPage_UseTemplate;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure all available settings.
        /// </summary>
        public static string SettingsPage_UseSettings {
            get {
                return NewPolicyWizard.Raw.SettingsPage_UseSettings;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completing the New Policy Wizard.
        /// </summary>
        public static string SummaryPage_Title {
            get {
                return NewPolicyWizard.Raw.SummaryPage_Title;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description:.
        /// </summary>
        public static string SummaryPage_DescriptionLabel {
            get {
                return NewPolicyWizard.Raw.SummaryPage_DescriptionLabel;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Edit Policy Settings.
        /// </summary>
        public static string SummaryPage_EnableCheckbox {
            get {
                return NewPolicyWizard.Raw.SummaryPage_EnableCheckbox;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filters: {0}.
        /// </summary>
        public static string SummaryPage_FiltersLabel(string filterCount) {
            return string.Format(Culture, NewPolicyWizard.Raw.SummaryPage_FiltersLabel, filterCount);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Policy Summary.
        /// </summary>
        public static string SummaryPage_Header {
            get {
                return NewPolicyWizard.Raw.SummaryPage_Header;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You will be assisted to create a policy.
        /// </summary>
        public static string SummaryPage_Information {
            get {
                return NewPolicyWizard.Raw.SummaryPage_Information;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No filters.
        /// </summary>
        public static string SummaryPage_NoFilters {
            get {
                return NewPolicyWizard.Raw.SummaryPage_NoFilters;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy name:.
        /// </summary>
        public static string SummaryPage_PolicyNameLabel {
            get {
                return NewPolicyWizard.Raw.SummaryPage_PolicyNameLabel;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings: {0} file(s).
        /// </summary>
        public static string SummaryPage_SettingsLabel(int settingCount) {
            return string.Format(Culture, NewPolicyWizard.Raw.SummaryPage_SettingsLabel, settingCount);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use existing Group Policy Filter.
        /// </summary>
        public static string FiltersPage_UseFilters {
            get {
                return NewPolicyWizard.Raw.FiltersPage_UseFilters;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use "Apply policy to site".
        /// </summary>
        public static string FiltersPage_UseSite {
            get {
                return NewPolicyWizard.Raw.FiltersPage_UseSite;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit: {0}.
        /// </summary>
        public static string WindowTitle_EditPolicy(string policy) {
            return string.Format(Culture, NewPolicyWizard.Raw.WindowTitle_EditPolicy, policy);
        }
        
        /// <summary>
        ///   Looks up a localized string for the filters page title.
        /// </summary>
        public static string FiltersPage_Title {
            get {
                return NewPolicyWizard.Raw.FiltersPage_Title;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for the settings page title.
        /// </summary>
        public static string SettingsPage_Title {
            get {
                return NewPolicyWizard.Raw.SettingsPage_Title;
            }
        }

        /// <summary>
        /// This class is used to look up raw resources; this avoids recursive calls and potential hangs caused by Visual Studio's debugger.
        /// </summary>
        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [DebuggerNonUserCode()]
        public sealed class Raw {
            
            private Raw() {
            }
            
            public static string DefaultPolicyName {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("DefaultPolicyName", NewPolicyWizard.Culture);
                }
            }
            
            public static string DefaultWindowTitle {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("DefaultWindowTitle", NewPolicyWizard.Culture);
                }
            }
            
            public static string FiltersPage_Header {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("FiltersPage_Header", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_TemplateLabel {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_TemplateLabel", NewPolicyWizard.Culture);
                }
            }
            
            public static string SettingsPage_Header {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SettingsPage_Header", NewPolicyWizard.Culture);
                }
            }
            
            public static string SettingsPage_UseTemplate {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SettingsPage_UseTemplate", NewPolicyWizard.Culture);
                }
            }
            
            public static string SettingsPage_UseSettings {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SettingsPage_UseSettings", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_Title {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_Title", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_DescriptionLabel {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_DescriptionLabel", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_EnableCheckbox {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_EnableCheckbox", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_FiltersLabel {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_FiltersLabel", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_Header {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_Header", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_Information {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_Information", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_NoFilters {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_NoFilters", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_PolicyNameLabel {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_PolicyNameLabel", NewPolicyWizard.Culture);
                }
            }
            
            public static string SummaryPage_SettingsLabel {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SummaryPage_SettingsLabel", NewPolicyWizard.Culture);
                }
            }
            
            public static string FiltersPage_UseFilters {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("FiltersPage_UseFilters", NewPolicyWizard.Culture);
                }
            }
            
            public static string FiltersPage_UseSite {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("FiltersPage_UseSite", NewPolicyWizard.Culture);
                }
            }
            
            public static string WindowTitle_EditPolicy {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("WindowTitle_EditPolicy", NewPolicyWizard.Culture);
                }
            }
            
            public static string FiltersPage_Title {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("FiltersPage_Title", NewPolicyWizard.Culture);
                }
            }
            
            public static string SettingsPage_Title {
                get {
                    return NewPolicyWizard.ResourceManager.GetString("SettingsPage_Title", NewPolicyWizard.Culture);
                }
            }
        }
    }



    /// <summary>
    /// This class was auto-generated using the ResXFileCodeGenerator utility.
    /// </summary>
    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [DebuggerNonUserCode()]
    internal sealed class NewPolicyWizardInstance {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private global::System.Globalization.CultureInfo _culture;
        
        private RawInstance _raw;
        
        static NewPolicyWizardInstance() {
            _resourceManager = NewPolicyWizard.ResourceManager;
        }
        
        public NewPolicyWizardInstance() {
            _raw = new RawInstance(this);
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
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
        /// Provides access to Raw resources; that is, resources whose getters do not consult CurrentUICulture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }

        public string DefaultPolicyName {
            get {
                return Raw.DefaultPolicyName;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Policy Wizard.
        /// </summary>
        public string DefaultWindowTitle {
            get {
                return Raw.DefaultWindowTitle;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filters.
        /// </summary>
        public string FiltersPage_Header {
            get {
                return Raw.FiltersPage_Header;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polilate:.
        /// </summary>
        public string SummaryPage_TemplateLabel {
            get {
                return Raw.SummaryPage_TemplateLabel;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polilates and Settings.
        /// </summary>
        public string SettingsPage_Header {
            get {
                return Raw.SettingsPage_Header;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use existing Polilate.
        /// </summary>
        public string SettingsPage_UseTemplate {
            get {
                return Raw.SettingsPage_UseTemplate;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure all available settings.
        /// </summary>
        public string SettingsPage_UseSettings {
            get {
                return Raw.SettingsPage_UseSettings;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completing the New Policy Wizard.
        /// </summary>
        public string SummaryPage_Title {
            get {
                return Raw.SummaryPage_Title;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description:.
        /// </summary>
        public string SummaryPage_DescriptionLabel {
            get {
                return Raw.SummaryPage_DescriptionLabel;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Edit Policy Settings.
        /// </summary>
        public string SummaryPage_EnableCheckbox {
            get {
                return Raw.SummaryPage_EnableCheckbox;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filters: {0}.
        /// </summary>
        public string SummaryPage_FiltersLabel(string filterCount) {
            return string.Format(Culture, Raw.SummaryPage_FiltersLabel, filterCount);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Policy Summary.
        /// </summary>
        public string SummaryPage_Header {
            get {
                return Raw.SummaryPage_Header;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You will be assisted to create a policy.
        /// </summary>
        public string SummaryPage_Information {
            get {
                return Raw.SummaryPage_Information;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No filters.
        /// </summary>
        public string SummaryPage_NoFilters {
            get {
                return Raw.SummaryPage_NoFilters;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy name:.
        /// </summary>
        public string SummaryPage_PolicyNameLabel {
            get {
                return Raw.SummaryPage_PolicyNameLabel;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings: {0} file(s).
        /// </summary>
        public string SummaryPage_SettingsLabel(int settingCount) {
            return string.Format(Culture, Raw.SummaryPage_SettingsLabel, settingCount);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use existing Group Policy Filter.
        /// </summary>
        public string FiltersPage_UseFilters {
            get {
                return Raw.FiltersPage_UseFilters;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use "Apply policy to site".
        /// </summary>
        public string FiltersPage_UseSite {
            get {
                return Raw.FiltersPage_UseSite;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit: {0}.
        /// </summary>
        public string WindowTitle_EditPolicy(string policy) {
            return string.Format(Culture, Raw.WindowTitle_EditPolicy, policy);
        }
        
        /// <summary>
        ///   Looks up a localized string for the filters page title.
        /// </summary>
        public string FiltersPage_Title {
            get {
                return Raw.FiltersPage_Title;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for the settings page title.
        /// </summary>
        public string SettingsPage_Title {
            get {
                return Raw.SettingsPage_Title;
            }
        }

        /// <summary>
        /// This class represents the object returned by NewPolicyWizardInstance.Raw
        /// </summary>
        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [DebuggerNonUserCode()]
        public sealed class RawInstance {
            
            private NewPolicyWizardInstance _parent;
            
            public RawInstance(NewPolicyWizardInstance parent) {
                _parent = parent;
            }
            
            public string DefaultPolicyName {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("DefaultPolicyName", _parent.Culture);
                }
            }
            
            public string DefaultWindowTitle {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("DefaultWindowTitle", _parent.Culture);
                }
            }
            
            public string FiltersPage_Header {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("FiltersPage_Header", _parent.Culture);
                }
            }
            
            public string SummaryPage_TemplateLabel {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_TemplateLabel", _parent.Culture);
                }
            }
            
            public string SettingsPage_Header {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SettingsPage_Header", _parent.Culture);
                }
            }
            
            public string SettingsPage_UseTemplate {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SettingsPage_UseTemplate", _parent.Culture);
                }
            }
            
            public string SettingsPage_UseSettings {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SettingsPage_UseSettings", _parent.Culture);
                }
            }
            
            public string SummaryPage_Title {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_Title", _parent.Culture);
                }
            }
            
            public string SummaryPage_DescriptionLabel {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_DescriptionLabel", _parent.Culture);
                }
            }
            
            public string SummaryPage_EnableCheckbox {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_EnableCheckbox", _parent.Culture);
                }
            }
            
            public string SummaryPage_FiltersLabel {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_FiltersLabel", _parent.Culture);
                }
            }
            
            public string SummaryPage_Header {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_Header", _parent.Culture);
                }
            }
            
            public string SummaryPage_Information {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_Information", _parent.Culture);
                }
            }
            
            public string SummaryPage_NoFilters {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_NoFilters", _parent.Culture);
                }
            }
            
            public string SummaryPage_PolicyNameLabel {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_PolicyNameLabel", _parent.Culture);
                }
            }
            
            public string SummaryPage_SettingsLabel {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SummaryPage_SettingsLabel", _parent.Culture);
                }
            }
            
            public string FiltersPage_UseFilters {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("FiltersPage_UseFilters", _parent.Culture);
                }
            }
            
            public string FiltersPage_UseSite {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("FiltersPage_UseSite", _parent.Culture);
                }
            }
            
            public string WindowTitle_EditPolicy {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("WindowTitle_EditPolicy", _parent.Culture);
                }
            }
            
            public string FiltersPage_Title {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("FiltersPage_Title", _parent.Culture);
                }
            }
            
            public string SettingsPage_Title {
                get {
                    return NewPolicyWizardInstance.ResourceManager.GetString("SettingsPage_Title", _parent.Culture);
                }
            }
        }
    }
}
