using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    /// <summary>
    /// This class <see cref="ObservableCollection{T}"/> encapsulates a lot of 
    /// internal details about tracking nested collections in a transaction.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class InternalTransactionalCollection<T> : ObservableCollection<T>, INotifyPropertyChanged, INotifyCollectionChanged
    {
        internal object Host
        {
            get;
            set;
        }

        bool _disableEvents;
        public InternalTransactionalCollection()
        {
        }

        public InternalTransactionalCollection(IEnumerable<T> source)
            : base(source)
        {

        }

        /// <summary>
        /// Handlers are kept as sender and delegate pairs rather than in an event field, so that
        /// they can be replayed later with the sender they were registered with.
        /// </summary>
        readonly List<Pair<object, NotifyCollectionChangedEventHandler>> _collectionChangedHandlers = new List<Pair<object, NotifyCollectionChangedEventHandler>>();
        readonly List<Pair<object, PropertyChangedEventHandler>> _propertyChangedHandlers = new List<Pair<object, PropertyChangedEventHandler>>();

        /// <summary>
        /// Drops every subscriber, including ones added through the public events; no notice is
        /// sent.
        /// </summary>
        internal void ClearBindings()
        {
            _collectionChangedHandlers.Clear();
            _propertyChangedHandlers.Clear();
        }

        /// <summary>
        /// Use this method to copy a collection about to be committed over the values
        /// in the real collection
        /// </summary>
        /// <param name="source"></param>
        internal void CopyStateFrom(InternalTransactionalCollection<T> source)
        {
            // Use _disableEvents to suppress change events
            // during this process.
            _disableEvents = true;

            // Clear and Add would each raise events; with _disableEvents set they are dropped, and
            // one Reset is raised at the end instead.
            this.Clear();
            foreach (var item in source)
            {
                Add(item);
            }

            // If Add throws, this flag stays true and the collection stays silent from then on.
            _disableEvents = false;

            RaiseChangedEvents();
        }

        /// <summary>
        /// Used to raise the Changed events after _disableEvents has been set to false
        /// to reflect what we did.
        /// </summary>
        internal void RaiseChangedEvents()
        {
            // Reset rather than Add or Remove because the individual changes were suppressed, so
            // listeners must reread the whole list.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            // An empty property name tells listeners that every property may have changed.
            OnPropertyChanged(new PropertyChangedEventArgs(string.Empty));
        }


        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_disableEvents)
                return;

            // Fire the event
            foreach (var valuePair in _collectionChangedHandlers.ToArray())
            {
                // While the current transaction is committing, each handler is queued on
                // Completed, so listeners only see the new state once the commit has finished;
                // outside a commit it is called at once.
                if (Transaction.Current.State == TransactionState.Committing)
                {
                    // A local copy so that each queued delegate captures its own pair.
                    var valuePairLocal = valuePair;
                    Transaction.Current.Completed += delegate
                    {
                        valuePairLocal.Second.Invoke(valuePairLocal.First, e);
                    };
                }
                else
                    valuePair.Second.Invoke(valuePair.First, e);
            }
        }

        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// Since we derive from INotifyCollectionChanged, we have to implement this.
        /// </summary>
        public void AddCollectionChangedHandler(object sender, NotifyCollectionChangedEventHandler handler)
        {
            _collectionChangedHandlers.Add(new Pair<object, NotifyCollectionChangedEventHandler>(sender, handler));
        }


        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// </summary>
        public void RemoveCollectionChangedHandler(object sender, NotifyCollectionChangedEventHandler handler)
        {
            Pair<object, NotifyCollectionChangedEventHandler> valuePair = new Pair<object, NotifyCollectionChangedEventHandler>(sender, handler);
            // Removal needs a pair equal to the one added, with the same sender and delegate; an
            // unknown pair is ignored.
            if (_collectionChangedHandlers.Contains(valuePair))
                _collectionChangedHandlers.Remove(valuePair);
        }

        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// </summary>
        public new event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // Registers with this collection as the sender, so the base class event is bypassed
            // and only the pair list receives notices.
            add { AddCollectionChangedHandler(this, value); }
            remove { RemoveCollectionChangedHandler(this, value); }
        }


        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (_disableEvents)
                return;

            // Fire the event
            foreach (var valuePair in _propertyChangedHandlers.ToArray())
            {
                // Same deferral as for collection changes: during a commit the notice waits for
                // Completed.
                if (Transaction.Current.State == TransactionState.Committing)
                {
                    var valuePairLocal = valuePair;
                    Transaction.Current.Completed += delegate
                    {
                        valuePairLocal.Second.Invoke(valuePairLocal.First, e);
                    };
                }
                else
                    valuePair.Second.Invoke(valuePair.First, e);
            }
        }

        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// Since we derive from INotifyCollectionChanged, we have to implement this.
        /// </summary>
        public void AddPropertyChangedHandler(object sender, PropertyChangedEventHandler handler)
        {
            _propertyChangedHandlers.Add(new Pair<object, PropertyChangedEventHandler>(sender, handler));
        }


        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// </summary>
        public void RemovePropertyChangedHandler(object sender, PropertyChangedEventHandler handler)
        {
            Pair<object, PropertyChangedEventHandler> valuePair = new Pair<object, PropertyChangedEventHandler>(sender, handler);
            if (_propertyChangedHandlers.Contains(valuePair))
                _propertyChangedHandlers.Remove(valuePair);
        }

        /// <summary>
        /// <see cref="ObservableCollection{T}"/>
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged
        {
            add { AddPropertyChangedHandler(this, value); }
            remove { RemovePropertyChangedHandler(this, value); }
        }
    }
}
