/*
 * View model of the wizard page where settings for the shared template are chosen. Next is enabled
 * only while at least one setting is configured. That state is set once at construction and
 * refreshed both by the settings view's change callback and whenever its selected-count text
 * changes.
 */
using System.ComponentModel;
using System.Linq;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;
using SettingsView = Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.SettingsView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels
{
    public class SelectSettings : PageBaseViewModel
    {
        public SelectSettings(IUnityContainer container)
            : base(container)
        {
            SettingsModel = new SettingsView(container, showFilter: true, updatable: true);
            // The callback receives the current settings, and any configured one enables Next.
            SettingsModel.OnSettingsChanged = o =>IsNextEnabled =  o.Any(s=>s.IsConfigured) ;

            // Uses the wizard's shared template, so the Summary page sees these choices.
            SettingsModel.CurrentTemplate = container.Resolve<StartPage>(StartPage.StartPageId).CurrentTemplate;

            // Sets the initial state, since an existing template may already have configured
            // settings.
            UpdateDisabledStateOfNextButton();

            RegisterOnPropertyChangedHandler(() => SettingsModel.SelectedCountText, UpdateDisabledStateOfNextButton);
        }

        private void UpdateDisabledStateOfNextButton()
        {
            // Same rule as the callback above, used for the initial state and on selected-count
            // changes.
            IsNextEnabled = SettingsModel.IsAtLeastOneSettingConfigured();
        }

        public override string DisplayName { get { return NewTemplateWizard.SettingsPageTitle; } }

        public SettingsView SettingsModel
        {
            get { return PropertyBag.Get(() => SettingsModel); }
            set { PropertyBag.Set(() => SettingsModel, value); }
        }

    }
}
