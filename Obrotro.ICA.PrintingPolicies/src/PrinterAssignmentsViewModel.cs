using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.ICA.PrintingPolicies.Properties;
using Obrotro.ICA.PrintingPolicies.ViewModel;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;

namespace Obrotro.ICA.PrintingPolicies {
    /// <summary>
    /// ViewModel that wraps the PrinterAssignments data object
    /// and exposes its assignments as a searchable list.
    /// </summary>
    public class PrinterAssignmentsViewModel : INotifyPropertyChanged {

        #region Static methods and fields

        /// <summary>
        /// Delimiters for splitting search string into parts to find.
        /// </summary>
        private readonly static char[] SearchSplitChars = new[] { ' ' };

        #endregion

        #region Private Fields

        private PrinterAssignments _dataObject;

        private TransactionalCollection<PrinterAssignment> _assignments;

        private RelayCommand _addCommand;

        private RelayCommand _removeCommand;

        private IList<PrinterAssignmentsItemViewModel> _itemViewModels = new ObservableCollection<PrinterAssignmentsItemViewModel>();

        #endregion

        #region Constructors

        /// <summary>
        /// The chained constructor runs first: it builds the item list and prunes empty assignments
        /// before the data object is stored here.
        /// </summary>
        public PrinterAssignmentsViewModel(PrinterAssignments dataObject)
            : this(dataObject.Assignments) {
            _dataObject = dataObject;
        }

