/*
 * Keeps the list inside a TransactionalState. Reads go through Items, which returns the state's
 * Read list, and each mutator takes the Write list, changes it, then raises
 * InternalCollectionChanged once. Handlers for CollectionChanged and PropertyChanged are kept on
 * the state's Store, with this collection as sender. The IList members cast their arguments and
 * forward to the generic ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// A list that takes part in transactions. CollectionChanged and PropertyChanged serve
    /// bindings (deferred to the end of a commit); InternalCollectionChanged is raised inside each
    /// change, so a handler can check or undo it and its exception reaches the caller.
    /// Serializes as a collection with DataContractSerializer.
    /// </summary>
    public class TransactionalCollection<T> : IList<T>, IList, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly TransactionalState<InternalTransactionalCollection<T>> _state;

        public TransactionalCollection()
        {
            // The state gets a fresh inner list, a function that copies a list from a source, and
            // a function that writes a copy's contents back into an outer list. It also gets this
            // collection as host and no prepare action.
            _state = new TransactionalState<InternalTransactionalCollection<T>>(
                new InternalTransactionalCollection<T>(),
                source => new InternalTransactionalCollection<T>(source),
                (outer, copy) => outer.CopyStateFrom(copy),
                this,
                null);
        }

        /// <summary>
        /// Raised synchronously by every change, with this collection as the sender.
        /// </summary>
        public event NotifyCollectionChangedEventHandler InternalCollectionChanged;

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // The collection keeps no delegate field; handlers live on whichever store
            // _state.Store returns when they are added or removed.
            add { _state.Store.AddCollectionChangedHandler(this, value); }
            remove { _state.Store.RemoveCollectionChangedHandler(this, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _state.Store.AddPropertyChangedHandler(this, value); }
            remove { _state.Store.RemovePropertyChangedHandler(this, value); }
        }

        internal InternalTransactionalCollection<T> Items
        {
            get { return _state.Read; }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public T this[int index]
        {
            get { return Items[index]; }
            set
            {
                // The old item is read before it is overwritten so the Replace event can carry
                // both; a bad index throws here, before any change or event.
                var items = _state.Write;
                T old = items[index];
                items[index] = value;
                OnInternalCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
            }
        }

        public void Add(T item)
        {
            // Inserting at the current count appends, so Add raises an Add event whose index is
            // the old count, for example 3 for a list of three.
            Insert(_state.Write.Count, item);
        }

        public void Insert(int index, T item)
        {
            _state.Write.Insert(index, item);
            OnInternalCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }

        public bool Remove(T item)
        {
            // Looks in the Write list, the one RemoveAt changes. Only the first equal item is
            // removed, and when none is found the method returns false without raising an event.
            int index = _state.Write.IndexOf(item);
            if (index < 0)
                return false;

            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            var items = _state.Write;
            T item = items[index];
            items.RemoveAt(index);
            OnInternalCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        }

        public void Move(int oldIndex, int newIndex)
        {
            var items = _state.Write;
            T item = items[oldIndex];
            items.Move(oldIndex, newIndex);
            // The argument order is item, new index, old index, as the Move constructor of
            // NotifyCollectionChangedEventArgs takes them.
            OnInternalCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, item, newIndex, oldIndex));
        }

        public void Clear()
        {
            _state.Write.Clear();
            // This is raised even when the list was already empty, and a Reset event carries no
            // removed items.
            OnInternalCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public int IndexOf(T item)
        {
            return Items.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return Items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            Items.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        /// <summary>
        /// Each public change raises exactly one event here, since Add goes through Insert and
        /// Remove goes through RemoveAt; by then the Write list already holds the change.
        /// </summary>
        private void OnInternalCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (InternalCollectionChanged != null)
                InternalCollectionChanged(this, e);
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region IList

        object IList.this[int index]
        {
            get { return this[index]; }
            // A value of another type fails the cast before anything changes.
            set { this[index] = (T)value; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        int IList.Add(object value)
        {
            // Count - 1 is the index of the item just appended.
            Add((T)value);
            return Count - 1;
        }

        bool IList.Contains(object value)
        {
            // null is T is always false, so for a null argument Contains gives false, IndexOf
            // gives -1 and Remove does nothing, even if the list holds null.
            return value is T && Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            return value is T ? IndexOf((T)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        void IList.Remove(object value)
        {
            if (value is T)
                Remove((T)value);
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)Items).CopyTo(array, index);
        }

        #endregion
    }
}
