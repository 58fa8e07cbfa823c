/*
 * Edits a server-group filter by opening a worker-group browser dialog and storing only the last
 * segment of the chosen item's path as the filter value. The constructor reads an optional farm
 * discovery server from the host context and hands it to the dialog, along with a flag that is
 * false when that server is supplied. Before browsing, a validation check runs, and any message it
 * returns is shown instead of the dialog. FilterValue goes straight to the wrapped
 * ServerGroupFilter, so Filter must be read or set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.GroupPolicy.Filters.Dialogs;
using Obrotro.GroupPolicy.Filters.Dialogs.WorkerGroupBrowser;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.Windows;
using Obrotro.Console.CommonControls.Commands;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    public class ServerGroupFilterViewModel : INotifyPropertyChanged
    {
        private ServerGroupFilter _filter;
        private RelayCommand _browseClickCommand;
        private bool _showServerName;
        private string _farmDiscoveryServer;
        private readonly IDialogHost _dialogHost;

        public ServerGroupFilterViewModel(IUnityContainer container)
        {
            _dialogHost = container.Resolve<IDialogHost>();

            var hostContext = container.Resolve<IDictionary<string, object>>("hostContext");

            // Defaults to true; a null host context or a missing or empty farmDiscoveryServer
            // entry keeps it so.
            _showServerName = true;
            if (hostContext != null && hostContext.ContainsKey("farmDiscoveryServer"))
            {
                _farmDiscoveryServer = hostContext["farmDiscoveryServer"] as string;
                if (!string.IsNullOrEmpty(_farmDiscoveryServer))
                {
                    _showServerName = false;
                }
            }
        }

        public IFilter Filter
        {
            get
            {
                if (_filter == null)
                    _filter = new ServerGroupFilter(new Utilities.Transactions.TransactionalPropertyBag(), new OptionalStringParameters());
                return _filter;
            }
            set
            {
                if (_filter != value)
                    _filter = (ServerGroupFilter)value;
            }
        }

        public string FilterValue
        {
            get
            {
                return _filter.FilterValue;
            }
            set
            {
                // The check compares the raw value, but Path.GetFileName(value) is what gets
                // stored. For example, setting Farm\Group\Sub stores Sub and raises FilterValue
                // even when Sub was already the value.
                if (value != _filter.FilterValue)
                {
                    _filter.FilterValue = Path.GetFileName(value);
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

        private void ExecuteBrowseClickCommand(object parameter)
        {
            try
            {
                // A non-null result is a message explaining why browsing cannot go on; null lets
                // the dialog open.
                var serverInvalidMessage = ValidateServer.IsMachineXenAppCommandClient();
                if (serverInvalidMessage != null)
                {
                    var messagebox = new CtxMessageBox()
                    {
                        Caption = Strings.Main_MessageBoxCaption,
                        Icon = CtxMessageBoxIcon.Warning,
                        Text = serverInvalidMessage,
                        Buttons = CtxMessageBoxButton.OK
                    };

                    _dialogHost.ShowDialog(messagebox);
                }
                else
                {
                    var workerGroupBrowser = new DialogWindow(_farmDiscoveryServer, _showServerName);
                    var result = workerGroupBrowser.ShowDialog();
                    // ShowDialog returns a nullable bool; only an explicit true copies the
                    // selection's path, which the FilterValue setter then trims to its last
                    // segment.
                    if (result.HasValue && result.Value)
                    {
                        FilterValue = workerGroupBrowser.SelectedItem.Path;
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures from validation or the dialog are only traced, so the command never
                // throws to its caller.
                Trace.WriteLine(exception);
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
