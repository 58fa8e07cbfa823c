/*
 * Wizard page view model that holds a FiltersView for the policy chosen on the StartPage it
 * resolves from the container. It registers itself in the container so that the Summary page gets
 * this same instance and can read FiltersModel and UseFilters from it. LoadPageData hands the
 * policy to the filter view and decides whether filters are in use.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using FiltersView = Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.FiltersView;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels
{
    public class SelectFilters : PageBaseViewModel
    {
        StartPage _startPage;

        public SelectFilters(IUnityContainer container)
            : base(container)
        {
            _startPage = container.Resolve<StartPage>();
            // Once registered, every later Resolve<SelectFilters> on this container returns this
            // object instead of building a new page.
            container.RegisterInstance<SelectFilters>(this);

            FiltersModel = new FiltersView(container);
            // This default stays until LoadPageData runs with a policy present.
            UseFilters = true;
        }

        public override string DisplayName
        {
            get
            {
                return NewPolicyWizard.FiltersPage_Title;
            }
        }

        public FiltersView FiltersModel
        {
            get { return PropertyBag.Get(() => FiltersModel); }
            set { PropertyBag.Set(() => FiltersModel, value); }
        }

        public bool UseFilters
        {
            get { return PropertyBag.Get(() => UseFilters); }
            set { PropertyBag.Set(() => UseFilters, value); }
        }

        public override void LoadPageData()
        {
            // With no policy, the filter view keeps its earlier state and only the base load runs.
            if (_startPage.CurrentPolicy != null)
            {
                FiltersModel.CurrentPolicy = _startPage.CurrentPolicy;
                FiltersModel.ShowHeader = true;
                FiltersModel.IsEditable = true;
                // Summary copies the view's own ShowSelected into this property before forcing the
                // view's flag to true, so coming back to this page restores the user's choice.
                FiltersModel.ShowSelected = ShowSelected;
                // For example, a new policy gives true, while editing a policy with no configured
                // visible filter gives false.
                UseFilters = !_startPage.IsPolicyEdit || FiltersModel.VisibleFilters.Any(f => f.IsConfigured);
            }
            base.LoadPageData();
        }

        public bool ShowSelected { get; set; }
    }
}
