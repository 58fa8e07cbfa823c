/*
 * Keeps an observable copy of a source collection in step with it. The constructor and Update
 * refill the copy from the source, and single-item changes reported by the source are replayed at
 * the same index. A nesting counter suppresses CollectionChanged while a refill runs, then raises
 * one Reset when the outermost suppression ends. After mirroring a change, the base class rewires
 * item subscriptions; item property changes are ignored here.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities.Workers;

namespace Obrotro.GroupPolicy.Utilities
{
    public class LiveCollection<T> : ItemTrackingBaseCollection<T>
    {
        /// <summary>
        /// When false, source changes are not mirrored into this collection and only the inherited
        /// item wiring reacts to them.
        /// </summary>
        private bool _managesOwnState;
        /// <summary>
        /// Nesting depth of DisableUpdates calls; CollectionChanged is raised only while this is
        /// zero.
        /// </summary>
        private int _disableCollectionChangedEventsCount;

        public LiveCollection(Collection<T> wrappedCollection) : this(wrappedCollection, true)
        {
        }

        internal LiveCollection(Collection<T> wrappedCollection, bool managesOwnState) : base ( wrappedCollection )
        {
            _managesOwnState = managesOwnState;

            // The base ObservableCollection starts empty, so this copies the source in; the
            // counter is zero here, so each Add raises its own event.
            Clear();
            foreach (T item in InnerCollection)
            {
                Add(item);
            }
        }

        public void Update()
        {
            OnUpdate();
        }

        protected virtual void OnUpdate()
        {
            InternalUpdate();
        }

        private void InternalUpdate()
        {
            try
            {
                // Listeners see a single Reset from EnableUpdates in the finally block instead of
                // one event per cleared or added item, even if an Add throws.
                DisableUpdates();
                Clear();
                foreach (T item in InnerCollection)
                {
                    Add(item);
                }
            }
            finally
            {
                EnableUpdates();
            }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_disableCollectionChangedEventsCount == 0)
            {
                base.OnCollectionChanged(e);
            }
        }

        protected void DisableUpdates()
        {
            _disableCollectionChangedEventsCount++;
        }

        protected void EnableUpdates()
        {
            // Rejects an Enable without a matching Disable, which would drive the count negative.
            if (_disableCollectionChangedEventsCount < 1)
            {
                throw new InvalidOperationException();
            }

            _disableCollectionChangedEventsCount--;

            // Only the outermost Enable announces the refill, e.g. two Disables then two Enables
            // raise one Reset, on the second Enable.
            if (_disableCollectionChangedEventsCount == 0)
            {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected override void OnItemPropertyChanged(T sender, PropertyChangedEventArgs e)
        {
        }

        protected override void OnInnerCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_managesOwnState)
            {
                // Each case applies the event's first item at the index the source reported,
                // keeping positions aligned with the source.
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        base.Insert(e.NewStartingIndex, (T) e.NewItems[0]);
                        break;
                    case NotifyCollectionChangedAction.Move:
                        Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        RemoveAt(e.OldStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        this[e.NewStartingIndex] = (T)e.NewItems[0];
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // Refills from the source; the wiring is still rebuilt by the base call
                        // below.
                        InternalUpdate();
                        break;
                }
            }
            base.OnInnerCollectionChanged(sender, e);
        }
    }
}
