using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// Manages the updating of the IsHeaderChecked and CheckedItems property of a ObrotroListView
    /// </summary>
    internal class ListSupport
    {
        /// <summary>
        /// The list control this instance keeps in step; never null, and shared by every handler
        /// below.
        /// </summary>
        private readonly IObrotroListControl _listControl;
        /// <summary>
        /// Every item whose IsCheckedChangedViaProperty and IsEnabledChanged events are hooked; the
        /// header state is computed from this set, not from Items.
        /// </summary>
        private readonly HashSet<ViewModelBase> _viewModelChangeListenedTo = new HashSet<ViewModelBase>();
        /// <summary>
        /// If true the items are currently being checked or unchecked from the header
        /// </summary>
        private bool _updatingHeaderCheckBox;
        /// <summary>
        /// Set while UpdateHeaderChecked writes IsHeaderChecked, so the resulting header change is
        /// not treated as a user click that would overwrite every item.
        /// </summary>
        private bool _updatingItemCheckBox;
        /// <summary>
        /// Set while this class edits CheckedItems itself, so its own Add, Remove and Clear calls
        /// are ignored by OnCheckItemsChanged.
        /// </summary>
        private bool _updatingCheckItems;

        public ListSupport(IObrotroListControl listControl)
        {
            if (listControl == null) throw new ArgumentNullException("listControl");
            _listControl = listControl;
        }

        /// <summary>
        /// If the first item in the list has IsChecked = false, makes all of them IsChecked = true.
        /// If the first item in the list does have IsChecked = true, makes all of them IsChecked = false.
        /// If the first item in the list has IsChecked = null, makes all of them IsChecked = false.
        /// </summary>
        public static void ToggleSelectedItemsCheckedState(IEnumerable selection)
        {
            // Only the first enabled item decides the target state; later items are forced to
            // match it even if they differ.
            bool hasCheckedValue = false;
            bool setCheckedToTrue = false;
            foreach (var item in selection.OfType<ViewModelBase>().Where(vmb => vmb.IsEnabled))
            {
                if (!hasCheckedValue)
                {
                    hasCheckedValue = true;
                    bool? value = item.IsChecked;
                    // Null (indeterminate) and true both give false, so a mixed or checked first
                    // item unchecks the whole selection; an empty or all-disabled selection
                    // changes nothing.
                    setCheckedToTrue = value == false;
                }
                item.IsChecked = setCheckedToTrue;
            }
        }

        /// <summary>
        /// Called when the user changes the IsChecked of the header.
        /// </summary>
        internal void OnHeaderCheckedChanged()
        {
            //when we make the checkboxes update we are not doing it in response to a user click
            if (_updatingItemCheckBox)
            {
                return;
            }

            _updatingHeaderCheckBox = true;
            // An indeterminate header is treated as unchecked, so every enabled item is cleared.
            bool nonNullIsCheckedValue = _listControl.IsHeaderChecked ?? false;
            foreach (var item in _listControl.Items.Cast<ViewModelBase>().Where(item => item.IsEnabled))
            {
                // Each assignment raises ItemIsCheckedChanged, which updates CheckedItems; the
                // header is not recomputed per item because _updatingHeaderCheckBox is set.
                item.IsChecked = nonNullIsCheckedValue;
            }

            // Cleared only after the loop; an exception from an item setter leaves it set and
            // every later item change would skip UpdateHeaderChecked.
            _updatingHeaderCheckBox = false;
        }

        /// <summary>
        /// Fired when the CheckedItems collection property changes.
        /// Hooks up the CheckItemsChanged event.
        /// </summary>
        internal void OnCheckedItemsCollectionChanged(DependencyPropertyChangedEventArgs e)
        {
            //unhook from the old collection
            if (e.OldValue != null)
            {
                var oldCollection = e.OldValue as INotifyCollectionChanged;
                if (oldCollection != null)
                {
                    oldCollection.CollectionChanged -= OnCheckItemsChanged;
                    // Unhooking items also removes each one from CheckedItems and clears the
                    // listened-to set, so AddListeners below starts from scratch.
                    RemoveAllListeners();
                }
            }

            //hook to the new collection
            var newCollection = _listControl.CheckedItems as INotifyCollectionChanged;
            if (newCollection != null)
            {
                newCollection.CollectionChanged += OnCheckItemsChanged;
                // Rehooks every item and re-adds the checked ones to the new collection.
                AddListeners(_listControl.Items);
            }
        }

        private void OnCheckItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_updatingCheckItems) return;
        }

        /// <summary>
        /// Fired whenever Model.IsChecked is changed on an item
        /// </summary>
        private void ItemIsCheckedChanged(object sender, EventArgs e)
        {
            var viewModelBase = sender as ViewModelBase;
            // Only ViewModelBase instances are ever hooked, so any other sender breaks the
            // invariant.
            if (viewModelBase == null) throw new ArgumentException("Can only be fired from a ViewModelBase", "sender");

            // With no CheckedItems collection there is nothing to keep in step, and the header is
            // not updated either.
            if (_listControl.CheckedItems == null) return;
            //we don't care about disabled items
            if (viewModelBase.IsEnabled == false) return;

            // An indeterminate item counts as unchecked for CheckedItems, although
            // UpdateHeaderChecked counts it as checked.
            bool isChecked = viewModelBase.IsChecked ?? false;
            if (isChecked)
            {
                AddItemToCheckedItems(viewModelBase);
            }
            else
            {
                RemovedItemFromCheckedItems(viewModelBase);
            }

            // During a header-driven sweep the header already holds the intended value and
            // recomputing per item would be wasted.
            if (_updatingHeaderCheckBox) return;
            UpdateHeaderChecked();
        }

        /// <summary>
        /// Fired when IsEnabled is changed on an item.
        /// </summary>
        private void ItemIsEnabledChanged(object sender, EventArgs e)
        {
            var viewModelBase = sender as ViewModelBase;
            if (viewModelBase == null) throw new ArgumentException("Can only be fired from a ViewModelBase", "sender");

            if (_listControl.CheckedItems == null) return;

            // CheckedItems only ever holds enabled, checked items, so enabling adds and disabling
            // removes a checked item.
            if (viewModelBase.IsEnabled)
            {
                //now enabled
                bool isChecked = viewModelBase.IsChecked ?? false;
                if (isChecked)
                {
                    AddItemToCheckedItems(viewModelBase);
                }
            }
            else
            {
                //no longer enabled
                bool isChecked = viewModelBase.IsChecked ?? false;
                if (isChecked)
                {
                    RemovedItemFromCheckedItems(viewModelBase);
                }
            }
            // The header always follows enable changes, because the set of enabled items it is
            // computed from has changed.
            UpdateHeaderChecked();
        }

        /// <summary>
        /// Sets IsHeaderChecked based on the current state of the viewmodels in this list
        /// </summary>
        private void UpdateHeaderChecked()
        {
            if (_listControl.CheckedItems == null) return;

            // Guards the IsHeaderChecked writes below from looping back through
            // OnHeaderCheckedChanged.
            _updatingItemCheckBox = true;

            //get the viewmodels that active checkboxes (ie are enabled)
            var enabledViewModels = _viewModelChangeListenedTo.Where(vm => vm.IsEnabled).ToList();

            // Null counts as checked here, so one indeterminate item among unchecked ones makes
            // the header indeterminate; for example 2 enabled, 1 null, 1 false gives 1 of 2, so
            // null.
            int totalCheckedViewModels = enabledViewModels.Count(vm => vm.IsChecked ?? true);

            // With no enabled items the count is 0 and the header shows false rather than true.
            if (totalCheckedViewModels == 0)
            {
                _listControl.IsHeaderChecked = false;
            }
            else if (totalCheckedViewModels == enabledViewModels.Count())
            {
                _listControl.IsHeaderChecked = true;
            }
            else
            {
                _listControl.IsHeaderChecked = null;
            }
            _updatingItemCheckBox = false;
        }

        /// <summary>
        /// Fired when the Items list has changed
        /// </summary>
        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Move reorders only, so it needs no listener change; Replace hooks the new
                    // items before unhooking the old ones.
                    AddListeners(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveListeners(e.OldItems);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    AddListeners(e.NewItems);
                    RemoveListeners(e.OldItems);
                    break;

                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset carries no item lists, so everything is unhooked and the current Items
                    // are hooked again.
                    RemoveAllListeners();
                    AddListeners(_listControl.Items);
                    break;
            }
        }

        /// <summary>
        /// Removes event handlers from properties on all items that had been added so far
        /// </summary>
        private void RemoveAllListeners()
        {
            foreach (var viewModelBase in _viewModelChangeListenedTo)
            {
                viewModelBase.IsCheckedChangedViaProperty -= ItemIsCheckedChanged;
                viewModelBase.IsEnabledChanged -= ItemIsEnabledChanged;
                // Keeps CheckedItems from holding items that are no longer listened to.
                RemovedItemFromCheckedItems(viewModelBase);
            }
            _viewModelChangeListenedTo.Clear();

            UpdateHeaderChecked();
        }

        /// <summary>
        /// Hooks up events to any viewmodelbases in the addedviewmodels
        /// </summary>
        private void AddListeners(IList addedViewModels)
        {
            //any new added viewModelBases must have the IsCheckedChanged event added
            foreach (var viewModelBase in addedViewModels.OfType<ViewModelBase>())
            {
                // Already-hooked items are skipped, so later new items in the same batch are still
                // hooked.
                if (_viewModelChangeListenedTo.Contains(viewModelBase)) continue;

                viewModelBase.IsCheckedChangedViaProperty += ItemIsCheckedChanged;
                viewModelBase.IsEnabledChanged += ItemIsEnabledChanged;
                _viewModelChangeListenedTo.Add(viewModelBase);

                //if the new viewmodelbase is already checked and enabled it gets added to checkeditems
                bool isChecked = viewModelBase.IsChecked ?? false;
                if (isChecked && viewModelBase.IsEnabled)
                {
                    AddItemToCheckedItems(viewModelBase);
                }
            }
            // Called once per batch rather than per item.
            UpdateHeaderChecked();
        }

        /// <summary>
        /// Removes event handlers from any ViewModelBase in the removedViewModels
        /// </summary>
        private void RemoveListeners(IList removedViewModels)
        {
            foreach (var viewModelBase in removedViewModels.OfType<ViewModelBase>())
            {
                viewModelBase.IsCheckedChangedViaProperty -= ItemIsCheckedChanged;
                viewModelBase.IsEnabledChanged -= ItemIsEnabledChanged;
                _viewModelChangeListenedTo.Remove(viewModelBase);
                RemovedItemFromCheckedItems(viewModelBase);
            }
            UpdateHeaderChecked();
        }

        private void AddItemToCheckedItems(ViewModelBase viewModelBase)
        {
            if (_listControl.CheckedItems == null) return;
            // Prevents duplicates when both the initial scan and an event report the same item.
            if (_listControl.CheckedItems.Contains(viewModelBase)) return;

            // The flag brackets only the mutation so OnCheckItemsChanged ignores this change.
            _updatingCheckItems = true;
            _listControl.CheckedItems.Add(viewModelBase);
            _updatingCheckItems = false;
        }

        private void RemovedItemFromCheckedItems(ViewModelBase viewModelBase)
        {
            if (_listControl.CheckedItems == null) return;
            if (_listControl.CheckedItems.Contains(viewModelBase) == false) return;

            _updatingCheckItems = true;
            _listControl.CheckedItems.Remove(viewModelBase);
            _updatingCheckItems = false;
        }

        /// <summary>
        /// The ItemsSource changed, so unhooks from old collection notification and hooks to
        /// the new collection. Also updates the CheckedItems collection to be simular to the new ItemsSource
        /// </summary>
        internal void OnItemsSourceChangedWorker(IEnumerable oldValue, IEnumerable newValue)
        {
            //the ItemsSource property has changed
            //unhook from the old collection
            if (oldValue != null)
            {
                var oldCollection = oldValue as INotifyCollectionChanged;
                if (oldCollection != null)
                {
                    oldCollection.CollectionChanged -= OnItemsChanged;
                }

                // Any old value has its items unhooked, whether or not it raises collection
                // notifications.
                if (oldValue is IEnumerable)
                {
                    RemoveAllListeners();
                }
            }

            if (newValue != null)
            {
                //hook up to new collection
                var newCollection = newValue as INotifyCollectionChanged;
                if (newCollection != null)
                {
                    newCollection.CollectionChanged += OnItemsChanged;
                }

                if (_listControl.CheckedItems != null)
                {
                    _updatingCheckItems = true;
                    // Rebuilt in bulk under the flag; AddListeners then adds nothing twice because
                    // AddItemToCheckedItems skips contained items.
                    _listControl.CheckedItems.Clear();
                    // As in the item handlers, only enabled checked items are included.
                    IEnumerable<ViewModelBase> viewModelBases = newValue.OfType<ViewModelBase>().Where(vm => vm.IsEnabled && (vm.IsChecked ?? false));
                    foreach (ViewModelBase viewModelBase in viewModelBases)
                    {
                        _listControl.CheckedItems.Add(viewModelBase);
                    }
                    _updatingCheckItems = false;
                    // Hooks from Items rather than newValue, so the control's Items must already
                    // reflect the new source.
                    AddListeners(_listControl.Items);
                }
            }
        }
    }
}
