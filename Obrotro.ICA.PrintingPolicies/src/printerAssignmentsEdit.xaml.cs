/*
 * Code-behind for a WPF user control that edits printer assignments through a view model, which it
 * sets as its data context. It remembers which filter grid and which main grid last began editing
 * or got focus. That lets a click on the filter button, or focus moving to the hint text box,
 * commit a pending cell edit first. Key handlers start cell editing on ordinary typing and send
 * Delete to the selected item's remove command. Selection changes are copied into the view model's
 * selected-items list.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Interaction logic for printerAssignmentsEdit.xaml
    /// </summary>
    public partial class PrinterAssignmentsEdit : UserControl
    {

        /// <summary>
        /// The XAML bindings share this object through DataContext, and the handlers read
        /// SelectedItem and change SelectedItems.
        /// </summary>
        private PrinterAssignmentsViewModel _viewModel;

        /// <summary>
        /// Set both when a grid begins editing and when it gets focus, and never cleared, so the
        /// filter button commits whichever grid was last set.
        /// </summary>
        private System.Windows.Controls.DataGrid _filterDG;
        /// <summary>
        /// Set when the main grid gets focus and cleared after one commit, so a later hint box
        /// focus commits nothing until the main grid is focused again.
        /// </summary>
        private System.Windows.Controls.DataGrid _mainDG;

        public PrinterAssignmentsEdit(PrinterAssignmentsViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = _viewModel = viewModel;
        }

        private void DataGrid_BeginningEdit(object sender, System.Windows.Controls.DataGridBeginningEditEventArgs e)
        {
            _filterDG = sender as System.Windows.Controls.DataGrid;
        }

        private void FilterButton_Click(object sender, RoutedEventArgs e)
        {
            // Commit active edit.
            if (_filterDG != null)
            {
                _filterDG.CommitEdit();
            }
        }

        private void SessionPrinters_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Delete requires special handling as it does not activate the edit mode.
            if (e.Key == Key.Delete && _viewModel.SelectedItem != null && _viewModel.SelectedItem.RemoveSessionPrinterCommand.CanExecute(null))
            {
                _viewModel.SelectedItem.RemoveSessionPrinterCommand.Execute(null);
                // Marking the key handled stops the grid from processing Delete itself.
                e.Handled = true;
                ((UIElement) sender).Focus();
            }
        }

        private void MainDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Scroll into selected items, if any (for better visual feedback).
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var dataGrid = sender as System.Windows.Controls.DataGrid;
                // Layout is updated first so ScrollIntoView works against the grid's current rows.
                dataGrid.UpdateLayout();
                dataGrid.ScrollIntoView(e.AddedItems[0]);
            }

            // Update view-model's list of selected items for popup menu
            foreach (var item in e.AddedItems)
            {
                // Added and removed items arrive together in one event, so the list follows
                // multiple selection step by step.
                _viewModel.SelectedItems.Add(item as PrinterAssignmentsItemViewModel);
            }
            foreach (var item in e.RemovedItems)
            {
                _viewModel.SelectedItems.Remove(item as PrinterAssignmentsItemViewModel);
            }
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // All those key cannot trigger the edit mode as they have reserved meaning.
            if (e.Key == Key.Delete ||
                e.Key == Key.Up ||
                e.Key == Key.Down ||
                e.Key == Key.Left ||
                e.Key == Key.Right ||
                e.Key == Key.Return ||
                e.Key == Key.Back ||
                e.Key == Key.Tab ||
                e.Key == Key.Escape)
            {
                // These keys are left to the grid's own navigation, commit and cancel handling.
                return;
            }

            // Otherwise we initiate edit mode by typing on the current cell.
            var dataGrid = sender as System.Windows.Controls.DataGrid;
            // Edit mode starts before the key reaches the cell, so the typed key can go into the
            // cell's editor.
            dataGrid.BeginEdit();
        }

        private void DataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            _filterDG = sender as System.Windows.Controls.DataGrid;
        }

        private void HintTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (_mainDG != null)
            {
                _mainDG.CommitEdit();
                _mainDG = null;
            }
        }

        private void MainDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            _mainDG = sender as System.Windows.Controls.DataGrid;
        }
    }

}
