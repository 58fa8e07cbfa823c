/*
 * Final wizard page view model. It resolves the StartPage, SelectSettings, SelectFilters and
 * SuperScope from the container, and the two pages give back the instances they registered when
 * they were built earlier. The constructor takes the policy name from the start page, defaults
 * IsEnforced to true and enables Next only for a non-empty name, with NameErrors attached to
 * PolicyName. LoadPageData borrows the active settings view and the filter view from the other
 * pages and switches them to read-only display, first saving their ShowSelected flags so those
 * pages can restore them. It also builds the count labels. Commit writes the filters, name,
 * description and enforcement into the policy, gives it a merge priority if it has none, and
 * commits it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;
using PolicyData = Obrotro.GroupPolicy.Management.StudioUI.BasicData.PolicyData;
using SettingsView = Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.SettingsView;
using FiltersView = Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.FiltersView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels
{
    public class Summary : PageBaseViewModel
    {
        private readonly StartPage _startPage;
        /// <summary>
        /// This is the same object the settings page registered, so UseTemplate and its views are
        /// read live.
        /// </summary>
        private readonly SelectSettings _settingsPage;
        private readonly SelectFilters _filtersPage;
        private readonly SuperScope _scope;

        public Summary(IUnityContainer container) : base(container)
        {
            _startPage = container.Resolve<StartPage>();
            _settingsPage = container.Resolve<SelectSettings>();
            _filtersPage = container.Resolve<SelectFilters>();
            // The SuperScope is kept so Commit can take the next merge priority from it.
            _scope = container.Resolve<SuperScope>();
            
            // PolicyName
            PolicyName = _startPage.PolicyName;

            // IsEnforced
            IsEnforced = true;
            
            UpdateDisabledStateOfNextButton();

            // Next is re-evaluated on every change of the name.
            RegisterOnPropertyChangedHandler(() => PolicyName, UpdateDisabledStateOfNextButton);
            // NameErrors provides the error message linked to PolicyName.
            RegisterPropertyErrorHandler(() => PolicyName, NameErrors);
        }

        private void UpdateDisabledStateOfNextButton()
        {
            // A name of only spaces still enables Next here, but NameErrors reports it as missing.
            IsNextEnabled = !string.IsNullOrEmpty(PolicyName);
        }

        #region Read/Write Properties

        public override string DisplayName
        {
            get { return NewPolicyWizard.SummaryPage_Title; }
        }

        /// <summary>
        /// Filled from the start page on the first LoadPageData only.
        /// </summary>
        public PolicyData CurrentPolicy
        {
            get { return PropertyBag.Get(() => this.CurrentPolicy); }
            set { PropertyBag.Set(() => this.CurrentPolicy, value); }
        }

        public string PolicyName
        {
            get { return PropertyBag.Get(() => this.PolicyName); }
            set { PropertyBag.Set(() => this.PolicyName, value); }
        }

        public bool IsUnfiltered
        {
            get { return PropertyBag.Get(() => this.IsUnfiltered); }
            set { PropertyBag.Set(() => this.IsUnfiltered, value); }
        }

        public string Description
        {
            get { return PropertyBag.Get(() => this.Description); }
            set { PropertyBag.Set(() => this.Description, value); }
        }

        public bool IsEnforced
        {
            get { return PropertyBag.Get(() => this.IsEnforced); }
            set { PropertyBag.Set(() => this.IsEnforced, value); }
        }

        public bool IsTemplated
        {
            get { return PropertyBag.Get(() => this.IsTemplated); }
            set { PropertyBag.Set(() => this.IsTemplated, value); }
        }

        public string TemplateName
        {
            get { return PropertyBag.Get(() => this.TemplateName); }
            set { PropertyBag.Set(() => this.TemplateName, value); }
        }

        public string SettingsLabel
        {
            get { return PropertyBag.Get(() => this.SettingsLabel); }
            set { PropertyBag.Set(() => this.SettingsLabel, value); }
        }

        public string FiltersLabel
        {
            get { return PropertyBag.Get(() => this.FiltersLabel); }
            set { PropertyBag.Set(() => this.FiltersLabel, value); }
        }

        public bool UseFilters
        {
            get { return PropertyBag.Get(() => this.UseFilters); }
            set { PropertyBag.Set(() => this.UseFilters, value); }
        }

        public SettingsView SettingsModel
        {
            get { return PropertyBag.Get(() => this.SettingsModel); }
            set { PropertyBag.Set(() => this.SettingsModel, value); }
        }

        public FiltersView FiltersModel
        {
            get { return PropertyBag.Get(() => this.FiltersModel); }
            set { PropertyBag.Set(() => this.FiltersModel, value); }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Called when moving to the next page
        /// </summary>
        public override void LoadPageData()
        {
			// IsTemplated follows the choice made on the settings page each time this page is
			// shown.
			IsTemplated = _settingsPage.UseTemplate;
            // Load text for & settings
            TemplateData template = _startPage.CurrentTemplate;

            // Without a template the previous TemplateName is left in place.
            if (IsTemplated && template != null)
            {
                TemplateName = template.DisplayName;
            }

            // Only the first visit copies Description, IsUnfiltered and IsEnforced from the
            // policy, so edits made here survive going back and returning. A new policy keeps
            // IsEnforced true, and an edited one takes its stored value.
            if (CurrentPolicy == null)
            {
                CurrentPolicy = _startPage.CurrentPolicy;
                Description = CurrentPolicy.Description;
                IsUnfiltered = CurrentPolicy.IsUnfiltered;
                if (_startPage.IsPolicyEdit) IsEnforced = CurrentPolicy.IsEnforced;
            }
            _settingsPage.ShowSelected = _settingsPage.EditableSettings.ShowSelected;
            // This assigns the settings page's own view object, not a copy, so the read-only
            // switches below change that page's view as well.
            SettingsModel = IsTemplated ? _settingsPage.TemplateSettings : _settingsPage.EditableSettings;
            SettingsModel.VersionModel.IsOpen = false;
            SettingsModel.IsExpandable = false;
            SettingsModel.IsSearchable = false;
            SettingsModel.SetEditable(false);
            SettingsModel.ShowSelected = true;
            SettingsModel.ShowHeader = false;

            // For example, 3 visible settings produce SummaryPage_SettingsLabel(3).
            SettingsLabel = NewPolicyWizard.SummaryPage_SettingsLabel(SettingsModel.VisibleSettings.Count);

            // Load text for & filters
            _filtersPage.ShowSelected = _filtersPage.FiltersModel.ShowSelected;
            // The filters page's ShowSelected flag is saved above before the shared filter view is
            // forced to show only selected filters.
            FiltersModel = _filtersPage.FiltersModel;
            FiltersModel.ShowSelected = true;
            FiltersModel.ShowHeader = false;
            FiltersModel.IsEditable = false;

            UseFilters = _filtersPage.UseFilters;

            // With no visible filters, filtering is reported as off even if the filters page had
            // it on.
            if (FiltersModel.VisibleFilters.Count == 0)
            {
                UseFilters = false;
            }

            // When filters are off, the label gets an empty string instead of a count, for example
            // "" rather than "0".
            FiltersLabel = NewPolicyWizard.SummaryPage_FiltersLabel(UseFilters ? FiltersModel.VisibleFilters.Count.ToString() : string.Empty);

            base.LoadPageData();
        }

        protected override Console.CommonControls.UIErrorCollection ValidatePage()
        {
            Console.CommonControls.UIErrorCollection errors = new Console.CommonControls.UIErrorCollection();
            // Only the errors collected by EvaluateLocalErrors are returned.
            EvaluateLocalErrors(errors);


            return errors;
        }

        /// <summary>
        /// Determines if the policy has a valid name
        /// </summary>
        private string NameErrors()
        {
            // The Trim check catches names made only of whitespace, such as "   ".
            if (string.IsNullOrEmpty(PolicyName) || string.IsNullOrEmpty(PolicyName.Trim()))
            {
                return PoliciesView.ErrorNoPolicyName;
            }

            // Check for errors
            if (PolicyName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                // Control characters are left out of the listed characters so that the message
                // stays readable.
                return PoliciesView.ErrorInvalidCharacters(new string(Path.GetInvalidFileNameChars().Where(c => !char.IsControl(c)).ToArray()));
            }

            // The duplicate check is skipped when the name matches the policy's own name ignoring
            // case, so renaming "Lab" to "LAB" passes, while a new name equal to an existing
            // policy's name is rejected.
            if (!string.Equals(CurrentPolicy.DisplayName, PolicyName, System.StringComparison.OrdinalIgnoreCase) && GetPolicies().Contains(PolicyName, System.StringComparer.OrdinalIgnoreCase))
            {
                return PoliciesView.ErrorDupName(PolicyName);
            }

            // Null means the name has no error.
            return null;
        }

        /// <summary>
        /// Collects the LocalizedName of every filter set in both the machine and the account
        /// scope. The caller compares these names without regard to case.
        /// </summary>
        private IEnumerable<string> GetPolicies()
        {
            SuperScope scope = Container.Resolve<SuperScope>();
            IEnumerable<FilterSet> machineSet = scope.MachineScope.FilterSets;
            IEnumerable<FilterSet> accountSet = scope.AccountScope.FilterSets;
            List<string> policies = new List<string>();
            policies.AddRange(machineSet.Select(machineData => machineData.LocalizedName));
            policies.AddRange(accountSet.Select(accountData => accountData.LocalizedName));
            return policies.ToList();
        }

        /// <summary>
        /// Filters are written first, then the name, description and enforcement, then the
        /// priority, and only after that is the policy committed, before the base commit.
        /// </summary>
        protected override void Commit()
        {
            // Apply the filters when we commit
            FiltersModel.VisibleFilters.ToList().ForEach(f =>
            {
                // Only filters that appear in VisibleFilters are written, each matched to the
                // policy's entry by its Schema.
                if (UseFilters)
                {
                    
                    CurrentPolicy.AllFilters[f.Schema].IsConfigured = f.IsConfigured;
                    CurrentPolicy.AllFilters[f.Schema].Instances = f.Instances;
                }
                else
                {
                    // When filters are off, each visible filter is switched off in the policy, but
                    // its Instances are left as they were.
                    CurrentPolicy.AllFilters[f.Schema].IsConfigured = false;
                }
            });
            
            // Last settings
            CurrentPolicy.DisplayName = PolicyName;
            CurrentPolicy.Description = Description;
            CurrentPolicy.IsEnforced = IsEnforced;
            // A priority of 0 is treated as not yet assigned. An edited policy that already has a
            // priority keeps it.
            bool prioritize = (CurrentPolicy.Priority == 0);
            if (prioritize)
                CurrentPolicy.Prioritize(SuperScope.GetNextMergePriority(_scope));
            // Commit here
            CurrentPolicy.Commit();

            // The base commit runs only after the policy itself has been committed.
            base.Commit();
        }

        #endregion

    }
}
