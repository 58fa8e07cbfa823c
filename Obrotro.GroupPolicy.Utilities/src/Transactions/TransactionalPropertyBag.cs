using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// Keyed values of a setting or model object that take part in transactions. Keys are given as
    /// text, taken from the calling property or from a property lambda. Change notices name the
    /// key and come from the host object.
    /// </summary>
    public sealed class TransactionalPropertyBag : INotifyPropertyChanged, IEnumerable<KeyValuePair<string, object>>
    {
        private readonly object _host;
        private readonly TransactionalState<InternalTransactionalPropertyBag> _state;

        public TransactionalPropertyBag()
            : this(null)
        {
        }

        public TransactionalPropertyBag(object host)
        {
            _host = host ?? this;
            _state = new TransactionalState<InternalTransactionalPropertyBag>(
                new InternalTransactionalPropertyBag(),
                source => new InternalTransactionalPropertyBag(source),
                (outer, copy) => outer.CopyStateFrom(copy),
                _host,
                OnPreparing);
        }

        /// <summary>
        /// Raised when a transaction that changed this bag is about to commit; a handler that
        /// throws stops the commit.
        /// </summary>
        public event EventHandler<EventArgs> Preparing;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { AddPropertyChangedHandler(_host, value); }
            remove { RemovePropertyChangedHandler(_host, value); }
        }

        public void AddPropertyChangedHandler(object sender, PropertyChangedEventHandler handler)
        {
            _state.Store.AddPropertyChangedHandler(sender, handler);
        }

        public void RemovePropertyChangedHandler(object sender, PropertyChangedEventHandler handler)
        {
            _state.Store.RemovePropertyChangedHandler(sender, handler);
        }

        /// <summary>
        /// Without a key, the name of the calling property; a missing key gives default(T).
        /// </summary>
        public T Get<T>([CallerMemberName] string key = null)
        {
            return Get(key, default(T));
        }

        public T Get<T>(string key, T defaultValue)
        {
            return _state.Read.Get(key, defaultValue);
        }

        public T Get<T>(Expression<Func<T>> property)
        {
            return Get(TypeInspection.NameOf(property), default(T));
        }

        public T Get<T>(Expression<Func<T>> property, T defaultValue)
        {
            return Get(TypeInspection.NameOf(property), defaultValue);
        }

        public T Set<T>(string key, T value)
        {
            _state.Write.Set(key, value);
            return value;
        }

        /// <summary>
        /// Keyed by the calling property. The last parameter is never used: it only makes
        /// Set("key", "text") pick the overload that takes the key first.
        /// </summary>
        public T Set<T>(T value, [CallerMemberName] string key = null, object unused = null)
        {
            return Set<T>(key, value);
        }

        public T Set<T>(Expression<Func<T>> property, T value)
        {
            return Set<T>(TypeInspection.NameOf(property), value);
        }

        public void Clear()
        {
            _state.Write.Clear();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _state.Read.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnPreparing()
        {
            if (Preparing != null)
                Preparing(_host, EventArgs.Empty);
        }
    }
}
