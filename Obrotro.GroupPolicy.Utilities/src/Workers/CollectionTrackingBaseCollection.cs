/*
 * Abstract observable collection that holds a source collection and forwards the source's change
 * notifications to a subclass hook. The observable contents start empty, and filling them is left
 * to subclasses. LiveMode is read through a virtual method so subclasses can add their own flags.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Obrotro.GroupPolicy.Utilities.Workers
{
    public abstract class CollectionTrackingBaseCollection<T> : ObservableCollection<T>
    {
        private LiveMode _liveMode;

        protected CollectionTrackingBaseCollection(Collection<T> innerCollection)
        {
            if (innerCollection == null)
            {
                throw new ArgumentNullException("innerCollection");
            }
            InnerCollection = innerCollection;

            // Only sources that raise change notifications are tracked; otherwise the mode keeps
            // its default value and no handler is attached.
            INotifyCollectionChanged innerCollectionChanged = innerCollection as INotifyCollectionChanged;
            if (innerCollectionChanged != null)
            {
                innerCollectionChanged.CollectionChanged += _innerCollectionChanged;
                _liveMode = LiveMode.CollectionContents;
            }
        }

        protected Collection<T> InnerCollection { get; private set; }

        private void _innerCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnInnerCollectionChanged(sender, e);
        }

        protected abstract void OnInnerCollectionChanged(object sender, NotifyCollectionChangedEventArgs e);

        public LiveMode LiveMode { get { return OnGetLiveMode(); } }

        protected virtual LiveMode OnGetLiveMode()
        {
            return _liveMode;
        }
    }
}
