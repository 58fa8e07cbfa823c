/*
 * Wraps a HashSet built with the given comparer and exposes it as an ICollection that raises
 * CollectionChanged, so bound views can follow a set. Only Add, Remove and Clear change it. Every
 * notice goes through OnCollectionChanged and is raised on the calling thread after the set has
 * already changed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// A set that reports its changes: Add and Remove with the item, Clear as Reset. A call that
    /// changes nothing reports nothing.
    /// </summary>
    public class ObservableHashSet<T> : ICollection<T>, INotifyCollectionChanged
    {
        private readonly HashSet<T> _set;

        public ObservableHashSet(IEqualityComparer<T> comparer)
        {
            // A null comparer gives the default equality of T.
            _set = new HashSet<T>(comparer);
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count
        {
            get { return _set.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            if (_set.Add(item))
            {
                // The Add notice carries no index, since a set keeps no order.
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
            }
        }

        public bool Remove(T item)
        {
            if (!_set.Remove(item))
            {
                return false;
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item));
            return true;
        }

        public void Clear()
        {
            if (_set.Count == 0)
            {
                return;
            }

            _set.Clear();
            // Reset carries no items, so listeners must read the whole set again.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool Contains(T item)
        {
            return _set.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _set.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _set.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Copying the delegate first keeps a handler removed on another thread from leaving a
            // null to invoke.
            var handler = CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
