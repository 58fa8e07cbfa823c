/*
 * Filter entry for an organizational unit filter: OrganizationalUnit reads and writes the filter's
 * DN, and the Browse command fills it from the directory service's unit picker. The same directory
 * service instance is given to the filter and used for browsing, and any exception from the picker
 * is shown as a no-domain error.
 */
using System;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    /// <summary>
    /// Organizational unit entry; the unit is picked through the directory service.
    /// </summary>
    public class OrgUnit : FilterBase
    {
        private OrgUnitFilter _filter;
        private readonly IActiveDirectoryService _activeDirectoryService;

        public OrgUnit(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            _activeDirectoryService = container.Resolve<IActiveDirectoryService>();
            // A fresh filter with default parameters; the Filter setter replaces it when a stored
            // entry is edited, and that setter raises no change notification.
            _filter = new OrgUnitFilter(new TransactionalPropertyBag(), new OrgUnitParameters(), _activeDirectoryService);
            BrowseCommand = new RelayCommand(o => Browse());
        }

        public override IFilter Filter
        {
            get { return _filter; }
            set { _filter = (OrgUnitFilter) value; }
        }

        public string OrganizationalUnit
        {
            get { return _filter.DN; }
            set
            {
                // Skipping equal values avoids a change notification and a redundant write when
                // the binding writes back the same DN.
                if (value != _filter.DN)
                {
                    _filter.DN = value;
                    OnPropertyChanged(() => OrganizationalUnit);
                }
            }
        }

        public ICommand BrowseCommand { get; private set; }

        private void Browse()
        {
            string dn;
            try
            {
                dn = _activeDirectoryService.ShowOUPicker(null);
            }
            catch (Exception)
            {
                ShowErrorMessage(FilterEditor.ResourceManager.GetString("OrgUnit_ErrorNoDomain"));
                return;
            }

            // Cancelling the picker gives no unit and leaves the entry as it was.
            if (!string.IsNullOrEmpty(dn))
            {
                OrganizationalUnit = dn;
            }
        }
    }
}
