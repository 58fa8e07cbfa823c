/*
 * Edits a desktop-tag filter whose choices are read from a controller. The controller address
 * comes from the host context when it has a ControllerAddress key, and otherwise from
 * RalveVanFilterBase.LastKnownController. Each change to the address is pushed into the filter and
 * written back to that shared value. Tags are fetched only when the drop-down opens, at most once
 * per address assignment. FilterValue reads and writes the filter's tag Guid, so Filter must be
 * read or set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.Windows;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    public class DesktopTagFilterViewModel : INotifyPropertyChanged
    {
        private readonly IDialogHost _dialogHost;
        /// <summary>
        /// Set by every ControllerAddress assignment and cleared by InitializeDesktopTags whether
        /// the fetch succeeds or fails.
        /// </summary>
        private bool _updateDesktopTags = true;
        private readonly bool _usingHostContextControllerAddress;
        private string _controllerAddress;
        private bool _desktopTagsDropDownOpen;
        private IDictionary<Guid, string> _desktopTags;
        private DesktopTagFilter _filter;

        public DesktopTagFilterViewModel(IUnityContainer container)
        {
            _dialogHost = container.Resolve<IDialogHost>();

            var hostContext = container.Resolve<IDictionary<string, object>>("hostContext");
            // The key's presence alone picks this mode; a null or empty value then hides the
            // controller field instead of offering it for editing.
            if (hostContext.ContainsKey("ControllerAddress"))
            {
                _usingHostContextControllerAddress = true;
                ControllerAddress = hostContext["ControllerAddress"] as string;
                ShowController = string.IsNullOrEmpty(ControllerAddress) ? Visibility.Collapsed : Visibility.Visible;
            }
            else
            {
                ControllerAddress = RalveVanFilterBase.LastKnownController;
                ShowController = Visibility.Visible;
            }
        }

        public string ControllerAddress
        {
            get { return _controllerAddress; }
            set
            {
                // Runs even for an unchanged value, so it always marks tags stale and overwrites
                // the shared last-known controller used by view models created later.
                _controllerAddress = value;
                _updateDesktopTags = true;
                if (_filter != null)
                    _filter.AdminAddress = value;
                RalveVanFilterBase.LastKnownController = value;
                OnPropertyChanged("ControllerAddress");
            }
        }

        public Visibility ShowController { get; private set; }

        public bool DesktopTagsDropDownOpen
        {
            get { return _desktopTagsDropDownOpen; }
            set
            {
                _desktopTagsDropDownOpen = value;
                OnPropertyChanged("DesktopTagsDropDownOpen");

                if (value)
                    InitializeDesktopTags();
            }
        }

        public IDictionary<Guid, string> DesktopTags
        {
            get { return _desktopTags; }
            private set
            {
                // Compared by reference, so any newly fetched dictionary notifies even if its
                // contents match.
                if (_desktopTags == value)
                    return;

                _desktopTags = value;
                OnPropertyChanged("DesktopTags");
            }
        }

        public IFilter Filter
        {
            get
            {
                if (_filter == null)
                    _filter = new DesktopTagFilter(new Utilities.Transactions.TransactionalPropertyBag()) { AdminAddress = ControllerAddress };
                return _filter;
            }
            set
            {
                if (_filter != value)
                {
                    _filter = (DesktopTagFilter)value;

                    // A host address, or an incoming filter without one, makes the filter take
                    // ours; otherwise we adopt the filter's address, which also marks tags stale.
                    if (_usingHostContextControllerAddress || string.IsNullOrEmpty(_filter.AdminAddress))
                        _filter.AdminAddress = ControllerAddress;
                    else
                        ControllerAddress = _filter.AdminAddress;

                    // Until a fetch happens, list only the filter's own tag so a saved selection
                    // has a matching entry to display.
                    if (DesktopTags == null)
                        DesktopTags = new Dictionary<Guid, string>
                        {
                            {_filter.Uuid, _filter.FilterValue}
                        };
                }
            }
        }

        public Guid FilterValue
        {
            get { return _filter.Uuid; }
            set
            {
                _filter.Uuid = value;
                OnPropertyChanged("FilterValue");
            }
        }

        private void InitializeDesktopTags()
        {
            if (!_updateDesktopTags)
                return;
            try
            {
                DesktopTags = DesktopTagFilter.ReadAllTags(ControllerAddress, null);
            }
            catch (Exception exception)
            {
                // Reported later at Send priority instead of inline, so the drop-down is closed
                // after the current DesktopTagsDropDownOpen update returns.
                Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                {
                    DesktopTagsDropDownOpen = false;
                    var messageBox = new CtxMessageBox
                    {
                        Caption = DesktopTagFilterStrings.MessageBoxCaption,
                        Icon = CtxMessageBoxIcon.Warning,
                        Text = exception.Message,
                        Buttons = CtxMessageBoxButton.OK
                    };
                    _dialogHost.ShowDialog(messageBox);
                }), DispatcherPriority.Send);
            }
            finally
            {
                // Cleared even on failure, so a failing address is not retried until
                // ControllerAddress is set again.
                _updateDesktopTags = false;
            }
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
    }
}
