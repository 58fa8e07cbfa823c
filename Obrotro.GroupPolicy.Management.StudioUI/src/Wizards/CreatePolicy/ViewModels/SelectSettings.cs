/*
 * Settings page view model with two SettingsView objects: an editable one for the start page's
 * policy, and a read-only one built from the start page's template when a template exists. Next is
 * enabled only when the view chosen by UseTemplate has at least one configured setting. This is
 * computed once in the constructor and again whenever EditableSettings.SelectedCountText or
 * UseTemplate changes. The page registers itself in the container, so Summary reads UseTemplate
 * and both views from this instance. Summary also changes EditableSettings in place, and
 * LoadPageData puts the editing flags back.
 */
using System.Linq;
using System.Windows.Forms;

using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;

using Microsoft.Practices.Unity;
using PolicyData = Obrotro.GroupPolicy.Management.StudioUI.BasicData.PolicyData;
using SettingsView = Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.SettingsView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels
{
    public class SelectSettings : PageBaseViewModel
    {
        private readonly StartPage _startPage;

        public SelectSettings(IUnityContainer container)
            : base(container)
        {
            // Registering first means this instance is already in the container before anything
            // else is resolved from it.
            container.RegisterInstance(this);
            _startPage = Container.Resolve<StartPage>();

            // Set the PropertyBag values for the pages controls databindings
            PolicyData policy = _startPage.CurrentPolicy;
            TemplateData template = _startPage.CurrentTemplate;
            // TemplateSettings exists only when a template was given, and UseTemplate is set true
            // only in that case. UpdateDisabledStateOfNextButton reads TemplateSettings whenever
            // UseTemplate is true, so the two must stay paired.
            this.ShowOptions = template != null;

            // Initialize the Settings Views
            EditableSettings = new SettingsView(container, true, true);
            EditableSettings.CurrentPolicy = policy;
            EditableSettings.SetEditable(true);
            if (template != null)
            {
                // Make up the TemplateSettings
                TemplateSettings = new SettingsView(container, false, false) {ShowSelected = true};
                TemplateSettings.CurrentTemplate = template;
                TemplateSettings.ShowHeader = true;
                // Each template setting is wrapped in a new SettingData bound to the container.
                // Select is deferred, so these objects are only made when the sequence is
                // enumerated.
                var newTemplateSettings = template.Settings.Select(s => new SettingData(Container, s));
                TemplateSettings.InitializeSettings(newTemplateSettings, template.DisplayName);
                UseTemplate = true;
            }

            // This gives Next its starting state, because the handlers below fire only on later
            // changes.
            UpdateDisabledStateOfNextButton();

            // A change in the selected-count text is taken as the signal that the editable
            // selection changed.
            RegisterOnPropertyChangedHandler(() => EditableSettings.SelectedCountText, UpdateDisabledStateOfNextButton);
            RegisterOnPropertyChangedHandler(() => UseTemplate, UpdateDisabledStateOfNextButton);
        }

        private void UpdateDisabledStateOfNextButton()
        {
            // For example, with UseTemplate true, Next follows the template view alone, and
            // unticking UseTemplate switches it to the editable view.
            IsNextEnabled = UseTemplate ? TemplateSettings.IsAtLeastOneSettingConfigured()
                                            : EditableSettings.IsAtLeastOneSettingConfigured();
        }

        /// <summary>
        /// Summary sets this same view to non-expandable, non-searchable and read-only, with no
        /// header and ShowSelected true. These lines restore it when the user moves back to this
        /// page.
        /// </summary>
        public override void LoadPageData()
        {
            // Load properties from cross wizard
            EditableSettings.IsExpandable = true;
            EditableSettings.IsSearchable = true;
            EditableSettings.SetEditable(true);
            // ShowSelected holds the value Summary saved from this view before it forced the
            // view's flag to true.
            EditableSettings.ShowSelected = this.ShowSelected;
            EditableSettings.ShowHeader = true;
            base.LoadPageData();
        }

        public bool ShowSelected { get; set; }
        #region View Properties

        public override string DisplayName
        {
            get { return NewPolicyWizard.SettingsPage_Title; }
        }

        public SettingsView TemplateSettings
        {
            get { return PropertyBag.Get(() => this.TemplateSettings); }
            set { PropertyBag.Set(() => this.TemplateSettings, value); }
        }

        public SettingsView EditableSettings
        {
            get { return PropertyBag.Get(() => this.EditableSettings); }
            set { PropertyBag.Set(() => this.EditableSettings, value); }
        }

        /// <summary>
        /// True only when the start page supplied a template.
        /// </summary>
        public bool ShowOptions
        {
            get { return PropertyBag.Get(() => this.ShowOptions); }
            set { PropertyBag.Set(() => this.ShowOptions, value); }
        }

        public bool UseTemplate
        {
            get { return PropertyBag.Get(() => this.UseTemplate); }
            set { PropertyBag.Set(() => this.UseTemplate, value); }
        }

        #endregion
    }
}
