/*
 * Wraps a dictionary without copying it, so every read goes to the wrapped instance and changes
 * made to that instance elsewhere show here. Each member that would change the contents, through
 * either interface, throws NotSupportedException. The non-generic Keys, Values and enumerator work
 * on snapshots, while the generic ones return the wrapped dictionary's own objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// A read-only view of a dictionary; lookups use the wrapped dictionary and its comparer.
    /// Through the non-generic interface a missing key reads as null.
    /// </summary>
    public class ReadOnlyDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IDictionary
    {
        /// <summary>
        /// One instance is shared by every use of this closed type. Its inner dictionary is
        /// reachable only through this view, so it stays empty.
        /// </summary>
        public static readonly ReadOnlyDictionary<TKey, TValue> Empty = new ReadOnlyDictionary<TKey, TValue>(new Dictionary<TKey, TValue>());

        private readonly IDictionary<TKey, TValue> _dictionary;

        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary)
        {
            if (dictionary == null)
                throw new ArgumentNullException("dictionary");
            _dictionary = dictionary;
        }

        /// <summary>
        /// A missing key throws whatever the wrapped dictionary throws, unlike the non-generic
        /// indexer.
        /// </summary>
        public TValue this[TKey key]
        {
            get { return _dictionary[key]; }
        }

        public int Count
        {
            get { return _dictionary.Count; }
        }

        public ICollection<TKey> Keys
        {
            get { return _dictionary.Keys; }
        }

        public ICollection<TValue> Values
        {
            get { return _dictionary.Values; }
        }

        public bool ContainsKey(TKey key)
        {
            return _dictionary.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _dictionary.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region IDictionary<TKey, TValue> (read-only)

        /// <summary>
        /// This indexer is reached only through an IDictionary&lt;TKey, TValue&gt; reference; reads
        /// go to the public indexer and writes throw.
        /// </summary>
        TValue IDictionary<TKey, TValue>.this[TKey key]
        {
            get { return this[key]; }
            set { throw new NotSupportedException(); }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get { return true; }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            return _dictionary.Contains(item);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            _dictionary.CopyTo(array, arrayIndex);
        }

        void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
        {
            throw new NotSupportedException();
        }

        bool IDictionary<TKey, TValue>.Remove(TKey key)
        {
            throw new NotSupportedException();
        }

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            throw new NotSupportedException();
        }

        void ICollection<KeyValuePair<TKey, TValue>>.Clear()
        {
            throw new NotSupportedException();
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IDictionary (read-only)

        object IDictionary.this[object key]
        {
            get
            {
                TValue value;
                // A null key, a key not of type TKey and a missing key all give null instead of
                // throwing. When TValue can hold null, a stored null looks the same as a missing
                // key.
                return key is TKey && _dictionary.TryGetValue((TKey)key, out value) ? (object)value : null;
            }
            set { throw new NotSupportedException(); }
        }

        ICollection IDictionary.Keys
        {
            // The keys are copied into a new list on every call, so the result is a snapshot that
            // later changes to the wrapped dictionary do not reach.
            get { return new List<TKey>(_dictionary.Keys); }
        }

        ICollection IDictionary.Values
        {
            get { return new List<TValue>(_dictionary.Values); }
        }

        bool IDictionary.IsReadOnly
        {
            get { return true; }
        }

        bool IDictionary.IsFixedSize
        {
            get { return true; }
        }

        bool IDictionary.Contains(object key)
        {
            return key is TKey && _dictionary.ContainsKey((TKey)key);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            // Enumerates a fresh Dictionary copy, whose enumerator supplies the
            // IDictionaryEnumerator; changes to the wrapped dictionary during the loop do not
            // affect it.
            return new Dictionary<TKey, TValue>(_dictionary).GetEnumerator();
        }

        void IDictionary.Add(object key, object value)
        {
            throw new NotSupportedException();
        }

        void IDictionary.Clear()
        {
            throw new NotSupportedException();
        }

        void IDictionary.Remove(object key)
        {
            throw new NotSupportedException();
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
            // Writes one DictionaryEntry per pair from index onward, in the wrapped dictionary's
            // enumeration order. If the array is too short, SetValue throws after the earlier
            // entries are written.
            foreach (var pair in _dictionary)
                array.SetValue(new DictionaryEntry(pair.Key, pair.Value), index++);
        }

        #endregion
    }
}
