namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    /// <summary>
    /// View model of the ClientName filter edit: holds the filter being edited.
    /// </summary>
    public class ClientNameFilterViewModel
    {
        private ClientNameFilter _filter;

        public IFilter Filter
        {
            get
            {
                // Created on first read; the value set must be a ClientNameFilter, or the cast throws.
                if (_filter == null)
                    _filter = new ClientNameFilter(new Utilities.Transactions.TransactionalPropertyBag(), new OptionalStringParameters());
                return _filter;
            }
            set
            {
                if (_filter != value)
                    _filter = (ClientNameFilter)value;
            }
        }
    }
}
