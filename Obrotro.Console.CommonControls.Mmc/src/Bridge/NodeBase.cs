using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    /// <summary>
    /// The MMC scope node of a node view model. Its name and Refresh verb follow the view model,
    /// and a refresh from the console is passed on to it.
    /// </summary>
    public class NodeBase : ScopeNode
    {
        internal NodeBase(NodeViewModelBase viewModel)
        {
            ViewModel = viewModel;
            UpdateFromViewModel();
            viewModel.PropertyChanged += ViewModelPropertyChanged;
        }

        public NodeViewModelBase ViewModel { get; private set; }

        protected override void OnRefresh(AsyncStatus status)
        {
            ViewModel.OnRefreshRequested();
        }

        private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateFromViewModel();
        }

        private void UpdateFromViewModel()
        {
            DisplayName = ViewModel.DisplayName;
            EnabledStandardVerbs = ViewModel.RefreshEnabled ? StandardVerbs.Refresh : StandardVerbs.None;
        }
    }
}
