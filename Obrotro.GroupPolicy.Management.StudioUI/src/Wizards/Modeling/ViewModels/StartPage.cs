using System.Collections.Generic;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.Modeling.ViewModels
{
    /// <summary>
    /// The modeling wizard. Its one page asks the user, the computer and the filter evidence;
    /// Finish models the current policies for them and leaves the report in Report.
    /// </summary>
    public class StartPage : WizardBaseViewModel
    {
        /// <summary>
        /// The base gets a child container, so the page registered by this wizard stays out of
        /// the caller's container.
        /// </summary>
        public StartPage(IUnityContainer container) : base(container.CreateChildContainer())
        {
            WindowTitle = CommonWords.ModelingWizard_WindowTitle;

            Container.RegisterInstance(this);
        }

        protected override IEnumerable<PageBaseViewModel> CreatePages()
        {
            return new PageBaseViewModel[] { new SelectTarget(Container) };
        }

        /// <summary>
        /// The report Finish made; null after Cancel or a model that failed.
        /// </summary>
        public ModelingListModel Report { get; set; }
    }
}
