using System.Collections.Generic;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.BasicData
{
    /// <summary>
    /// One setting of a policy or template as the views show it. It may be built off the UI thread,
    /// and its texts are never null, so comparisons can call Equals on them.
    /// </summary>
    public class SettingData : ViewModelBase
    {
        public SettingData(IUnityContainer container, KeyValuePair<SettingDefinition, SettingInstance> setting)
            : base(container, true)
        {
            Definition = setting.Key;
            Instance = setting.Value;
            // A committed edit changes the instance's state and value; the shown texts follow.
            Instance.PropertyChanged += (s, e) =>
                                            {
                                                OnPropertyChanged(() => CurrentValue);
                                                OnPropertyChanged(() => IsConfigured);
                                            };
        }

        /// <summary>
        /// Another view of the same setting: both share the definition and the instance.
        /// </summary>
        public SettingData(IUnityContainer container, SettingData setting)
            : this(container, new KeyValuePair<SettingDefinition, SettingInstance>(setting.Definition, setting.Instance))
        {
            IsEditable = setting.IsEditable;
        }

        public SettingDefinition Definition { get; private set; }

        public SettingInstance Instance { get; private set; }

        public string DisplayName
        {
            get { return Definition.DisplayName ?? string.Empty; }
        }

        public string Category
        {
            get { return Definition.LocalizedCategory ?? string.Empty; }
        }

        public VersionToken Versions
        {
            get { return Definition.SupportedVersions; }
        }

        public string DefaultValue
        {
            get { return Definition.DefaultSummaryString ?? string.Empty; }
        }

        public string CurrentValue
        {
            get { return Instance.Summary ?? string.Empty; }
        }

        public bool IsConfigured
        {
            get { return Instance.Configured; }
        }

        public bool IsEditable
        {
            get { return PropertyBag.Get(() => IsEditable); }
            set { PropertyBag.Set(() => IsEditable, value); }
        }
    }
}
