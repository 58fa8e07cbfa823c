namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    /// <summary>
    /// View model of the AccessControl filter edit: holds the filter being edited.
    /// </summary>
    public class AccessControlFilterViewModel
    {
        private AccessControlFilter _filter;

        public IFilter Filter
        {
            get
            {
                // Created on first read; the value set must be a AccessControlFilter, or the cast throws.
                if (_filter == null)
                    _filter = new AccessControlFilter(new Utilities.Transactions.TransactionalPropertyBag(), new AccessControlParameters());
                return _filter;
            }
            set
            {
                if (_filter != value)
                    _filter = (AccessControlFilter)value;
            }
        }
    }
}
