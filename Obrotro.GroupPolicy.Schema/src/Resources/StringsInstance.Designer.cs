namespace Obrotro.GroupPolicy.Schema.Resources {
    /// <summary>
    ///    A strongly-typed binding to the Strings.resx file.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class StringsInstance {
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private global::System.Globalization.CultureInfo _culture;
        
        private RawInstance _raw;
        
        static StringsInstance() {
            _resourceManager = Strings.ResourceManager;
        }
        
        public StringsInstance() {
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
        
        public string GroupPath {
            get {
                return Raw.GroupPath;
            }
        }
        
        public string SettingName {
            get {
                return Raw.SettingName;
            }
        }
        
        public string FilterResult {
            get {
                return Raw.FilterResult;
            }
        }
        
        public string GroupsAndSettings {
            get {
                return Raw.GroupsAndSettings;
            }
        }
        
        public string FilterResults {
            get {
                return Raw.FilterResults;
            }
        }
        
        public string GroupFilters {
            get {
                return Raw.GroupFilters;
            }
        }
        
        public string SettingFilters {
            get {
                return Raw.SettingFilters;
            }
        }
        
        public string NoFilterDescription {
            get {
                return Raw.NoFilterDescription;
            }
        }
        
        public string NoFilterResultStringsTrue {
            get {
                return Raw.NoFilterResultStringsTrue;
            }
        }
        
        public string NoFilterResultStringsFalse {
            get {
                return Raw.NoFilterResultStringsFalse;
            }
        }
        
        public string Disabled {
            get {
                return Raw.Disabled;
            }
        }
        
        public string Enabled {
            get {
                return Raw.Enabled;
            }
        }
        
        public string Setting {
            get {
                return Raw.Setting;
            }
        }
        
        public string Value {
            get {
                return Raw.Value;
            }
        }
        
        public string Winner {
            get {
                return Raw.Winner;
            }
        }
        
        public string Path {
            get {
                return Raw.Path;
            }
        }
        
        public string SetValue {
            get {
                return Raw.SetValue;
            }
        }
        
        public string State {
            get {
                return Raw.State;
            }
        }
        
        public string WinningSetting {
            get {
                return Raw.WinningSetting;
            }
        }
        
        public string CreateKey {
            get {
                return Raw.CreateKey;
            }
        }
        
        public string DeleteKey {
            get {
                return Raw.DeleteKey;
            }
        }
        
        public string DeleteTree {
            get {
                return Raw.DeleteTree;
            }
        }
        
        public string DeleteValue {
            get {
                return Raw.DeleteValue;
            }
        }
        
        public string DeleteValues {
            get {
                return Raw.DeleteValues;
            }
        }
        
        public string ExtraRegistrySettings {
            get {
                return Raw.ExtraRegistrySettings;
            }
        }
        
        public string FormattedValue {
            get {
                return Raw.FormattedValue;
            }
        }
        
        public string ValueLabel {
            get {
                return Raw.ValueLabel;
            }
        }
        
        public string ValueLabelWithUnits(string units) {
            return string.Format(Culture, Raw.ValueLabelWithUnits, units);
        }
        
        public string MultistringLabel {
            get {
                return Raw.MultistringLabel;
            }
        }
        
        public string ErrorGpoNotFound(string name) {
            return string.Format(Culture, Raw.ErrorGpoNotFound, name);
        }
        
        public string ErrorGpoAmbiguousMatch(string name) {
            return string.Format(Culture, Raw.ErrorGpoAmbiguousMatch, name);
        }
        
        public string Allowed {
            get {
                return Raw.Allowed;
            }
        }
        
        public string Prohibited {
            get {
                return Raw.Prohibited;
            }
        }
        
        public string GenericAllowedDescription {
            get {
                return Raw.GenericAllowedDescription;
            }
        }
        
        public string GenericProhibitedDescription {
            get {
                return Raw.GenericProhibitedDescription;
            }
        }
        
        public string AllowedLabel {
            get {
                return Raw.AllowedLabel;
            }
        }
        
        public string DisabledLabel {
            get {
                return Raw.DisabledLabel;
            }
        }
        
        public string EnabledLabel {
            get {
                return Raw.EnabledLabel;
            }
        }
        
        public string GenericDisabledDescription {
            get {
                return Raw.GenericDisabledDescription;
            }
        }
        
        public string GenericEnabledDescription {
            get {
                return Raw.GenericEnabledDescription;
            }
        }
        
        public string ProhibitedLabel {
            get {
                return Raw.ProhibitedLabel;
            }
        }
        
        public string ObjectLookupErrorOccurred {
            get {
                return Raw.ObjectLookupErrorOccurred;
            }
        }
        
        public string AcceptText {
            get {
                return Raw.AcceptText;
            }
        }
        
        public string CancelText {
            get {
                return Raw.CancelText;
            }
        }
        
        public string SelectObjectSpecifyServer_Cancelling {
            get {
                return Raw.SelectObjectSpecifyServer_Cancelling;
            }
        }
        
        public string SelectObjectSpecifyServer_ComputerName {
            get {
                return Raw.SelectObjectSpecifyServer_ComputerName;
            }
        }
        
        public string SelectObjectSpecifyServer_InstallPowerShell {
            get {
                return Raw.SelectObjectSpecifyServer_InstallPowerShell;
            }
        }
        
        public string SelectObjectSpecifyServer_Instruction {
            get {
                return Raw.SelectObjectSpecifyServer_Instruction;
            }
        }
        
        public string SelectObjectSpecifyServer_RetrievingList {
            get {
                return Raw.SelectObjectSpecifyServer_RetrievingList;
            }
        }
        
        public string SelectObject_ComboBoxLabel {
            get {
                return Raw.SelectObject_ComboBoxLabel;
            }
        }
        
        public string SelectObject_RetrieveListButton {
            get {
                return Raw.SelectObject_RetrieveListButton;
            }
        }
        
        public string SelectObject_RetrieveListButtonHelpText {
            get {
                return Raw.SelectObject_RetrieveListButtonHelpText;
            }
        }
        
        public string SpecifyComputer {
            get {
                return Raw.SpecifyComputer;
            }
        }
        
        public string AddButtonTooltip {
            get {
                return Raw.AddButtonTooltip;
            }
        }
        
        public string DownButtonTooltip {
            get {
                return Raw.DownButtonTooltip;
            }
        }
        
        public string RemoveButtonTooltip {
            get {
                return Raw.RemoveButtonTooltip;
            }
        }
        
        public string UpButtonTooltip {
            get {
                return Raw.UpButtonTooltip;
            }
        }
        
        public string AddButtonLabel {
            get {
                return Raw.AddButtonLabel;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance {
            private StringsInstance _parent;
            
            public RawInstance(StringsInstance parent) {
                _parent = parent;
            }
            
            public string GroupPath {
                get {
                    return StringsInstance.ResourceManager.GetString("GroupPath", _parent.Culture);
                }
            }
            
            public string SettingName {
                get {
                    return StringsInstance.ResourceManager.GetString("SettingName", _parent.Culture);
                }
            }
            
            public string FilterResult {
                get {
                    return StringsInstance.ResourceManager.GetString("FilterResult", _parent.Culture);
                }
            }
            
            public string GroupsAndSettings {
                get {
                    return StringsInstance.ResourceManager.GetString("GroupsAndSettings", _parent.Culture);
                }
            }
            
            public string FilterResults {
                get {
                    return StringsInstance.ResourceManager.GetString("FilterResults", _parent.Culture);
                }
            }
            
            public string GroupFilters {
                get {
                    return StringsInstance.ResourceManager.GetString("GroupFilters", _parent.Culture);
                }
            }
            
            public string SettingFilters {
                get {
                    return StringsInstance.ResourceManager.GetString("SettingFilters", _parent.Culture);
                }
            }
            
            public string NoFilterDescription {
                get {
                    return StringsInstance.ResourceManager.GetString("NoFilterDescription", _parent.Culture);
                }
            }
            
            public string NoFilterResultStringsTrue {
                get {
                    return StringsInstance.ResourceManager.GetString("NoFilterResultStringsTrue", _parent.Culture);
                }
            }
            
            public string NoFilterResultStringsFalse {
                get {
                    return StringsInstance.ResourceManager.GetString("NoFilterResultStringsFalse", _parent.Culture);
                }
            }
            
            public string Disabled {
                get {
                    return StringsInstance.ResourceManager.GetString("Disabled", _parent.Culture);
                }
            }
            
            public string Enabled {
                get {
                    return StringsInstance.ResourceManager.GetString("Enabled", _parent.Culture);
                }
            }
            
            public string Setting {
                get {
                    return StringsInstance.ResourceManager.GetString("Setting", _parent.Culture);
                }
            }
            
            public string Value {
                get {
                    return StringsInstance.ResourceManager.GetString("Value", _parent.Culture);
                }
            }
            
            public string Winner {
                get {
                    return StringsInstance.ResourceManager.GetString("Winner", _parent.Culture);
                }
            }
            
            public string Path {
                get {
                    return StringsInstance.ResourceManager.GetString("Path", _parent.Culture);
                }
            }
            
            public string SetValue {
                get {
                    return StringsInstance.ResourceManager.GetString("SetValue", _parent.Culture);
                }
            }
            
            public string State {
                get {
                    return StringsInstance.ResourceManager.GetString("State", _parent.Culture);
                }
            }
            
            public string WinningSetting {
                get {
                    return StringsInstance.ResourceManager.GetString("WinningSetting", _parent.Culture);
                }
            }
            
            public string CreateKey {
                get {
                    return StringsInstance.ResourceManager.GetString("CreateKey", _parent.Culture);
                }
            }
            
            public string DeleteKey {
                get {
                    return StringsInstance.ResourceManager.GetString("DeleteKey", _parent.Culture);
                }
            }
            
            public string DeleteTree {
                get {
                    return StringsInstance.ResourceManager.GetString("DeleteTree", _parent.Culture);
                }
            }
            
            public string DeleteValue {
                get {
                    return StringsInstance.ResourceManager.GetString("DeleteValue", _parent.Culture);
                }
            }
            
            public string DeleteValues {
                get {
                    return StringsInstance.ResourceManager.GetString("DeleteValues", _parent.Culture);
                }
            }
            
            public string ExtraRegistrySettings {
                get {
                    return StringsInstance.ResourceManager.GetString("ExtraRegistrySettings", _parent.Culture);
                }
            }
            
            public string FormattedValue {
                get {
                    return StringsInstance.ResourceManager.GetString("FormattedValue", _parent.Culture);
                }
            }
            
            public string ValueLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("ValueLabel", _parent.Culture);
                }
            }
            
            public string ValueLabelWithUnits {
                get {
                    return StringsInstance.ResourceManager.GetString("ValueLabelWithUnits", _parent.Culture);
                }
            }
            
            public string MultistringLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("MultistringLabel", _parent.Culture);
                }
            }
            
            public string ErrorGpoNotFound {
                get {
                    return StringsInstance.ResourceManager.GetString("ErrorGpoNotFound", _parent.Culture);
                }
            }
            
            public string ErrorGpoAmbiguousMatch {
                get {
                    return StringsInstance.ResourceManager.GetString("ErrorGpoAmbiguousMatch", _parent.Culture);
                }
            }
            
            public string Allowed {
                get {
                    return StringsInstance.ResourceManager.GetString("Allowed", _parent.Culture);
                }
            }
            
            public string Prohibited {
                get {
                    return StringsInstance.ResourceManager.GetString("Prohibited", _parent.Culture);
                }
            }
            
            public string GenericAllowedDescription {
                get {
                    return StringsInstance.ResourceManager.GetString("GenericAllowedDescription", _parent.Culture);
                }
            }
            
            public string GenericProhibitedDescription {
                get {
                    return StringsInstance.ResourceManager.GetString("GenericProhibitedDescription", _parent.Culture);
                }
            }
            
            public string AllowedLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("AllowedLabel", _parent.Culture);
                }
            }
            
            public string DisabledLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("DisabledLabel", _parent.Culture);
                }
            }
            
            public string EnabledLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("EnabledLabel", _parent.Culture);
                }
            }
            
            public string GenericDisabledDescription {
                get {
                    return StringsInstance.ResourceManager.GetString("GenericDisabledDescription", _parent.Culture);
                }
            }
            
            public string GenericEnabledDescription {
                get {
                    return StringsInstance.ResourceManager.GetString("GenericEnabledDescription", _parent.Culture);
                }
            }
            
            public string ProhibitedLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("ProhibitedLabel", _parent.Culture);
                }
            }
            
            public string ObjectLookupErrorOccurred {
                get {
                    return StringsInstance.ResourceManager.GetString("ObjectLookupErrorOccurred", _parent.Culture);
                }
            }
            
            public string AcceptText {
                get {
                    return StringsInstance.ResourceManager.GetString("AcceptText", _parent.Culture);
                }
            }
            
            public string CancelText {
                get {
                    return StringsInstance.ResourceManager.GetString("CancelText", _parent.Culture);
                }
            }
            
            public string SelectObjectSpecifyServer_Cancelling {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObjectSpecifyServer_Cancelling", _parent.Culture);
                }
            }
            
            public string SelectObjectSpecifyServer_ComputerName {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObjectSpecifyServer_ComputerName", _parent.Culture);
                }
            }
            
            public string SelectObjectSpecifyServer_InstallPowerShell {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObjectSpecifyServer_InstallPowerShell", _parent.Culture);
                }
            }
            
            public string SelectObjectSpecifyServer_Instruction {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObjectSpecifyServer_Instruction", _parent.Culture);
                }
            }
            
            public string SelectObjectSpecifyServer_RetrievingList {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObjectSpecifyServer_RetrievingList", _parent.Culture);
                }
            }
            
            public string SelectObject_ComboBoxLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObject_ComboBoxLabel", _parent.Culture);
                }
            }
            
            public string SelectObject_RetrieveListButton {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObject_RetrieveListButton", _parent.Culture);
                }
            }
            
            public string SelectObject_RetrieveListButtonHelpText {
                get {
                    return StringsInstance.ResourceManager.GetString("SelectObject_RetrieveListButtonHelpText", _parent.Culture);
                }
            }
            
            public string SpecifyComputer {
                get {
                    return StringsInstance.ResourceManager.GetString("SpecifyComputer", _parent.Culture);
                }
            }
            
            public string AddButtonTooltip {
                get {
                    return StringsInstance.ResourceManager.GetString("AddButtonTooltip", _parent.Culture);
                }
            }
            
            public string DownButtonTooltip {
                get {
                    return StringsInstance.ResourceManager.GetString("DownButtonTooltip", _parent.Culture);
                }
            }
            
            public string RemoveButtonTooltip {
                get {
                    return StringsInstance.ResourceManager.GetString("RemoveButtonTooltip", _parent.Culture);
                }
            }
            
            public string UpButtonTooltip {
                get {
                    return StringsInstance.ResourceManager.GetString("UpButtonTooltip", _parent.Culture);
                }
            }
            
            public string AddButtonLabel {
                get {
                    return StringsInstance.ResourceManager.GetString("AddButtonLabel", _parent.Culture);
                }
            }
        }
    }
}
