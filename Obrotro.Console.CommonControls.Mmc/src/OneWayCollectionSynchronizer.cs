using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.Mmc
{
   /// <summary>
   /// Synchronizes two collections (first and second) such that the second collection contains
   /// all the items the first collection.  Moreover, the indexes of the items in the first and
   /// the second collection are the same.
   /// 
   /// Additionally, an arbitrary number of additional items can be added to the second collection;
   /// these do not modify the first collection and they are not subject to the indexing rule above.
   /// </summary>
   /// <typeparam name="TSource">
   /// The type of the items held by the first (source) collection, i.e. first parameter of the
   /// constructor.  Must be assignable to TTarget.
   /// </typeparam>
   /// <typeparam name="TTarget">
   /// The type of the items held by the second (target) collection, i.e. second parameter of the
   /// constructor.  
   /// </typeparam>
   /// <typeparam name="TAdditional">
   /// The type of additional items added by the <see cref="AddAdditionalItems"/> and
   /// <see cref="AddAdditionalItem"/> methods.  Must be assignable to TTarget.
   /// </typeparam>
   internal class OneWayCollectionSynchronizer<TSource, TTarget, TAdditional> : IWeakEventListener
      where TSource : TTarget
      where TAdditional : TTarget
   {
      private readonly IList<TSource> _sourceList;
      private readonly IList<TTarget> _targetList;
      private readonly IList<TAdditional> _additionalItems = new List<TAdditional>();
      /// <summary>
      /// _isRunning pairs Start with Stop; each one throws when called in the wrong state.
      /// </summary>
      private bool _isRunning;
      /// <summary>
      /// _updating is true while a change is being applied to the target. Events that arrive
      /// meanwhile are ignored.
      /// </summary>
      private bool _updating;

      /// <summary>
      /// Creates a new OneWayCollectionSynchronizer.
      /// </summary>
      /// <param name="sourceList">
      /// Source collection that will be synchronized with the target collection.  Initial
      /// content of the target collection is cleared and recreated based on the contents of the
      /// source collection.  The source collection is not modified at all.
      /// </param>
      /// <param name="targetList">
      /// Target collection that will contain a synchronized copy of the source collection.
      /// Largely speaking a one-way binding from source to target collection.
      /// </param>
      /// <param name="additionalItems">
      /// Additional items that will be added to the target collection, specifically the items
      /// will be added to the target collection after the initial content of the synchronized
      /// items is added.
      /// </param>
      public OneWayCollectionSynchronizer(
         IList<TSource> sourceList,
         IList<TTarget> targetList,
         IEnumerable<TAdditional> additionalItems = null)
      {
         if (sourceList == null)
         {
            throw new ArgumentNullException("sourceList");
         }

         if (targetList == null)
         {
            throw new ArgumentNullException("targetList");
         }

         // The target is cleared before it is filled from the source, so sharing one list would
         // empty the source.
         if (ReferenceEquals(sourceList, targetList))
         {
            throw new InvalidOperationException("First and second lists cannot be the same list");
         }

         // Reset and the additional-item methods call Clear, Add and Insert on the target, and a
         // read-only list would reject those calls.
         if (targetList.IsReadOnly)
         {
            throw new ArgumentException("Target listcannot be readonly", "targetList");
         }

         _sourceList = sourceList;
         _targetList = targetList;
         if (additionalItems != null)
         {
            // Additional items are only remembered here. The target is untouched until Start,
            // whose reset appends them after the source items.
            _additionalItems.AddRange(additionalItems);
         }
      }

      /// <summary>
      /// Stops the synchronization.  Must only be called while the synchronization is running.
      /// </summary>
      public void Stop()
      {
         if (!_isRunning)
         {
            throw new InvalidOperationException("CollectionSynchronizer is not running");
         }

         // Detaching stops further source changes from reaching the target. The target keeps
         // whatever content it has at that point.
         var notifyCollectionChanged = _sourceList as INotifyCollectionChanged;
         if (notifyCollectionChanged != null)
         {
            CollectionChangedEventManager.RemoveListener(notifyCollectionChanged, this);
         }

         _isRunning = false;
      }

      /// <summary>
      /// Starts the synchronization.
      /// </summary>
      public void Start()
      {
         if (_isRunning)
         {
            throw new InvalidOperationException("CollectionSynchronizer is already running");
         }

         _isRunning = true;

         // initial population, subsequent collection changes to the source list will be live bound...
         ResetAction();

         // A source that does not implement INotifyCollectionChanged is copied once by the reset
         // and never updated afterwards.
         var notifyCollectionChanged = _sourceList as INotifyCollectionChanged;
         if (notifyCollectionChanged != null)
         {
            // The weak event manager holds this listener weakly, so the source's event does not
            // keep the synchronizer alive.
            CollectionChangedEventManager.AddListener(notifyCollectionChanged, this);
         }
      }

      /// <summary>
      /// Adds additional items to the target linsts.  These will be placed after the item
      /// added in the initial synchronization, i.e. they will always be the last items in the
      /// target collection.  These items are not synchronized or tracked in any way.
      /// </summary>
      /// <param name="additionalItems">
      /// Additional items being added to the target collection
      /// </param>
      public void AddAdditionalItems(IEnumerable<TAdditional> additionalItems)
      {
         // This works whether or not the synchronizer is running. Before Start the items go
         // straight into the target, and Start's reset clears the target and re-adds every
         // remembered item, so each appears once. A null sequence throws when enumerated.
         foreach (var additionalItem in additionalItems)
         {
            _additionalItems.Add(additionalItem);
            _targetList.Add(additionalItem);
         }
      }

      /// <summary>
      /// Adds additional item to the target list.  The item will be placed after the item added
      /// in the initial synchronization, i.e. it will always be the last item in the target
      /// collection.  The item is not synchronized or tracked in any way.
      /// </summary>
      /// <param name="additionalItem">
      /// Additional item being added to the target collection
      /// </param>
      public void AddAdditionalItem(TAdditional additionalItem)
      {
         // The same rule as AddAdditionalItems applies: the item is remembered for every later
         // reset and also appended to the target now.
         _additionalItems.Add(additionalItem);
         _targetList.Add(additionalItem);
      }

      /// <summary>
      /// Returns the number of additional items that have been added to the target collection.
      /// This includes all addtional items added via <see cref="AddAdditionalItems"/> and
      /// <see cref="AddAdditionalItem"/> and also'initial'additional items specified in the
      /// ctor.
      /// </summary>
      public int AdditionalItemCount
      {
         get { return _additionalItems.Count; }
      }

      #region implementation details

      /// <summary>
      /// Rebuilds the target as all source items in source order, followed by all additional items
      /// in the order they were added. Anything else in the target is discarded.
      /// </summary>
      private void ResetAction()
      {
         _targetList.Clear();

         // Cast is needed because IList<TSource> does not convert to IEnumerable<TTarget> for
         // every type pair the constraints allow.
         var targetObservable = _targetList as ObrotroObservableCollection<TTarget>;
         if (targetObservable != null)
         {
            // bulk insert so that fewer events get fired...
            targetObservable.AddRange(_sourceList.Cast<TTarget>());
         }
         else
         {
            foreach (var item in _sourceList)
            {
               _targetList.Add(item);
            }
         }

         if (_additionalItems != null)
         {
            foreach (TAdditional additionalItem in _additionalItems)
            {
               _targetList.Add(additionalItem);
            }
         }
      }

      /// <summary>
      /// Source indexes map one to one onto the target because synchronized items occupy the front
      /// of it. Example: 3 source items plus 2 additional items give a target of 5. An item added
      /// to the source at index 3 is inserted at target index 3, ahead of the additional items,
      /// which move to 4 and 5.
      /// </summary>
      private void AddAction(NotifyCollectionChangedEventArgs args)
      {
         for (int i = 0, max = args.NewItems.Count; i < max; i++)
         {
            var targetIndex = args.NewStartingIndex + i;
            var item = (TSource)args.NewItems[i];
            if (targetIndex > _targetList.Count)
            {
               // insert at the end
               _targetList.Add(item);
            }
            else
            {
               _targetList.Insert(targetIndex, item);
            }
         }
      }

      /// <summary>
      /// Example: removing 2 items starting at index 1 from a, b, c, d calls RemoveAt(1) twice,
      /// dropping b and then c.
      /// </summary>
      private void RemoveAction(NotifyCollectionChangedEventArgs args)
      {
         var count = args.OldItems.Count;
         for (int i = 0; i < count; i++)
         {
            // It looks odd that we always remove at args.OldStartingIndex, but
            // since with each removal the items shift left by one it should remove the proper
            // count at the proper spot.
            _targetList.RemoveAt(args.OldStartingIndex);
         }
      }

      /// <summary>
      /// Returns true once the event has been applied or deliberately ignored. Returns false when
      /// the sender is not a list or the arguments are not collection-change arguments.
      /// </summary>
      public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
      {
         if (_updating)
         {
            // there is a some weirdness where we cause the events to be handled in another pass,
            // which mean that they are handled recursively at some point.  We just discard since
            // we, the listener, caused the change in the first place...
            return true;
         }

         var sendingCollection = sender as IList;
         var notifyCollectionChangedArgs = e as NotifyCollectionChangedEventArgs;

         if (sendingCollection == null || notifyCollectionChangedArgs == null)
         {
            return false;
         }

         try
         {
            _updating = true;
            switch (notifyCollectionChangedArgs.Action)
            {
               case NotifyCollectionChangedAction.Add:
               {
                  AddAction(notifyCollectionChangedArgs);
                  break;
               }
               // A move is applied as removal at the old index, then insertion at the new one.
               // Removing first keeps the new index valid for the list as it stands after the
               // removal.
               case NotifyCollectionChangedAction.Move:
               {
                  RemoveAction(notifyCollectionChangedArgs);
                  AddAction(notifyCollectionChangedArgs);
                  break;
               }
               // Replace uses the same remove-then-insert order, taking its counts from OldItems
               // and NewItems separately.
               case NotifyCollectionChangedAction.Replace:
               {
                  RemoveAction(notifyCollectionChangedArgs);
                  AddAction(notifyCollectionChangedArgs);
                  break;
               }
               case NotifyCollectionChangedAction.Remove:
               {
                  RemoveAction(notifyCollectionChangedArgs);
                  break;
               }
               // Reset rebuilds the whole target, which also re-appends the additional items.
               case NotifyCollectionChangedAction.Reset:
               {
                  ResetAction();
                  break;
               }
            }
         }
         finally
         {
            // Cleared in finally so that an exception from the target does not leave every later
            // event discarded.
            _updating = false;
         }

         return true;
      }

      #endregion
   }
}
