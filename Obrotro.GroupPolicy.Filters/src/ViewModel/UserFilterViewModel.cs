/*
 * Keeps a UserFilter for data binding and fills its FilterValue from a domain identity picker. The
 * browse command shows the picker, and on OK it writes the chosen identity's name through
 * FilterValue, which raises PropertyChanged. Filter creates the filter on first read, and
 * FilterValue relies on that having happened.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obrotro.Win32.ObjectPicker;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.Console.CommonControls.Commands;

namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    /// <summary>
    /// View model for the user-or-group condition. Picks one identity from the joined domain.
    /// </summary>
    public class UserFilterViewModel : INotifyPropertyChanged
    {
        private UserFilter _filter;
        private RelayCommand _browseClickCommand;
        private DsIdentityPicker _userPicker;
        private IActiveDirectoryService _activeDirectoryService;

        /// <summary>
        /// The picker is built once here and reused for every browse, so each dialog opens in the
        /// joined-domain scope.
        /// </summary>
        public UserFilterViewModel(IActiveDirectoryService activeDirectoryService)
        {
            _activeDirectoryService = activeDirectoryService;

            // Single selection, so only Identities[0] is ever read.
            _userPicker = new DsIdentityPicker { MultiSelect = false };
            _userPicker.StartingScope = _userPicker.JoinedDomainScope;
        }

        public IFilter Filter
        {
            get
            {
                // Created lazily. The value set must be a UserFilter, or the cast throws.
                if (_filter == null)
                    _filter = new UserFilter(new Utilities.Transactions.TransactionalPropertyBag(), new OptionalStringParameters(), _activeDirectoryService);
                return _filter;
            }
            set
            {
                if (_filter != value)
                    _filter = (UserFilter)value;
            }
        }

        /// <summary>
        /// Reads and writes _filter directly without creating it, so Filter must be read or set
        /// first, or a NullReferenceException follows.
        /// </summary>
        public string FilterValue
        {
            get { return _filter.FilterValue; }
            set
            {
                // Setting the same string again skips the write and raises no notification.
                if (value != _filter.FilterValue)
                {
                    _filter.FilterValue = value;
                    OnPropertyChanged("FilterValue");
                }
            }
        }

        public ICommand BrowseClickCommand
        {
            get
            {
                if (_browseClickCommand == null)
                    _browseClickCommand = new RelayCommand(ExecuteBrowseClickCommand);
                return _browseClickCommand;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void ExecuteBrowseClickCommand(object parameter)
        {
            Window parentWindow = Window.GetWindow(parameter as UserControl);
            // The value is taken only when the dialog reports true. Cancelling leaves FilterValue
            // as it was.
            if (_userPicker.ShowDialog(parentWindow))
            {
                try
                {
                    // An ArgumentException from reading the selected identity is swallowed, which
                    // leaves FilterValue unchanged.
                    FilterValue = _userPicker.Identities[0].Name;
                }
                catch (ArgumentException)
                { 
                }
            }
        }

        /// <summary>
        /// Copying the handler to a local first means a subscriber removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
