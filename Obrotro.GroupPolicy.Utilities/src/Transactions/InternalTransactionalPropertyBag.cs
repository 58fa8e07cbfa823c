/*
 * Stores named values for a transaction in a string-keyed dictionary and reports changes to
 * handlers kept as sender/handler pairs instead of a plain event delegate. Set raises a per-key
 * change, while Clear and CopyStateFrom replace the contents and raise one change with an empty
 * name. Whenever the current transaction is committing, notifications are queued on its Completed
 * event instead of being delivered at once, so listeners only see them after the commit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// This class <see cref="PropertyBag"/> encapsulates a lot of internal details 
    /// about tracking nested property bags in a transaction.
    /// </summary>
    public sealed class InternalTransactionalPropertyBag : INotifyPropertyChanged, IEnumerable<KeyValuePair<string, object>>
    {
        /// <summary>
        /// Each handler is kept with the sender it will be invoked with; handlers added through the
        /// PropertyChanged event use this bag as the sender.
        /// </summary>
        private readonly List<Pair<object, PropertyChangedEventHandler>> _propertyChangedEventHandlers = new List<Pair<object, PropertyChangedEventHandler>>();
        readonly Dictionary<string, object> _dictionary = new Dictionary<string, object>();

        public InternalTransactionalPropertyBag()
        {
        }

        /// <summary>
        /// Copies only the entries, not the handlers, and a null source gives an empty bag; both
        /// bags then hold the same value objects.
        /// </summary>
        public InternalTransactionalPropertyBag(InternalTransactionalPropertyBag source)
        {
            if (source != null)
            {
                foreach (KeyValuePair<string, object> pair in source._dictionary)
                {
                    _dictionary.Add(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Replaces rather than merges, so keys missing from source are removed, and listeners get
        /// a single empty-name notification instead of one per key.
        /// </summary>
        internal void CopyStateFrom(InternalTransactionalPropertyBag source)
        {
            _dictionary.Clear();

            foreach (KeyValuePair<string, object> pair in source._dictionary)
                _dictionary[pair.Key] = pair.Value;

            RaiseChangedEvent();
        }

        /// <summary>
        /// The default is returned only when the key is absent; a stored value is cast to T.
        /// </summary>
        internal T Get<T>(string key, T defaultValue)
        {
            object val;
            if (!_dictionary.TryGetValue(key, out val))
                return defaultValue;
            return (T)val;
        }

        internal void Set<T>(string key, T value)
        {
            object temp;
            // When the stored value equals the new one under T's default comparer, nothing is
            // stored and no notification is raised, so setting the same value again stays silent.
            if (_dictionary.TryGetValue(key, out temp) && EqualityComparer<T>.Default.Equals((T)temp, value))
                return;

            _dictionary[key] = value;
            OnPropertyChanged(key);
        }

        #region IEnumerable<KeyValuePair<string,object>> Members

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _dictionary.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        internal void Clear()
        {
            _dictionary.Clear();
            RaiseChangedEvent();
        }

        /// <summary>
        /// An empty property name tells listeners that any of the values may have changed.
        /// </summary>
        internal void RaiseChangedEvent()
        {
            OnPropertyChanged(string.Empty);
        }

        internal void ClearEventBindings()
        {
            _propertyChangedEventHandlers.Clear();
        }

        void OnPropertyChanged(string propertyName)
        {
            var args = new PropertyChangedEventArgs(propertyName);
            // Iterates over a snapshot, so handlers may add or remove handlers while being
            // notified.
            foreach (var valuePair in _propertyChangedEventHandlers.ToArray())
            {
                // While committing, each handler is subscribed to the transaction's Completed
                // event with the same args, so it runs only after the commit finishes.
                if (Transaction.Current.State == TransactionState.Committing)
                {
                    // The local copy gives each deferred delegate its own pair rather than the
                    // loop variable.
                    var valuePairLocal = valuePair;
                    Transaction.Current.Completed += delegate
                    {
                        valuePairLocal.Second.Invoke(valuePairLocal.First, args);
                    };
                }
                else
                    valuePair.Second.Invoke(valuePair.First, args);
            }
        }

        /// <summary>
        /// <see cref="PropertyBag"/> When using the INotifyPropertyChanged interface,
        /// it is best to implement it as an event so only classes that really need it will
        /// pay the virtual table hit.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { AddPropertyChangedHandler(this, value); }
            remove { RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// <see cref="PropertyBag"/> Since we derive from INotifyPropertyChanged, we have to implement this.
        /// </summary>
        public void AddPropertyChangedHandler(object sender, PropertyChangedEventHandler handler)
        {
            Debug.Assert(sender != null && handler != null, "You may not add a null INotifyPropertyChanged event handler.");
            _propertyChangedEventHandlers.Add(new Pair<object, PropertyChangedEventHandler>(sender, handler));
        }


        /// <summary>
        /// <see cref="PropertyBag"/> Since we derive from INotifyPropertyChanged, we have to implement this.
        /// </summary>
        public void RemovePropertyChangedHandler(object sender, PropertyChangedEventHandler handler)
        {
            Debug.Assert(sender != null && handler != null, "You may not remove a null INotifyPropertyChanged event handler.");
            _propertyChangedEventHandlers.Remove(new Pair<object, PropertyChangedEventHandler>(sender, handler));
        }
    }
}
