using System.Collections.Generic;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;
using PolicyData = Obrotro.GroupPolicy.Management.StudioUI.BasicData.PolicyData;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels
{
    public class StartPage : WizardBaseViewModel
    {
        public const string StartPageId = "StartPage";

        public StartPage(IUnityContainer container)
            : base(container.CreateChildContainer())
        {
            WindowTitle = NewTemplateWizard.DefaultWindowTitle;

            // Registered by StartPageId so both pages resolve this exact instance and share
            // CurrentTemplate.
            Container.RegisterInstance(StartPageId, this);
        }

        public StartPage(IUnityContainer container, TemplateData template, bool isUpdate)
            : this(container)
        {
            if (isUpdate)
                WindowTitle = NewTemplateWizard.WindowTitle_EditTemplate;

            SourceTemplate = template;
            // An update edits the copy returned by BeginEdit. A new template is built from the
            // source template.
            CurrentTemplate = isUpdate
                                  ? new TemplateData(Container, template.GpfData.BeginEdit(), true)
                                  : new TemplateData(Container, template, true);
        }

        public StartPage(IUnityContainer container, PolicyData policy)
            : this(container)
        {
            WindowTitle = NewTemplateWizard.WindowTitle_Policy(policy.DisplayName);
            SourcePolicy = policy;
            CurrentTemplate = new TemplateData(Container, policy);
        }


        protected override IEnumerable<PageBaseViewModel> CreatePages()
        {
            // The order of this list is the page order: settings first, then the summary.
            IList<PageBaseViewModel> pages = new List<PageBaseViewModel>
                                             {
                                                 Container.Resolve<SelectSettings>(),
                                                 Container.Resolve<Summary>()
                                             };
            return pages;
        }

        /// <summary>
        /// Gets the policy from which the current Template is going to be created.
        /// </summary>
        public PolicyData SourcePolicy { get; private set; }

        public TemplateData SourceTemplate { get; private set; }

        /// <summary>
        /// Gets the Template that is currently being managed by the wizard pages.
        /// </summary>
        public TemplateData CurrentTemplate { get; private set; }
    }
}
