using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Obrotro.GroupPolicy.Utilities.Workers
{
    /// <summary>
    /// Keeps the items of the target <see cref="LiveCollection{T}"/> that satisfy a predicate, in
    /// their original order.
    /// </summary>
    /// <typeparam name="T">Type of the target <see cref="LiveCollection{T}"/>'s items.</typeparam>
    internal class WhereWorker<T> : LiveCollection<T>
    {
        private readonly LiveCollection<T> _liveCollection;
        private readonly Func<T, bool> _predicate;

        internal WhereWorker(LiveCollection<T> innerCollection, Func<T, bool> predicate)
            : base(innerCollection, false)
        {
            _liveCollection = innerCollection;
            _predicate = predicate;
            Initialize();
        }

        protected override void OnUpdate()
        {
            _liveCollection.Update();
        }

        protected override LiveMode OnGetLiveMode()
        {
            return _liveCollection.LiveMode;
        }

        /// <summary>
        /// Refills this instance with the inner items that pass the predicate.
        /// </summary>
        void Initialize()
        {
            try
            {
                DisableUpdates();

                Clear();
                foreach (T item in InnerCollection)
                {
                    if (_predicate(item))
                    {
                        Add(item);
                    }
                }
            }
            finally
            {
                EnableUpdates();
            }
        }

        /// <summary>
        /// Refilters when a changed item no longer agrees with its membership.
        /// </summary>
        protected override void OnItemPropertyChanged(T sender, PropertyChangedEventArgs e)
        {
            if (_predicate(sender) != Contains(sender))
            {
                Initialize();
            }
        }

        protected override void OnInnerCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            base.OnInnerCollectionChanged(sender, e);
            Initialize();
        }
    }
}
