/*
 * Filter entry for a user filter: Name reads and writes the filter's value, either typed into the
 * bound field or taken from the directory service's user picker through Browse. The directory
 * service instance is shared between the filter and the picker.
 */
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    /// <summary>
    /// User or group entry; the account is typed or picked through the directory service.
    /// </summary>
    public class UserOrGroup : FilterBase
    {
        private UserFilter _filter;
        private readonly IActiveDirectoryService _activeDirectoryService;

        public UserOrGroup(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            _activeDirectoryService = container.Resolve<IActiveDirectoryService>();
            // The Filter setter later swaps this default filter for a stored one without raising a
            // change notification for Name.
            _filter = new UserFilter(new TransactionalPropertyBag(), new OptionalStringParameters(), _activeDirectoryService);
            BrowseCommand = new RelayCommand(o => Browse());
        }

        public override IFilter Filter
        {
            get { return _filter; }
            set { _filter = (UserFilter) value; }
        }

        public string Name
        {
            get { return _filter.FilterValue; }
            set
            {
                // Equal values are ignored, so a binding write-back neither raises a Name change
                // nor touches the filter.
                if (value != _filter.FilterValue)
                {
                    _filter.FilterValue = value;
                    OnPropertyChanged(() => Name);
                }
            }
        }

        public ICommand BrowseCommand { get; private set; }

        private void Browse()
        {
            // Single selection: only the first picked account counts.
            var picked = _activeDirectoryService.ShowUserPicker(null, false);
            // A null or empty pick list leaves Name unchanged.
            if (picked != null && picked.Count > 0)
            {
                Name = picked[0].Name;
            }
        }
    }
}
