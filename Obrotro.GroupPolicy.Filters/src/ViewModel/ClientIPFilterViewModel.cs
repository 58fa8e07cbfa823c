namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    /// <summary>
    /// View model of the ClientIP filter edit: holds the filter being edited.
    /// </summary>
    public class ClientIPFilterViewModel
    {
        private ClientIPFilter _filter;

        public IFilter Filter
        {
            get
            {
                // Created on first read; the value set must be a ClientIPFilter, or the cast throws.
                if (_filter == null)
                    _filter = new ClientIPFilter(new Utilities.Transactions.TransactionalPropertyBag(), new OptionalStringParameters());
                return _filter;
            }
            set
            {
                if (_filter != value)
                    _filter = (ClientIPFilter)value;
            }
        }
    }
}
