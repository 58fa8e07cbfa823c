/*
 * Runs a PowerShell script against a computer the user names and returns its output through a
 * dialog. Start prefixes the script with a $ComputerName assignment and starts a host; the host's
 * Completed event is marshalled back to the UI thread, where Finished disposes the host and either
 * fills Items and closes with true, or shows an error or the instruction again. A non-null _host
 * marks a run in progress. While it is set, Accept is disabled and Cancel stops the run instead of
 * closing.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Input;
using System.Windows.Threading;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Schema.Resources;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SelectObjectSpecifyServer"/>: runs the script against the computer
    /// the user names (as $ComputerName) and closes the window with the results, or shows why not.
    /// </summary>
    public class SelectObjectSpecifyServerViewModel : INotifyPropertyChanged
    {
        private static readonly StringsInstance Texts = new StringsInstance();

        private readonly string _script;
        private readonly Action<bool?> _setDialogResult;
        /// <summary>
        /// Captured at construction, so the view model must be built on the UI thread for Finished
        /// to run there.
        /// </summary>
        private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;
        private SelectObjectPowerShellHost _host;
        private string _computerName = Environment.MachineName;
        private string _status = Texts.SelectObjectSpecifyServer_Instruction;

        public SelectObjectSpecifyServerViewModel(string script, Action<bool?> setDialogResult)
        {
            _script = script;
            _setDialogResult = setDialogResult;
            Items = new ObservableCollection<object>();
            // Accept is allowed only when no run is in progress and a computer name is given.
            AcceptCommand = new RelayCommand(p => Start(), p => _host == null && !string.IsNullOrEmpty(ComputerName));
            CancelCommand = new RelayCommand(p => Cancel());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<object> Items { get; private set; }

        public string ComputerName
        {
            get { return _computerName; }
            set { _computerName = value; OnPropertyChanged("ComputerName"); }
        }

        public string Status
        {
            get { return _status; }
            private set { _status = value; OnPropertyChanged("Status"); }
        }

        public ICommand AcceptCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public string Title { get { return Texts.SpecifyComputer; } }
        public string ComputerNameLabel { get { return Texts.SelectObjectSpecifyServer_ComputerName; } }
        public string AcceptText { get { return Texts.AcceptText; } }
        public string CancelText { get { return Texts.CancelText; } }

        private void Start()
        {
            try
            {
                // Single quotes are doubled so the name stays inside a PowerShell single-quoted
                // literal, e.g. O'Brien becomes 'O''Brien'.
                _host = new SelectObjectPowerShellHost("$ComputerName = '" + ComputerName.Replace("'", "''") + "'" + Environment.NewLine + _script);
            }
            catch (FileNotFoundException)
            {
                // No PowerShell on this computer.
                Status = Texts.SelectObjectSpecifyServer_InstallPowerShell;
                return;
            }

            // Completed arrives on a pipeline thread.
            _host.Completed += (s, e) => _dispatcher.BeginInvoke(new Action(Finished));
            Status = Texts.SelectObjectSpecifyServer_RetrievingList;
            _host.Start();
        }

        private void Finished()
        {
            var host = _host;
            // Cleared before disposal so Accept is enabled again and Cancel closes the dialog once
            // this run is over.
            _host = null;
            host.Dispose();

            if (host.Succeeded)
            {
                foreach (var item in host.Items)
                    Items.Add(item);
                _setDialogResult(true);
            }
            else
            {
                // A failure without an exception restores the instruction so the user can try
                // again.
                Status = host.Exception != null
                             ? Texts.ObjectLookupErrorOccurred + Environment.NewLine + host.Exception.Message
                             : Texts.SelectObjectSpecifyServer_Instruction;
            }
        }

        private void Cancel()
        {
            // With nothing running, Cancel closes the dialog with false.
            if (_host == null)
            {
                _setDialogResult(false);
                return;
            }

            // The dialog stays open after a stop; Finished reports the outcome when the host
            // completes.
            Status = Texts.SelectObjectSpecifyServer_Cancelling;
            _host.Stop();
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
