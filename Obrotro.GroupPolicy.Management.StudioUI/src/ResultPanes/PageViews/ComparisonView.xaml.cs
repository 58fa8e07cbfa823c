using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.ListControls;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.PageViews
{
    /// <summary>
    /// Interaction logic for StudioUI/ResultPanes/ComparisonView.xaml
    /// </summary>
    [DataTemplated(typeof(ResultPanes.ViewModels.ComparisonView))]
    public partial class ComparisonView : UserControl
    {
        #region "Construction"
        public ComparisonView()
        {
            InitializeComponent();
            return;
        }

        public ComparisonView(IUnityContainer container) : this()
        {
            this.DataContext = container.Resolve<ResultPanes.ViewModels.ComparisonView>();
            return;
        }
        #endregion

        #region "Private methods and functions"
        // event handler called when the ListView's data context changes.  Used to assign the dataGrid's column data.
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // when the data context is replaced, remove the cyclical reference from the old value
            if (e.NewValue != null && e.OldValue != null)
            {
                // since we're updating the data context we need to let the old one know that it's no longer where the
                // update columns should go
                var comparisonView = e.OldValue as ResultPanes.ViewModels.ComparisonView;
                if (comparisonView != null)
                {
                    // Update reads this.DataContext, so an action left on the old view model would
                    // rebuild these columns from the new one whenever the old model fired it.
                    comparisonView.UpdateViewAction = null;
                }
            }

            // only execute if we have an updated data context
            if (e.NewValue != null)
            {
                var comparisonView = e.NewValue as ResultPanes.ViewModels.ComparisonView;
                if (comparisonView != null)
                {
                    // set the view update action in the viewmodel to be our Update() method
                    comparisonView.UpdateViewAction = Update;

                    // invoke the action to do the work
                    comparisonView.UpdateSelection();
                }
            }

            return;
        }

        // rebuilds the value columns to match the columns of the view model
        private void Update()
        {
            // collect up the columns
            var comparisonView = (ResultPanes.ViewModels.ComparisonView)this.DataContext;
            var columns = comparisonView.Columns;

            // remove any pre-exisitng columns
            for (var i = ComparisonGrid.Columns.Count - 1; i > 0; i--)
            {
                // This stops at index 1, so column 0, the SettingsHeaderColumn from the XAML,
                // always stays. Removing from the end keeps the remaining indices valid.
                ComparisonGrid.Columns.RemoveAt(i);
            }

            // add the new ones to correspond with the selected policies
            var i1 = 0;
            foreach (var comparisonColumn in columns)
            {
                // i1 ties each new column to a cell slot. With three policies, columns 1 to 3 show
                // Cells[0] to Cells[2], so every ComparisonGroup needs at least as many cells as
                // there are columns.
                var newCol = new GridViewColumn
                                 {
                                     Header = comparisonColumn,
                                     Width = 200,  // must be set - no other way to signal the UI that we want to stetch
                                     CellTemplateSelector = new ValueCellTemplateSelector(i1++)
                                 };
                ColumnManager.SetColumnGroup(newCol, "default");
                ComparisonGrid.Columns.Add(newCol);
            }

            return;
        }

        // register to this event so that immediatally following the drawing of the list view we can stretch the last column (this is done
        // because of weird rendering restrictions in the XAML stretching algorithm)
        private void OnComparisonListViewLoaded(object sender, RoutedEventArgs e)
        {
            // Queued at Loaded priority so it runs after the first layout pass. The one-pixel
            // width change makes the grid lay its columns out again.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => { SettingsHeaderColumn.Width += 1; }));
            return;
        }
        #endregion

        #region "selector classes"

        /// <summary>
        /// There is one selector per value column. Items that are not a ComparisonGroup get null,
        /// so no template is selected for them.
        /// </summary>
        private sealed class ValueCellTemplateSelector : DataTemplateSelector
        {
            private int ValueCellIndex { get; set; }

            #region "Construction"
            public ValueCellTemplateSelector(int index)
            {
                ValueCellIndex = index;
            }
            #endregion

            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                if (container != null && item != null && item is ComparisonGroup)
                {
                    var comparisonItem = (ComparisonGroup)item;
                    var factory = new FrameworkElementFactory(typeof(ContentControl));
                    // Each row gets a new template holding that row's cell at this column's index.
                    // An index past the end of Cells throws.
                    factory.SetValue(ContentControl.ContentProperty, comparisonItem.Cells[ValueCellIndex]);

                    return new DataTemplate { VisualTree = factory };
                }

                return null;
            }
        }
        #endregion
    }
}
