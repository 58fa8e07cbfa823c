/*
 * View model for a client-name filter. Name maps straight onto the FilterValue string of a
 * ClientNameFilter, and the Filter setter expects a ClientNameFilter.
 */
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    public class ClientName : FilterBase
    {
        private ClientNameFilter _filter;

        public ClientName(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            _filter = new ClientNameFilter(new TransactionalPropertyBag(), new OptionalStringParameters());
        }

        public override IFilter Filter
        {
            get { return _filter; }
            set { _filter = (ClientNameFilter) value; }
        }

        public string Name
        {
            get { return _filter.FilterValue; }
            set
            {
                // Skipping equal values keeps a binding write-back from raising a redundant
                // PropertyChanged.
                if (value != _filter.FilterValue)
                {
                    _filter.FilterValue = value;
                    OnPropertyChanged(() => Name);
                }
            }
        }
    }
}
