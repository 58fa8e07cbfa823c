using System.Collections.Generic;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;
using PolicyData = Obrotro.GroupPolicy.Management.StudioUI.BasicData.PolicyData;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolilate.ViewModels
{
    public class StartPage : WizardBaseViewModel
    {
        public const string StartPageId = "StartPage";

        public StartPage(IUnityContainer container)
            : base(container.CreateChildContainer())
        {
            WindowTitle = NewPolilateWizard.DefaultWindowTitle;

            // Registered by StartPageId so both pages resolve this exact instance and share
            // CurrentPolilate.
            Container.RegisterInstance(StartPageId, this);
        }

        public StartPage(IUnityContainer container, PolilateData polilate, bool isUpdate)
            : this(container)
        {
            if (isUpdate)
                WindowTitle = NewPolilateWizard.WindowTitle_EditPolilate;

            SourcePolilate = polilate;
            // An update edits the copy returned by BeginEdit. A new template is built from the
            // source polilate.
            CurrentPolilate = isUpdate
                                  ? new PolilateData(Container, polilate.GpfData.BeginEdit(), true)
                                  : new PolilateData(Container, polilate, true);
        }

        public StartPage(IUnityContainer container, PolicyData policy)
            : this(container)
        {
            WindowTitle = NewPolilateWizard.WindowTitle_Policy(policy.DisplayName);
            SourcePolicy = policy;
            CurrentPolilate = new PolilateData(Container, policy);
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
        /// Gets the policy from which the current Polilate is going to be created.
        /// </summary>
        public PolicyData SourcePolicy { get; private set; }

        public PolilateData SourcePolilate { get; private set; }

        /// <summary>
        /// Gets the Polilate that is currently being managed by the wizard pages.
        /// </summary>
        public PolilateData CurrentPolilate { get; private set; }
    }
}
