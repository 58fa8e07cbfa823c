using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Utilities.Workers
{
    /// <summary>
    /// Sorts the items in the target <see cref="LiveCollection{T}"/> based on a given keySelector and comparer.
    /// </summary>
    /// <typeparam name="T">Type of the target <see cref="LiveCollection{T}"/>'s items.</typeparam>
    /// <typeparam name="TKey">Type of the items that identifies a unique key inside the target <see cref="LiveCollection{T}"/>'s items.</typeparam>
    internal class OrderByWorker<T, TKey> : LiveCollection<T>
    {
        private LiveCollection<T> _liveCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderByWorker{T,TKey}"/> class.
        /// </summary>
        /// <param name="innerCollection">The collection whose items will be sorted into the target.</param>
        /// <param name="keySelector">A function to extract a key from an element.</param>
        /// <param name="comparer">An <see cref="IComparer{T}"/> to compare keys.</param>
        internal OrderByWorker(LiveCollection<T> innerCollection, Func<T, TKey> keySelector, IComparer<TKey> comparer)
            : base(innerCollection)
        {
            _comparer = new OrderByComparer(keySelector, comparer);
            _liveCollection = innerCollection;
            // The comparer must be set before Initialize, which sorts with it.
            Initialize();
        }

        /// <summary>
        /// Updates the inner collection.
        /// </summary>
        protected override void OnUpdate()
        {
            _liveCollection.Update();
        }

        /// <summary>
        /// Returns the live mode of the inner <see cref="LiveCollection{T}"/>.
        /// </summary>
        protected override LiveMode OnGetLiveMode()
        {
            return _liveCollection.LiveMode;
        }

        /// <summary>
        /// Initializes this instance by copying all items from its inner collection, then sorting them.
        /// </summary>
        void Initialize()
        {
            try
            {
                // Updates stay off while the list is rebuilt and are switched back on even if
                // sorting or a key selector throws.
                DisableUpdates();

                Clear();

                T[] items = new T[InnerCollection.Count];
                // Copies the inner items into an array of the same length so they can be sorted
                // without changing the inner collection.
                Array.Copy(InnerCollection.ToArray(), items, InnerCollection.Count);

                Array.Sort(items, _comparer);

                foreach (T item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                EnableUpdates();
            }
        }

        /// <summary>
        /// Resorts this instance when a property of the given item changed and it is no longer in order.
        /// </summary>
        /// <param name="sender">The sender of the <see cref="INotifyPropertyChanged.PropertyChanged"/> event.</param>
        /// <param name="e">A <see cref="PropertyChangedEventArgs"/>, containing the PropertyChanged event arguments.</param>
        protected override void OnItemPropertyChanged(T sender, PropertyChangedEventArgs e)
        {
            var oldIndex = IndexOf(sender);

            // An item still no greater than its right neighbour and no smaller than its left one
            // stays put, so only moved items are reinserted. At index 0 or the last index the
            // missing neighbour counts as in order.
            if ((oldIndex == 0) || _comparer.Compare(this[oldIndex - 1], sender) <= 0)
                if (oldIndex == this.Count - 1 || _comparer.Compare(sender, this[oldIndex + 1]) <= 0)
                    return;

            Remove(sender);
            InsertNewItem(sender);

            base.OnItemPropertyChanged(sender, e);
        }

        /// <summary>
        /// Resort this instance when the inner collection is changed.
        /// </summary>
        /// <param name="sender">The sender of the <see cref="INotifyCollectionChanged.CollectionChanged"/> event.</param>
        /// <param name="e">A <see cref="NotifyCollectionChangedEventArgs"/>, containing the CollectionChanged event arguments.</param>
        protected override void OnInnerCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Only the first new or old item is handled, so each change is expected to
                    // carry a single item.
                    InsertNewItem((T) e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    Remove((T) e.OldItems[0]);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    Remove((T) e.OldItems[0]);
                    InsertNewItem((T) e.NewItems[0]);
                    break;
                // Position in the inner collection does not affect sort order, so a move needs no
                // change here.
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // After a reset the whole list is copied and sorted again.
                    Initialize();
                    break;
            }
        }

        void InsertNewItem(T newItem)
        {
            // BinarySearch relies on the list already being sorted by the same comparer. A
            // negative result is the complement of the insertion point, e.g. -3 means insert at 2;
            // on an equal key the new item goes at the found index.
            var index = Array.BinarySearch(this.ToArray(), newItem, _comparer);

            if (index < 0)
                Insert(~index, newItem);
            else
                Insert(index, newItem);
        }

        OrderByComparer _comparer
        {
            get;
            set;
        }

        private class OrderByComparer : IComparer<T>
        {
            private Func<T, TKey> _keySelector;
            private IComparer<TKey> _comparer;

            internal OrderByComparer(Func<T, TKey> keySelector, IComparer<TKey> comparer)
            {
                if (keySelector == null)
                {
                    throw new ArgumentNullException("keySelector");
                }

                _keySelector = keySelector;

                // With no comparer given, keys use their default ordering.
                if (comparer == null)
                {
                    _comparer = Comparer<TKey>.Default;
                }
                else
                {
                    _comparer = comparer;
                }
            }

            public int Compare(T x, T y)
            {
                return _comparer.Compare(_keySelector(x), _keySelector(y));
            }
        }
    }
}
