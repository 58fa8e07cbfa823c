/*
 * Presents a non-generic IList as IList<T> by delegating every member to it and casting items to
 * T, and re-raises the list's collection-change events so that WPF bindings see changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// This is an implementation of IList&lt;T&gt; that wraps a IList.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ListGenericAdapterCollection<T> : IList<T>, INotifyCollectionChanged
    {
        private readonly IList _baseList;

        public ListGenericAdapterCollection(IList baseList)
        {
            _baseList = baseList;

            // Events are forwarded only when the wrapped list itself raises them; otherwise this
            // adapter never raises CollectionChanged.
            var incc = _baseList as INotifyCollectionChanged;
            if (incc != null)
            {
                incc.CollectionChanged += NotifyCollectionChangedCollectionChanged;
            }
        }

        private void NotifyCollectionChangedCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
            {
                // The wrapped list is passed on as the sender, not this adapter.
                CollectionChanged(sender, e);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Cast is lazy, so an element that is not a T throws only when the enumeration reaches
            // it.
            return _baseList.Cast<T>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(T item)
        {
            _baseList.Add(item);
        }

        public void Clear()
        {
            _baseList.Clear();
        }

        public bool Contains(T item)
        {
            return _baseList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _baseList.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            // IList.Remove returns nothing, so presence is checked first to give the bool that
            // ICollection<T>.Remove must return; a missing item yields false and no change.
            bool contained = _baseList.Contains(item);
            _baseList.Remove(item);
            return contained;
        }

        public int Count
        {
            get  { return _baseList.Count;  }
        }

        public bool IsReadOnly
        {
            get { return _baseList.IsReadOnly;  }
        }

        public int IndexOf(T item)
        {
            return _baseList.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            _baseList.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _baseList.RemoveAt(index);
        }

        public T this[int index]
        {
            // The getter casts, so an element of another type throws InvalidCastException here.
            get { return (T)_baseList[index];}
            set { _baseList[index] = value; }
        }


        public event NotifyCollectionChangedEventHandler CollectionChanged;
    }
}
