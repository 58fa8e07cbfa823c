using System;
using System.Collections.Generic;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.Commands;
using Obrotro.GroupPolicy.Gui.ViewModel;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels
{
    /// <summary>
    /// The presentation model behind the 'Modeling' tab within the right pane
    /// </summary>
    public class ModelingView : ViewModelBase
    {
        #region Private variables
        /// <summary>
        /// Its IsModelingVisible and IsBadData gate the commands below, and it receives the command
        /// sets from UpdateSelection.
        /// </summary>
        private readonly MainTabsPane _mainTabsPane;
        private IEnumerable<IDictionary<string, object>> _commonCommands;
        private IEnumerable<IDictionary<string, object>> _selectCommands;
        #endregion

        #region "Construction"
        /// <summary>
        /// Order matters here. The child container must hold hostContext and UpdateSelection before
        /// ModelingListViewModel is resolved from it, and the commands wrap ModelingModel, so they
        /// are built last.
        /// </summary>
        public ModelingView(IUnityContainer container) : base(container)
        {
            // get the ResultsPane instance
            _mainTabsPane = container.Resolve<MainTabsPane>();

            // create the child container
            var childContainer = container.CreateChildContainer();
            
            // put the controller address in the context
            var context = new Dictionary<string, object> 
                              { 
                                  { "ControllerAddress", childContainer.Resolve<string>("ControllerAddress") }
                              };
            // These entries go on a child container, so they reach only objects resolved through
            // it and leave the parent untouched. ControllerAddress must already be registered as a
            // named string.
            childContainer.RegisterInstance<IDictionary<string, object>>("hostContext", context);

            // set the update-selection action 
            childContainer.RegisterInstance("UpdateSelection", (Action)(() => UpdateSelection()));

            // create the view model
            ModelingModel = childContainer.Resolve<ModelingListViewModel>();

            // build up the commands we'll hand to the results pane when the collection changes
            BuildModelingCommands();

            return;
        }
        #endregion

        #region "Public properties"
        /// <summary>
        /// The modeling model that has the base commands for Policies (Sortable, etc)
        /// </summary>
        public ModelingListViewModel ModelingModel
        {
            get
            {
                return PropertyBag.Get(() => ModelingModel);
            }
            set
            {
                PropertyBag.Set(() => ModelingModel, value);
            }
        }
        #endregion

        #region "private functions"
        /// <summary>
        /// Execute is bound to the command objects of the current ModelingModel, while each
        /// CanExecute lambda reads ModelingModel again on every call. Replacing ModelingModel later
        /// would mix old and new commands.
        /// </summary>
        private void BuildModelingCommands()
        {
            // build up the common commands (always offered)
            _commonCommands = new []
                {
                    // open wizard button
                    new CommandProxy(new RelayCommand(ModelingModel.LaunchModelingWizardCommand.Execute, 
                                                              o => _mainTabsPane.IsModelingVisible && !_mainTabsPane.IsBadData && ModelingModel.LaunchModelingWizardCommand.CanExecute(o)), 
                                                              CommandNames.ModelingLaunchWizard).ToDictionary(),
                };

            // build up the select commands (enabled when there's something selected)
            _selectCommands = new []
                {
                    // view the selected report
                    new CommandProxy(new RelayCommand(ModelingModel.ViewReportCommand.Execute, 
                                                              o => _mainTabsPane.IsModelingVisible && ModelingModel.ViewReportCommand.CanExecute(o)),
                                                              CommandNames.ModelingViewReport).ToDictionary(),

                    // delete the selected report
                    new CommandProxy(new RelayCommand(ModelingModel.DeleteCommand.Execute, 
                                                              o => _mainTabsPane.IsModelingVisible && ModelingModel.DeleteCommand.CanExecute(o)),
                                                              CommandNames.ModelingDeleteReport).ToDictionary(),
                };
            return;
        }
        #endregion
        #region "Methods"
        /// <summary>
        /// Updates the results pane with the view model's current commands
        /// and command states
        /// </summary>
        public void UpdateSelection()
        {
            // check that something is selected
            var selectedPolicy = ModelingModel.SelectedReport != null ? ModelingModel.SelectedReport.Name : null;

            // build up the dictionary that ships to the results panel
            var commands = new Dictionary<string, object>
                               {
                                   { "CommonCommands", _commonCommands }
                               };

            // add additional commands only if something is selected
            if (!string.IsNullOrEmpty(selectedPolicy))
            {
                // A selected report with a null or empty name counts as no selection, so only the
                // common commands are offered.
                commands.Add("SelectCommands", _selectCommands);
            }

            // update the results pane with the current selection
            _mainTabsPane.UpdateSelection(commands, selectedPolicy, string.Empty);
            return;
        }
        #endregion
    }
}
