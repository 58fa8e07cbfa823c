/*
 * View model for a client-IP filter. IPAddress reads and writes the FilterValue string of a
 * ClientIPFilter, and the Filter setter swaps in the filter being edited.
 */
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    public class ClientIP : FilterBase
    {
        private ClientIPFilter _filter;

        public ClientIP(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            _filter = new ClientIPFilter(new TransactionalPropertyBag(), new OptionalStringParameters());
        }

        public override IFilter Filter
        {
            get { return _filter; }
            set { _filter = (ClientIPFilter) value; }
        }

        public string IPAddress
        {
            get { return _filter.FilterValue; }
            set
            {
                // Notifies only on a real change; the text is stored exactly as given, with no
                // address parsing here.
                if (value != _filter.FilterValue)
                {
                    _filter.FilterValue = value;
                    OnPropertyChanged(() => IPAddress);
                }
            }
        }
    }
}
