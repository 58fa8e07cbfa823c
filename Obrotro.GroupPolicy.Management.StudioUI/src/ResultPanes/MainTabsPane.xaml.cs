using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Obrotro.Console.CommonControls;
using Microsoft.Practices.Unity;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.PageViews;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes
{
    /// <summary>
    /// Interaction logic for StudioUI/ResultPanes/MainTabsPane.xaml
    /// </summary>
    public partial class MainTabsPane : UserControl
    {
        #region "Constructors"
        public MainTabsPane()
        {
            InitializeComponent();
            return;
        }

        public MainTabsPane(IUnityContainer container, ViewModels.MainTabsPane model) : this()
        {
            // The view model is handed in rather than resolved, so the caller decides which
            // instance this pane uses.
            this.DataContext = model;
            return;
        }
        #endregion

        /// <summary>
        /// SelectionChanged from selectors nested inside the tabs bubbles up to this handler too.
        /// The checks below drop anything that is not a tab item with content.
        /// </summary>
        private void TabChanged(object sender, SelectionChangedEventArgs e)
        {
            // since the tabs are control-owned, not view-model-owned, there's no view model tab change event that
            // we can get wired into, so we'll have to wire up here.
            if (!(sender is ObrotroTabControl) || e.AddedItems == null || e.AddedItems.Count == 0)
            {
                // Nothing was newly selected, as when a selection is only cleared, so there is
                // nothing to refresh.
                return;
            }

            // we only care about the first item added
            var item = e.AddedItems[0] as TabItem;
            if (item == null || !item.HasContent)
            {
                // A tab whose content has not been created yet has nothing to refresh.
                return;
            }

            // Get the Content of the tab item.  When we lazy load and changed back it might be policies view.
            if (item.Content is PoliciesView)
            {
                // we have to call the update method in the current PoliciesModel dataview
                var viewModel = ((PoliciesView)item.Content).DataContext as ViewModels.PoliciesView;
                // DataContext may be unset or of another type, and the tab is then left as it is.
                if (viewModel != null)
                {
                    // ask the viewmodel to update their list of columns
                    viewModel.UpdateSelection();
                }
            }

            // Get the Content of the tab item.  When we lazy load and changed back it might be templates view.
            if (item.Content is TemplatesView)
            {
                // we have to call the update method in the current TemplatesModel dataview
                var viewModel = ((TemplatesView)item.Content).DataContext as ViewModels.TemplatesView;
                if (viewModel != null)
                {
                    // ask the viewmodel to update their list of columns
                    viewModel.UpdateSelection();
                }
            }

            // Get the Content of the tab item.  When we lazy load and changed back it might be comparison view.
            if (item.Content is ComparisonView)
            {
                // we have to call the update method in the current ComparisonModel dataview
                var viewModel = ((ComparisonView)item.Content).DataContext as ViewModels.ComparisonView;
                if (viewModel != null)
                {
                    // ask the viewmodel to update their list of columns
                    viewModel.UpdateSelection();
                }
            }

            // Get the Content of the tab item.  When we lazy load and changed back it might be modeling view.
            if (item.Content is ModelingView)
            {
                // we have to call the update method in the current ModelingModel dataview
                var viewModel = ((ModelingView)item.Content).DataContext as ViewModels.ModelingView;
                // ViewModels.ModelingView.UpdateSelection dereferences ModelingModel without a
                // check, so ModelingModel and its UpdateSelection member are tested here first.
                if (viewModel != null && viewModel.ModelingModel != null && viewModel.ModelingModel.UpdateSelection != null)
                {
                    // ask the viewmodel to update their list of columns
                    viewModel.UpdateSelection();
                }
            }
            
            // stop the event from bubbling up (since it would otherwise update the selection for unselected tabs)
            e.Handled = true;
            return;
        }

    }
}
