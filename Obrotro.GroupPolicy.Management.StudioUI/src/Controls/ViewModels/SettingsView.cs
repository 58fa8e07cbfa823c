/*
 * Shows the settings of a policy or template, narrowed by category, search text, versions and
 * ShowSelected, and lets the user change them. Setting CurrentPolicy or CurrentTemplate first
 * builds a new SettingCategory and then copies the settings into _allSettings through
 * InitializeSettings. Version, search, category and ShowSelected changes all lead to
 * UpdateVisibleSettings, which rebuilds VisibleSettings and the selected-count text. ChangeSetting
 * runs for all three commands: it edits or clears one setting, rebuilds the list and passes every
 * setting to OnSettingsChanged. IsUpdatable is fixed at construction and gates the commands
 * together with each setting's own IsEditable, which SetEditable pushes to the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    /// <summary>
    /// The settings of a policy or template, narrowed to the chosen category, the search text, the
    /// visible versions and (with ShowSelected) the configured settings. Editable settings are
    /// selected, changed and unselected through the setting editor.
    /// </summary>
    public class SettingsView : ViewModelBase
    {
        /// <summary>
        /// The unfiltered list that every filter pass starts from. It starts empty so that
        /// filtering and counting work before any policy or template is set.
        /// </summary>
        private IList<SettingData> _allSettings = new List<SettingData>();

        /// <param name="showFilter">Whether the category, search and version choices are shown.</param>
        /// <param name="updatable">Whether settings may be selected, changed and unselected here.</param>
        public SettingsView(IUnityContainer container, bool showFilter, bool updatable)
            : base(container)
        {
            ShowFilter = showFilter;
            IsUpdatable = updatable;
            // Starts equal to showFilter, but the public setter can change it later.
            IsSearchable = showFilter;
            VisibleSettings = new List<SettingData>();

            // Version changes, searches and cancelled searches all rerun filtering. CategoryModel
            // is still null at this point, and UpdateVisibleSettings treats null as no category
            // filter.
            VersionModel = new VersionSelector(container) { OnTokenChanged = UpdateVisibleSettings };
            SearchModel = new SearchBox(container) { ExecuteSearch = UpdateVisibleSettings, CancelSearch = UpdateVisibleSettings };
            // Watches CurrentItem through the CategoryModel path, so choosing another category
            // reruns filtering even after CategoryModel is replaced.
            RegisterOnPropertyChangedHandler(() => CategoryModel.CurrentItem, UpdateVisibleSettings);

            // The same guard pattern as the filters view, except CanChange also checks IsUpdatable
            // and the setting's own IsEditable.
            SelectSettingCommand = new RelayCommand(o => ChangeSetting(CurrentSetting, false), o => CanChange(false));
            UpdateSettingCommand = new RelayCommand(o => ChangeSetting(CurrentSetting, false), o => CanChange(true));
            RemoveSettingCommand = new RelayCommand(o => ChangeSetting(CurrentSetting, true), o => CanChange(true));
        }

        public PolicyData CurrentPolicy
        {
            get { return PropertyBag.Get(() => CurrentPolicy); }
            set
            {
                PropertyBag.Set(() => CurrentPolicy, value);
                // Categories are built before the settings, because the rebuild in
                // InitializeSettings reads CategoryModel.CurrentItem. A policy supplies machine
                // and account data but no phaseless data.
                InitializeCategories(null, value != null ? value.MachineData : null, value != null ? value.AccountData : null);
                // A null policy gives an empty setting list and a null header.
                InitializeSettings(value != null ? value.Settings : Enumerable.Empty<SettingData>(), value != null ? value.DisplayName : null);
            }
        }

        public TemplateData CurrentTemplate
        {
            get { return PropertyBag.Get(() => CurrentTemplate); }
            set
            {
                PropertyBag.Set(() => CurrentTemplate, value);
                // A template supplies only phaseless data, taken from its GpfData, and no machine
                // or account data.
                InitializeCategories(value != null ? value.GpfData : null, null, null);
                InitializeSettings(value != null ? value.Settings : Enumerable.Empty<SettingData>(), value != null ? value.DisplayName : null);
            }
        }

        public bool ShowFilter { get; private set; }

        public bool IsUpdatable { get; private set; }

        public bool IsEditable
        {
            get { return PropertyBag.Get(() => IsEditable); }
            private set { PropertyBag.Set(() => IsEditable, value); }
        }

        public bool ShowSelected
        {
            get { return PropertyBag.Get(() => ShowSelected); }
            set
            {
                PropertyBag.Set(() => ShowSelected, value);
                UpdateVisibleSettings();
            }
        }

        public bool ShowHeader
        {
            get { return PropertyBag.Get(() => ShowHeader); }
            set { PropertyBag.Set(() => ShowHeader, value); }
        }

        public bool IsExpandable
        {
            get { return PropertyBag.Get(() => IsExpandable); }
            set { PropertyBag.Set(() => IsExpandable, value); }
        }

        public bool IsSearchable
        {
            get { return PropertyBag.Get(() => IsSearchable); }
            set { PropertyBag.Set(() => IsSearchable, value); }
        }

        /// <summary>
        /// The name of the policy or template whose settings are shown.
        /// </summary>
        public string Header
        {
            get { return PropertyBag.Get(() => Header); }
            private set { PropertyBag.Set(() => Header, value); }
        }

        public string SelectedCountText
        {
            get { return PropertyBag.Get(() => SelectedCountText); }
            private set { PropertyBag.Set(() => SelectedCountText, value); }
        }

        public VersionSelector VersionModel { get; private set; }

        public SearchBox SearchModel { get; private set; }

        public SettingCategory CategoryModel
        {
            get { return PropertyBag.Get(() => CategoryModel); }
            private set { PropertyBag.Set(() => CategoryModel, value); }
        }

        public IList<SettingData> VisibleSettings
        {
            get { return PropertyBag.Get(() => VisibleSettings); }
            private set { PropertyBag.Set(() => VisibleSettings, value); }
        }

        public SettingData CurrentSetting
        {
            get { return PropertyBag.Get(() => CurrentSetting); }
            set { PropertyBag.Set(() => CurrentSetting, value); }
        }

        /// <summary>
        /// Called with all settings after one of them was changed here.
        /// </summary>
        public Action<IEnumerable<SettingData>> OnSettingsChanged { get; set; }

        public ICommand SelectSettingCommand { get; private set; }

        public ICommand UpdateSettingCommand { get; private set; }

        public ICommand RemoveSettingCommand { get; private set; }

        public void InitializeSettings(IEnumerable<SettingData> settings, string name)
        {
            // A list of the sequence as enumerated now. Later changes to the source are not seen
            // until this method runs again.
            _allSettings = settings.ToList();
            Header = name;
            UpdateVisibleSettings();
        }

        public void SetEditable(bool value)
        {
            IsEditable = value;
            // Only the settings in the current list are changed. Settings passed in later by
            // InitializeSettings keep their own IsEditable.
            foreach (var setting in _allSettings)
            {
                setting.IsEditable = value;
            }
        }

        public bool IsAtLeastOneSettingConfigured()
        {
            // Returns false when there are no settings.
            return _allSettings.Any(s => s.IsConfigured);
        }

        /// <summary>
        /// Opens the setting editor on the setting, or with remove makes it not configured.
        /// Returns false when the editor was cancelled.
        /// </summary>
        public bool ChangeSetting(SettingData setting, bool remove)
        {
            if (remove)
            {
                // Clearing goes through an edit of the instance: begin, set NotConfigured, then
                // commit.
                var edit = setting.Instance.BeginEdit();
                edit.State = State.NotConfigured;
                edit.Commit();
            }
            else if (!Show(new SettingEditor(Container, setting)))
            {
                // On cancel nothing is rebuilt and the callback is not called.
                return false;
            }

            UpdateVisibleSettings();
            // The callback receives the whole list, not just the changed setting, and is skipped
            // when unset.
            if (OnSettingsChanged != null)
            {
                OnSettingsChanged(_allSettings);
            }

            return true;
        }

        private bool CanChange(bool configured)
        {
            // All four conditions must hold. An editable, configured current setting in an
            // updatable view enables update and remove but not select.
            return IsUpdatable && CurrentSetting != null && CurrentSetting.IsEditable && CurrentSetting.IsConfigured == configured;
        }

        private void InitializeCategories(FilterSetBase phaselessData, FilterSetBase machineData, FilterSetBase accountData)
        {
            // A new category model is made for each policy or template and is linked back to this
            // view and its version selector.
            var categories = new SettingCategory(Container)
                                 {
                                     SettingsModel = this,
                                     VersionModel = VersionModel,
                                     PhaselessData = phaselessData,
                                     MachineData = machineData,
                                     AccountData = accountData
                                 };
            // Initialize runs before the model is published through CategoryModel.
            categories.Initialize();
            CategoryModel = categories;
        }

        private void UpdateVisibleSettings()
        {
            // A null category means no category filter.
            var category = CategoryModel != null ? CategoryModel.CurrentItem : null;
            // Search text counts only while a search is on. Null or empty text filters nothing.
            var search = SearchModel != null && SearchModel.IsSearchOn ? SearchModel.SearchText : null;

            // The search is a case-insensitive substring match on DisplayName, which is never
            // null. For example, "pass" matches "Password length". Results are sorted by category,
            // then by name.
            VisibleSettings = _allSettings.Where(s => VersionModel == null || VersionModel.Token.Match(s.Versions))
                                          .Where(s => category == null || category.MatchFunc(s))
                                          .Where(s => string.IsNullOrEmpty(search) || s.DisplayName.IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0)
                                          .Where(s => !ShowSelected || s.IsConfigured)
                                          .OrderBy(s => s.Category).ThenBy(s => s.DisplayName)
                                          .ToList();
            // Counts configured settings over all settings, not just the visible ones. For
            // example, 10 settings with 3 configured and 1 visible after a search give
            // SelectedCount(3).
            SelectedCountText = Properties.SettingsView.SelectedCount(_allSettings.Count(s => s.IsConfigured));
        }
    }
}