        /// <summary>
        /// Internal constructor used by PrinterAssignmentsEdtViewModel.
        /// </summary>
        /// <param name="printerAssignments">Transactional collection to be managed by this ViewModel.</param>
        internal PrinterAssignmentsViewModel(TransactionalCollection<PrinterAssignment> printerAssignments) {
            // Removals are deferred until after the loop so the collection is not changed while it
            // is being enumerated.
            var emptyAssignments = new List<PrinterAssignment>();
            foreach (var assignment in printerAssignments) {
                // Ignore any blank assignments left over from an object initialized with an empty set/add/clear/apply sequence, and remove the
                // likewise emptied assignment from the data object.
                if (assignment.IsEmpty()) {
                    emptyAssignments.Add(assignment);
                } else {
                    // No search is active yet, so PrinterItems returns the backing list and the
                    // addition is kept. Under a search it would go to a throwaway filtered copy.
                    PrinterItems.Add(new PrinterAssignmentsItemViewModel(assignment));
                }
            }
            foreach (var assignment in emptyAssignments) {
                printerAssignments.Remove(assignment);
            }

            _assignments = printerAssignments;

            this.SearchViewModel = new SearchViewModel {
                                                           Execute = ExecuteSearch,
                                                           Cancel = CancelSearch
                                                       };
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the ViewModel of the search box.
        /// </summary>
        public SearchViewModel SearchViewModel { get; private set; }

        /// <summary>
        /// Gets the collection of printer assignments from data object.
        /// Used to display the assignments in a ListBox.
        /// </summary>
        public IList<PrinterAssignmentsItemViewModel> PrinterItems {
            get {
                // No search terms - return all items.
                if (string.IsNullOrEmpty(this.SearchText)) {
                    return _itemViewModels;
                }

                // Search applied - return matching items.
                return _itemViewModels.Where(paItem => IsSearchMatch(paItem.FormattedFilters + "; " +
                                                                     paItem.DefaultClientPrinter + "; " +
                                                                     paItem.FormattedSessionPrinters)).ToList();
            }
            set {
                // Replaces only the displayed items; the data object is not touched.
                _itemViewModels = value;
                OnPropertyChanged("PrinterItems");
            }
        }


        /// <summary>
        /// Gets the localized font family name.
        /// </summary>
        public static string LocalizedFontFamilyName {
            get { return Strings.LocalizedFontFamilyName; }
        }

        /// <summary>
        /// Gets the ICommand for adding a new entry.
        /// </summary>
        public ICommand AddCommand {
            get {
                if (_addCommand == null) {
                    _addCommand = new RelayCommand(ExecuteAddCommand);
                }
                return _addCommand;
            }
        }

        private void ExecuteAddCommand(object parameter) {
            var printerAssignment = new PrinterAssignment();

            // The new item is selected, added to both the displayed list and the data object, and
            // the search is cleared so the new item is visible.
            SelectedItem = new PrinterAssignmentsItemViewModel(printerAssignment);

            // Add created ViewModel and PowerShell object to collections.
            _itemViewModels.Add(SelectedItem);
            _assignments.Add(printerAssignment);

            // Clear search conditions
            this.SearchViewModel.Clear();
            // Resetting SearchText here makes the PrinterItems getter return the full list that
            // contains the new item.
            SearchText = null;

            OnPropertyChanged("PrinterItems");
        }

        /// <summary>
        /// Gets the ICommand for removing the selected entry.
        /// </summary>
        public ICommand RemoveCommand {
            get {
                if (_removeCommand == null) {
                    _removeCommand = new RelayCommand(ExecuteRemoveCommand, CanExecuteRemoveCommand);
                }
                return _removeCommand;
            }
        }

        private void ExecuteRemoveCommand(object parameter) {
            // The guard and CanExecute depend on SelectedItem, but every item in SelectedItems is
            // removed. Null entries are skipped.
            if (SelectedItem == null) {
                return;
            }
            var itemsToRemove = new List<PrinterAssignmentsItemViewModel>();

            // Remove corresponding objects from the data object first, then from the displayed list
            foreach (PrinterAssignmentsItemViewModel paViewModel in SelectedItems) {
                if (paViewModel != null) {
                    _assignments.Remove(paViewModel.DataObject);
                    itemsToRemove.Add(paViewModel);
                }
            }
            // Items leave the displayed list only after iterating SelectedItems, each having
            // already been removed from the data object.
            foreach (PrinterAssignmentsItemViewModel paViewModel in itemsToRemove) {
                _itemViewModels.Remove(paViewModel);
            }
            SelectedItems.Clear();

            OnPropertyChanged("PrinterItems");
        }

        private bool CanExecuteRemoveCommand(object parameter) {
            return SelectedItem != null;
        }

        /// <summary>
        /// Gets or sets the selected printer in ListBox.
        /// Used in PrinterAssignments.xaml for binding removal command.
        /// </summary>
        public PrinterAssignmentsItemViewModel SelectedItem {
            get { return _selectedItem; }
            set {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }
        private PrinterAssignmentsItemViewModel _selectedItem;

        /// <summary>
        /// Gets selected items of the ListBox.
        /// This synchronizes selected items of the ListBox and the SelectedItems.
        /// </summary>
        public IList<PrinterAssignmentsItemViewModel> SelectedItems {
            get {
                return _selectedItems;
            }
        }
        // Note that we cannot get selected items from ListBox with MVVM, so hold the items here.
        private IList<PrinterAssignmentsItemViewModel> _selectedItems = new ObservableCollection<PrinterAssignmentsItemViewModel>();

        #endregion

        #region Private Properties

        /// <summary>
        /// Null or empty means no search filter.
        /// </summary>
        private string SearchText { get; set; }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Execution process of searching items in ListBox.
        /// </summary>
        private void ExecuteSearch() {
            // Retrieve valid search conditions
            SearchText = this.SearchViewModel.SearchText;

            OnPropertyChanged("PrinterItems");
        }

        /// <summary>
        /// Cancel process of searching items in ListBox.
        /// </summary>
        private void CancelSearch() {
            this.SearchText = null;

            OnPropertyChanged("PrinterItems");
        }

        /// <summary>
        /// Check whether the items are matched with search conditions or not.
        /// </summary>
        /// <param name="inputString">Original items to be checked.</param>
        /// <returns>True if its matched with conditions.</returns>
        private bool IsSearchMatch(string inputString) {
            if (inputString == null) {
                return false;
            }

            // Return true when search text is nothing.
            if (string.IsNullOrEmpty(this.SearchText)) {
                return true;
            }

            // Split input string based on space
            var words = SearchText.Split(SearchSplitChars, System.StringSplitOptions.RemoveEmptyEntries);

            // Return a check result whether all words are matched with contained.
            return words.All(s => inputString.IndexOf(s, System.StringComparison.OrdinalIgnoreCase) != -1);
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Pass on PropertyChanged event.
        /// </summary>
        /// <param name="name">The name of property that has been changed.</param>
        protected void OnPropertyChanged(string name) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
