/*
 * Wizard page view model that resolves the shared StartPage, creates a single SettingsView and
 * registers itself in the container so later Resolve calls return this instance. LoadPageData only
 * passes the start page's current policy to that settings view, and only when there is one.
 */
using Microsoft.Practices.Unity;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using Obrotro.Console.CommonControls.Wizard;
using SettingsView = Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.SettingsView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels
{
    public class SelectSettings : PageBaseViewModel
    {
        private StartPage _startPage;

        public SelectSettings(IUnityContainer container)
            : base(container)
        {
            _startPage = Container.Resolve<StartPage>();

            SettingsModel = new SettingsView(this.Container);
            // Registration comes after SettingsModel is built, so any later resolver gets a page
            // whose view already exists.
            container.RegisterInstance<SelectSettings>(this);
        }

        public override string DisplayName
        {
            get { return NewPolicyWizard.TuningsPage_Title; }
        }

        #region MVVM properties

        public SettingsView SettingsModel
        {
            get { return PropertyBag.Get(() => SettingsModel); }
            set { PropertyBag.Set(() => SettingsModel, value); }
        }

        #endregion

        public override void LoadPageData()
        {
            if (_startPage.CurrentPolicy != null)
            {
                // A null policy leaves the settings view as it was.
                SettingsModel.CurrentPolicy = _startPage.CurrentPolicy;
            }
        }
    }
}
