/*
 * Gives read access to a TransactionalCollection by fetching its Items on every call instead of
 * keeping a copy. Counts, lookups and enumeration therefore follow the collection's current
 * contents, and no member here changes them.
 */
using System.Collections;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// A read-only live view of a transactional collection: it always shows the collection's
    /// current items.
    /// </summary>
    public class ReadOnlyTransactionalCollection<T> : IEnumerable<T>
    {
        /// <summary>
        /// This is not checked for null; a null collection is only noticed when a member first
        /// reads Items.
        /// </summary>
        private readonly TransactionalCollection<T> _collection;

        public ReadOnlyTransactionalCollection(TransactionalCollection<T> collection)
        {
            _collection = collection;
        }

        public int Count
        {
            get { return _collection.Items.Count; }
        }

        public T this[int index]
        {
            get { return _collection.Items[index]; }
        }

        public int IndexOf(T item)
        {
            return _collection.Items.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return _collection.Items.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _collection.Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
