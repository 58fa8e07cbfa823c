/*
 * Edits an organizational-unit filter by letting the user pick a container from the current Active
 * Directory domain in a single-container browser dialog. The constructor limits that browser to
 * organizationalUnit objects and roots it at the current domain. If the domain cannot be found,
 * the constructor traces the error, shows a message and leaves the root unassigned, which the
 * browse command's CanExecute depends on. A confirmed pick is written to DN, which goes straight
 * into the wrapped OrgUnitFilter, so Filter must be read or set before DN or OU. Disposing
 * releases the browser.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices.ActiveDirectory;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Win32.ObjectPicker;
using Obrotro.Windows;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.Console.CommonControls.Commands;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    public class OrgUnitFilterViewModel : INotifyPropertyChanged, IDisposable
    {
        private OrgUnitFilter _filter;
        private RelayCommand _browseClickCommand;
        private DsSingleContainerBrowser _ouPicker;
        private IActiveDirectoryService _activeDirectoryService;

        public OrgUnitFilterViewModel(IUnityContainer container)
        {
            _activeDirectoryService = container.Resolve<IActiveDirectoryService>();

            _ouPicker = new DsSingleContainerBrowser();
            if (_ouPicker != null)
            {
                // OK is allowed only for a path containing OU= in any letter case, so a path with
                // OU=Sales qualifies while one made only of DC= parts does not; the list shows
                // only objects whose class contains organizationalUnit.
                _ouPicker.EnableOkFunc = adsPath => adsPath.IndexOf("OU=", StringComparison.OrdinalIgnoreCase) > -1;
                _ouPicker.FilterFunc = (adsPath, displayName, objectClass) => objectClass.IndexOf("organizationalUnit", StringComparison.OrdinalIgnoreCase) > -1;
            }

            try
            {
                // Both the Domain and its DirectoryEntry are disposed once the entry's path has
                // been stored in RootPath.
                using (var domain = Domain.GetCurrentDomain())
                using (var domainEntry = domain.GetDirectoryEntry())
                    _ouPicker.RootPath = domainEntry.Path;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);

                var messageBox = new CtxMessageBox
                {
                    Caption = Resources.Strings.Main_MessageBoxCaption,
                    Icon = CtxMessageBoxIcon.Error,
                    Text = Resources.Strings.ErrorCouldNotGetDomain,
                    Buttons = CtxMessageBoxButton.OK
                };

                container.Resolve<IDialogHost>().ShowDialog(messageBox);
            }
        }

        public IFilter Filter
        {
            get
            {
                if (_filter == null)
                    _filter = new OrgUnitFilter(new Utilities.Transactions.TransactionalPropertyBag(), new OrgUnitParameters(), _activeDirectoryService);
                return _filter;
            }
            set
            {
                if (_filter != value)
                    _filter = (OrgUnitFilter)value;
            }
        }

        public string DN
        {
            get
            {
                return _filter.DN;
            }
            set
            {
                if (value != _filter.DN)
                {
                    _filter.DN = value;
                    // OU is raised as well, so a view bound to it rereads the filter's FilterValue
                    // after the DN changes.
                    OnPropertyChanged("DN");
                    OnPropertyChanged("OU");
                }
            }
        }

        public string OU
        {
            get
            {
                return _filter.FilterValue;
            }
        }

        public ICommand BrowseClickCommand
        {
            get
            {
                if (_browseClickCommand == null)
                    _browseClickCommand = new RelayCommand(ExecuteBrowseClickCommand, HaveCurrentDomain);
                return _browseClickCommand;
            }
        }

        private void ExecuteBrowseClickCommand(object parameter)
        {
            // The command parameter is expected to be the hosting UserControl; its window becomes
            // the owner of the picker dialog.
            Window parentWindow = Window.GetWindow((UserControl)parameter);

            try
            {
                // Opens at the current DN; DN changes only when the dialog returns true, and any
                // exception is only traced.
                _ouPicker.Path = DN;

                if (_ouPicker.ShowDialog(parentWindow))
                    DN = _ouPicker.Path;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        private bool HaveCurrentDomain(object parameter)
        {
            // Serves as the command's CanExecute, so Browse is available only when RootPath is
            // non-null.
            return _ouPicker.RootPath != null;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the picker; the finalizer passes false and touches
            // no managed objects.
            if (disposing)
            {
                if (_ouPicker != null)
                {
                    _ouPicker.Dispose();
                    _ouPicker = null;
                }
            }
        }

        ~OrgUnitFilterViewModel()
        {
            Dispose(false);
        }

        #endregion
    }
}
