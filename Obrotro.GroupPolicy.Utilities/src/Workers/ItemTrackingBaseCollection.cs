/*
 * Extends source tracking with per-item change tracking. From T it picks one way to hear item
 * property changes, subscribes to every source item on construction, and keeps those subscriptions
 * in step with the source's add, remove, replace and reset notifications. Each change heard
 * reaches the abstract OnItemPropertyChanged as a PropertyChangedEventArgs. The reported LiveMode
 * combines the item flag with the base class's collection flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Obrotro.GroupPolicy.Utilities.Workers
{
    public abstract class ItemTrackingBaseCollection<T> : CollectionTrackingBaseCollection<T>
    {
        private LiveMode _liveMode;

        private WiringType _wiringType;
        /// <summary>
        /// Items currently subscribed; needed because a Reset notification carries no old items, so
        /// the subscriptions to drop must be remembered here.
        /// </summary>
        private List<T> _wiredItems = new List<T>();
        private PropertyDescriptorCollection _propertyDescriptors;

        private enum WiringType
        {
            None,
            INotifyPropertyChanged,
            CustomTypeDescriptor
        }

        protected ItemTrackingBaseCollection(Collection<T> innerCollection) : base(innerCollection)
        {
            InitiailizeWiringType();
            WireAll();
        }

        private void InitiailizeWiringType()
        {
            _wiringType = WiringType.None;
            // A type implementing both interfaces is wired through its type descriptor, since that
            // check comes first.
            if (typeof (ICustomTypeDescriptor).IsAssignableFrom(typeof (T)))
            {
                _wiringType = WiringType.CustomTypeDescriptor;
            }
            else if (typeof (INotifyPropertyChanged).IsAssignableFrom(typeof (T)))
            {
                _wiringType = WiringType.INotifyPropertyChanged;
            }

            if (_wiringType != WiringType.None)
            {
                _liveMode = LiveMode.ItemContents;
            }
        }

        protected override LiveMode OnGetLiveMode()
        {
            return _liveMode | base.OnGetLiveMode();
        }

        private void WireAll()
        {
            if (_wiringType != WiringType.None)
            {
                foreach (T t in InnerCollection)
                {
                    Wire(t);        
                }
            }
        }

        private void UnwireAll()
        {
            // Iterates a copy because Unwire removes each item from _wiredItems, and changing a
            // List during a foreach over it throws.
            foreach (T t in _wiredItems.ToArray())
            {
                Unwire(t);
            }
            _wiredItems.Clear();
        }

        protected void Wire(T item)
        {
            if (_wiringType == WiringType.None)
            {
                return;
            }

            if (_wiringType == WiringType.CustomTypeDescriptor)
            {
                // Every property descriptor of the item gets a value-changed handler, so a change
                // to any of its properties is reported.
                _propertyDescriptors = TypeDescriptor.GetProperties(item);
                foreach (PropertyDescriptor descriptor in _propertyDescriptors)
                {
                    descriptor.AddValueChanged(item, _itemValueChanged);
                }
            }

            if (_wiringType == WiringType.INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)item).PropertyChanged += _itemPropertyChanged;
            }
            // Wiring an item twice records it twice; Unwire's List.Remove drops one occurrence per
            // call.
            _wiredItems.Add(item);
        }

        protected void Unwire(T item)
        {
            if (_wiringType == WiringType.None)
            {
                return;
            }

            if (_wiringType == WiringType.CustomTypeDescriptor)
            {
                foreach (PropertyDescriptor descriptor in _propertyDescriptors)
                {
                    descriptor.RemoveValueChanged(item, _itemValueChanged);
                }
            }

            if (_wiringType == WiringType.INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)item).PropertyChanged -= _itemPropertyChanged;
            }
            _wiredItems.Remove(item);
        }

        private void _itemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnItemPropertyChanged((T)sender, e);
        }

        private void _itemValueChanged(object sender, EventArgs e)
        {
            // An empty property name is the usual signal that any property may have changed, since
            // the descriptor callback doesn't name one.
            OnItemPropertyChanged((T)sender, new PropertyChangedEventArgs(string.Empty));
        }

        protected abstract void OnItemPropertyChanged(T sender, PropertyChangedEventArgs e);

        protected override void OnInnerCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only the first entry of NewItems or OldItems is wired or unwired; Move keeps the
            // same items, so it needs no change.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    Wire((T)e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    Unwire((T)e.OldItems[0]);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    Unwire((T)e.OldItems[0]);
                    Wire((T)e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Drops every remembered subscription, then subscribes to whatever the source
                    // now holds.
                    UnwireAll();
                    WireAll();
                    break;
            }
        }
    }
}
