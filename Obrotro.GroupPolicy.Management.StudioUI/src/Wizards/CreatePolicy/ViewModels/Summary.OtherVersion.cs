/*
 * Summary page for a policy wizard. The constructor takes the wizard's StartPage from the
 * container and registers itself there. Each load blanks a new policy's name and description once,
 * sets the finish button text, then refreshes the buttons before the base load.
 */
using Microsoft.Practices.Unity;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.Console.CommonControls.Wizard;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels
{
    public class Summary : PageBaseViewModel
	{
		private StartPage _startPage;
		/// <summary>
		/// Holds the policy last blanked. The check compares by reference, so a different
		/// CurrentPolicy object is cleared again, while return visits to the same one keep what the
		/// user typed.
		/// </summary>
		private object _clearedPolicy;
		public Summary(IUnityContainer container) :
			base(container)
		{
			_startPage = Container.Resolve<StartPage>();
			this.Container.RegisterInstance<Summary>(this);
		}

		public override string DisplayName
		{
			get
			{
				return NewPolicyWizard.SummaryPage_Title;
			}
		}

        public override void LoadPageData()
        {
            // Name and description of a new policy are cleared on its first visit here; an edited
            // policy keeps them.
            if ((_startPage.CurrentPolicy != null) && !_startPage.IsPolicyEdit
                && !ReferenceEquals(_clearedPolicy, _startPage.CurrentPolicy))
            {
                // Recorded before clearing, so later loads of this page skip the block.
                _clearedPolicy = _startPage.CurrentPolicy;
                _startPage.CurrentPolicy.Name = "";
                _startPage.CurrentPolicy.Description = "";
            }
            // ConfigureSetting selects FinishButton_Text; otherwise the create wording is used.
            this.FinishButtonText = _startPage.ConfigureSetting ? NewPolicyWizard.FinishButton_Text : NewPolicyWizard.FinishButton_CreateText;
            UpdateButtonStates();

            base.LoadPageData();
        }
	}
}
