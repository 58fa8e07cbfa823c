/*
 * View model for a desktop-group filter that selects a group by Guid from a list read off a
 * controller. The controller address comes from the container when a non-empty one is registered;
 * otherwise it comes from the filter. Any change to the address marks the group list stale.
 * Opening the drop-down reloads the list through DesktopGroupFilter.ReadAllGroups once per stale
 * mark, and a failed read closes the drop-down and shows the error. Without the read privilege,
 * the drop-down is disabled and adding is never executable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    public class DesktopGroup : FilterBase
    {
        private DesktopGroupFilter _filter;
        /// <summary>
        /// When this is true, the Filter setter pushes the host address into the filter instead of
        /// adopting the filter's own address.
        /// </summary>
        private readonly bool _usingHostContextControllerAddress;
        /// <summary>
        /// Every Controller write sets this flag and every load attempt clears it, so the list is
        /// fetched at most once per address change.
        /// </summary>
        private bool _updateDesktopGroups;
        private bool _desktopGroupsDropDownOpen;
        private string _controllerAddress;

        public DesktopGroup(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            _filter = new DesktopGroupFilter(new TransactionalPropertyBag());

            string controllerAddress = container.Resolve<string>("ControllerAddress");
            if (!string.IsNullOrEmpty(controllerAddress))
            {
                _usingHostContextControllerAddress = true;
                Controller = controllerAddress;
            }

            // The address box stays editable only when Controller is still null or empty, which
            // means no host address was applied.
            ControllerEnabled = string.IsNullOrEmpty(Controller);
            DesktopGroupDropDownEnabled = Container.Resolve<bool>("HasDesktopGroupReadPrivilege");
            if (!DesktopGroupDropDownEnabled)
            {
                // Replaces the base AddCommand with one that does nothing and whose CanExecute
                // always returns false.
                AddCommand = new RelayCommand(o => { }, o => false);
            }
        }

        public override IFilter Filter {
            get { return _filter; }
            set
            {
                _filter = (DesktopGroupFilter) value;
                if (_usingHostContextControllerAddress)
                {
                    _filter.AdminAddress = Controller;
                }
                else
                {
                    Controller = _filter.AdminAddress;
                }
                if (DesktopGroups == null)
                {
                    // Make sure something shows for the combo even if admin is absent.
                    DesktopGroups = new Dictionary<System.Guid, string> { { _filter.Uuid, _filter.FilterValue } };
                }
            }
        }

        public Guid FilterValue
        {
            get { return _filter.Uuid; }
            set
            {
                // Unlike the other filter editors, this writes and notifies even when the Guid is
                // unchanged.
                _filter.Uuid = value;
                OnPropertyChanged(() => FilterValue);
            }
        }

        public bool DesktopGroupsFilterDropDownOpen
        {
            get { return _desktopGroupsDropDownOpen; }
            set
            {
                _desktopGroupsDropDownOpen = value;
                OnPropertyChanged(() => DesktopGroupsFilterDropDownOpen);

                // Only opening triggers a load; closing just records the state.
                if (value)
                {
                    InitializeDesktopGroups();
                }
            }
        }

        public string Controller
        {
            get
            {
                return _controllerAddress;
            }
            set
            {
                _controllerAddress = value;
                _updateDesktopGroups = true;
                _filter.AdminAddress = value;
                OnPropertyChanged(() => Controller);
            }
        }

        public bool DesktopGroupDropDownEnabled
        {
            get { return PropertyBag.Get(() => DesktopGroupDropDownEnabled); }
            set { PropertyBag.Set(() => DesktopGroupDropDownEnabled, value); }
        }

        public bool ControllerEnabled
        {
            get { return PropertyBag.Get(() => ControllerEnabled); }
            set { PropertyBag.Set(() => ControllerEnabled, value); }
        }

        public IDictionary<Guid, string> DesktopGroups
        {
            get { return PropertyBag.Get(() => DesktopGroups); }
            set { PropertyBag.Set(() => DesktopGroups, value); }
        }

        private void InitializeDesktopGroups()
        {
            // Nothing to do unless Controller was written since the last attempt.
            if (_updateDesktopGroups == false)
            {
                return;
            }
            try
            {
                DesktopGroups = DesktopGroupFilter.ReadAllGroups(Controller, null);
            }
            catch (Exception ex)
            {
                // Deferred to the dispatcher at Send priority. Closing the drop-down re-enters
                // that setter with false, which skips loading, and then the message is shown.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    DesktopGroupsFilterDropDownOpen = false;
                    ShowErrorMessage(ex.Message);
                }), DispatcherPriority.Send);
            }
            finally
            {
                _updateDesktopGroups = false; // even if there was an error so we don't pester the admin server
            }
        }
    }
}
