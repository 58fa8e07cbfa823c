/*
 * Keeps a set of selected items of type T and mirrors it both ways with an external list passed to
 * SetSelectionList. Two flags stop a change that one handler copies from being echoed back by the
 * other. A flattened list copy of the set is cached until the next change. Selection commands
 * added through AddCommand receive the container and this manager as their items source.
 * GetCommandGroup adds generated custom commands on its first call and returns the currently
 * executable ones under SelectionDisplayName, or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Obrotro.Console.CommonControls.Mmc.NodeCommands;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
   public abstract class SelectionManager<T> : ViewModelBase, IItemsSource<T> where T : class
   {
      /// <summary>
      /// Membership is decided by the given comparer, not by T's own Equals.
      /// </summary>
      private readonly ObservableHashSet<T> _selectedItems = 
         new ObservableHashSet<T>(ObjectReferenceEqualityComparer<T>.Instance);

      private readonly NodeCommandProvider _selectionCommandProvider;

      private Func<SearchRequestModel> _requestModelGetter;
      /// <summary>
      /// Becomes true after the first GetCommandGroup call, so custom commands are generated only
      /// once.
      /// </summary>
      private bool _selectionCommandsLocked;
      private IList _sourceList;
      /// <summary>
      /// Set while one side is being written, so the other side's handler ignores the resulting
      /// events.
      /// </summary>
      private bool _updatingSourceList;
      private bool _updatingSelectedItems;
      /// <summary>
      /// Cached snapshot for GetSelectedItemsAsList; null means it must be rebuilt.
      /// </summary>
      private List<T> _selectedItemsAsList;

      protected SelectionManager(IUnityContainer container, IActionsTab tab)
         : base(container)
      {
         if (tab == null)
         {
            throw new ArgumentNullException("tab");
         }

         _selectionCommandProvider = new NodeCommandProvider(Container, tab);
         // Changes to the set are pushed to the external list in HandleSelectedItemsChanged.
         _selectedItems.CollectionChanged += HandleSelectedItemsChanged;
      }

      public abstract string SelectionDisplayName { get; }

      public bool SelectionContainsNoDataItems
      {
         get { return PropertyBag.GetAuto<bool>("SelectionContainsNoDataItems"); }
         set { PropertyBag.SetAuto(value, "SelectionContainsNoDataItems"); }
      }

      public void AddCommand(SelectionNodeCommand<T> selectionCommand)
      {
         selectionCommand.Container = Container;
         selectionCommand.ItemsSource = this;
         _selectionCommandProvider.AddCommand(selectionCommand);
      }

      public void SetSearchModelGetter(Func<SearchRequestModel> requestModelGetter)
      {
         _requestModelGetter = requestModelGetter;
      }

      public void SetPerformActionOnAllItems(bool performAction)
      {
         PerformActionOnAllItems = performAction;
      }

      public void SetSelectionList(IList selectedItems)
      {
         // Detaches from the old list first, so its later changes no longer reach this manager.
         if (_sourceList != null)
         {
            // unlink the listener...
            var oldNotifyCollectionChanged = _sourceList as INotifyCollectionChanged;
            if (oldNotifyCollectionChanged != null)
            {
               oldNotifyCollectionChanged.CollectionChanged -= HandleSourceListChanged;
            }
         }

         // Clearing while _sourceList is null makes HandleSelectedItemsChanged return early, so
         // the old list is left untouched.
         _sourceList = null;

         SelectedItems.Clear();

         try
         {
            _updatingSelectedItems = true;
            
            if (selectedItems != null)
            {
               // Only elements that are T are copied; others stay in the external list but are not
               // selected here. Passing null just empties the selection.
               foreach (var item in selectedItems.OfType<T>())
               {
                  SelectedItems.Add(item);
               }
            }
         }
         finally
         {
            _updatingSelectedItems = false;
         }

         // Attached only after the copy, so the initial fill is not written back into the list it
         // came from.
         _sourceList = selectedItems;

         var newNotifyCollectionChanged = selectedItems as INotifyCollectionChanged;
         if (newNotifyCollectionChanged != null)
         {
            newNotifyCollectionChanged.CollectionChanged += HandleSourceListChanged;
         }
      }

      private void HandleSourceListChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         // Ignores events raised by this manager's own writes to the list.
         if (_updatingSourceList)
         {
            return;
         }

         try
         {
            _updatingSelectedItems = true;

            // A Reset carries no items, so the set is rebuilt from the whole list. Otherwise old
            // items are removed before new ones are added, which also covers Replace and Move.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
               _selectedItems.Clear();
               foreach (var item in _sourceList.OfType<T>())
               {
                  _selectedItems.Add(item);
               }
            }
            else
            {
               if (e.OldItems != null)
               {
                  foreach (var oldItem in e.OldItems.OfType<T>())
                  {
                     _selectedItems.Remove(oldItem);
                  }
               }
               if (e.NewItems != null)
               {
                  foreach (var newItem in e.NewItems.OfType<T>())
                  {
                     _selectedItems.Add(newItem);
                  }
               }
            }
         }
         finally
         {
            _updatingSelectedItems = false;
         }
      }

      private void HandleSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         // Dropped before the early return, so the cache is invalidated on every change, including
         // changes copied in from the external list.
         _selectedItemsAsList = null;

         if (_updatingSelectedItems || _sourceList == null)
         {
            return;
         }

         try
         {
            _updatingSourceList = true;

            // A Reset of the set clears the whole external list.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
               _sourceList.Clear();
            }
            else
            {
               if (e.OldItems != null)
               {
                  foreach (var oldItem in e.OldItems)
                  {
                     _sourceList.Remove(oldItem);
                  }
               }
               if (e.NewItems != null)
               {
                  foreach (var newItem in e.NewItems)
                  {
                     _sourceList.Add(newItem);
                  }
               }
            }
         }
         finally
         {
            _updatingSourceList = false;
         }
      }

      public ResultPaneSelectionCommandGroup GetCommandGroup()
      {
         // Custom commands from CustomCommandProvider are added only on the first call; commands
         // passed to AddCommand later still join the provider.
         if (!_selectionCommandsLocked)
         {
            // Create the custom commands
            foreach (var command in Container.Resolve<CustomCommandProvider>().GenerateSelectionCommands<T>())
            {
               AddCommand(command);
            }
            _selectionCommandsLocked = true;
         }

         // A command is offered only when CanExecute with a null parameter returns true at the
         // time of the call.
         var commands = _selectionCommandProvider.GetCommands()
            .Where(x => x.Command.CanExecute(null))
            .ToList();

         if (commands.Count > 0)
         {
            return new ResultPaneSelectionCommandGroup(commands)
            {
               DisplayName = SelectionDisplayName
            };
         }

         // Null means no command applies to the current selection.
         return null;
      }

      public bool PerformActionOnAllItems
      {
         get { return PropertyBag.GetAuto<bool>("PerformActionOnAllItems"); }
         private set { PropertyBag.SetAuto(value, "PerformActionOnAllItems"); }
      }

      public SearchRequestModel GetSearchModel()
      {
         // Returns null until SetSearchModelGetter supplies a getter.
         return _requestModelGetter == null ? null : _requestModelGetter();
      }

      public ICollection<T> SelectedItems
      {
         get { return _selectedItems; }
      }

      public IList<T> GetSelectedItemsAsList()
      {
         // Later calls return the same list instance until the set changes.
         return _selectedItemsAsList ?? (_selectedItemsAsList = _selectedItems.ToList());
      }
   }
}
