/*
 * Wraps a transactional collection of FilterNode items in a read-only view through
 * ReadOnlyTransactionalCollection.
 */
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    internal class ReadOnlyFilterCollection : ReadOnlyTransactionalCollection<FilterNode>
    {
        public ReadOnlyFilterCollection(TransactionalCollection<FilterNode> filters) 
            : base(filters)
        {
        }
    }
}
