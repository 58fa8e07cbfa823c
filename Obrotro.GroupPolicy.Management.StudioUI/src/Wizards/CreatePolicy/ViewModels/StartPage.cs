/*
 * Acts as the entry view model of the policy wizard and holds the policy being created or edited.
 * The injection constructor gives the base a child container and registers this instance in the
 * container it keeps. The other constructors chain to it and set the policy either from a
 * template, under a new name, or from an existing policy in edit mode. CreatePages then builds the
 * page list from that policy.
 */
using System.Collections.Generic;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;
using PolicyData = Obrotro.GroupPolicy.Management.StudioUI.BasicData.PolicyData;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels
{
    public class StartPage : WizardBaseViewModel
    {
        private readonly SuperScope _scope;
        [InjectionConstructor]
        public StartPage(IUnityContainer container) : base(container.CreateChildContainer())
        {
            WindowTitle = NewPolicyWizard.DefaultWindowTitle;

            // Registering here lets the pages created with Container resolve this instance and
            // share CurrentPolicy and PolicyName.
            Container.RegisterInstance(this);
            // SuperScope is resolved from the container that was passed in, not from the child.
            _scope = container.Resolve<SuperScope>();
        }

        public StartPage(IUnityContainer container, TemplateData template)
            : this(container)
        {
            CurrentTemplate = template;
            // _scope is already set because the chained constructor runs first.
            PolicyName = SuperScope.GetNewPolicyName(_scope);
            if (template != null)
            {
                CurrentPolicy = new PolicyData(Container, PolicyName, template);
            }
            else
            {
                // The casts pick the PolicyData overload that takes two filter sets, here both
                // null.
                CurrentPolicy = new PolicyData(Container, (FilterSet)null, (FilterSet)null);
            }
        }

        public StartPage(IUnityContainer container, PolicyData policy)
            : this(container)
        {
            CurrentPolicy = policy;
            PolicyName = policy.DisplayName;
            WindowTitle = NewPolicyWizard.WindowTitle_EditPolicy(PolicyName);
            IsPolicyEdit = true;
        }

        protected override IEnumerable<PageBaseViewModel> CreatePages()
        {
            IList<PageBaseViewModel> pages = new List<PageBaseViewModel>();

            pages.Add(new SelectSettings(Container));

            // For an unfiltered policy the filter page is skipped, so only settings and summary
            // are shown.
            if (!CurrentPolicy.IsUnfiltered)
            {
                pages.Add(new SelectFilters(Container));
            }

            pages.Add(new Summary(Container));

            return pages;
        }

        #region Read/Write Properties

        public TemplateData CurrentTemplate { get; set; }

        public PolicyData CurrentPolicy { get; set; }

        public string PolicyName { get; private set; }

        public bool IsPolicyEdit { get; private set; }

        #endregion
    }
}
