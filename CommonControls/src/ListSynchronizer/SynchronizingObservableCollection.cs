/*
 * Mirrors a source ObservableCollection item for item, converting each item with one function on
 * the way in and another on the way out. Edits made through this collection's overrides first
 * change this list and then replay the same operation on the source. Changes raised by the
 * source's CollectionChanged event are replayed here by calling this collection's own Insert,
 * RemoveAt, indexer, Move, Clear and Add. A shared _synchronizing flag stops each replayed change
 * from being echoed back to the side it came from.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Obrotro.Console.CommonControls.ListSynchronizer
{
    /// <summary>
    /// A collection kept item for item, in the same order, in step with a source collection: a
    /// change to either one is made to the other, through the two conversions.
    /// </summary>
    /// <typeparam name="TS">The type of the source items.</typeparam>
    /// <typeparam name="TT">The type of this collection's items.</typeparam>
    public class SynchronizingObservableCollection<TS, TT> : ObservableCollection<TT>
    {
        private readonly ObservableCollection<TS> _source;
        private readonly Func<TS, TT> _toTarget;
        private readonly Func<TT, TS> _toSource;
        /// <summary>
        /// True while a change is being copied to the other side, so the event or override that
        /// copy triggers returns without copying it back.
        /// </summary>
        private bool _synchronizing;

        /// <summary>
        /// The base constructor copies every current source item through toTarget before the
        /// subscription below, so both lists start equal.
        /// </summary>
        public SynchronizingObservableCollection(ObservableCollection<TS> source, Func<TS, TT> toTarget, Func<TT, TS> toSource)
            : base(source.Select(toTarget).ToList())
        {
            if (toSource == null)
            {
                throw new ArgumentNullException("toSource");
            }

            _source = source;
            _toTarget = toTarget;
            _toSource = toSource;
            _source.CollectionChanged += SourceCollectionChanged;
        }

        protected override void InsertItem(int index, TT item)
        {
            base.InsertItem(index, item);
            // Runs after base.InsertItem, so this collection's own change notification is raised
            // before the source is touched.
            UpdateSource(() => _source.Insert(index, _toSource(item)));
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            UpdateSource(() => _source.RemoveAt(index));
        }

        protected override void SetItem(int index, TT item)
        {
            base.SetItem(index, item);
            UpdateSource(() => _source[index] = _toSource(item));
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            base.MoveItem(oldIndex, newIndex);
            UpdateSource(() => _source.Move(oldIndex, newIndex));
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            UpdateSource(() => _source.Clear());
        }

        /// <summary>
        /// When called during a source-driven change, the flag is already set and the change is
        /// skipped, because the source already holds it.
        /// </summary>
        private void UpdateSource(Action change)
        {
            if (_synchronizing)
            {
                return;
            }

            _synchronizing = true;
            try
            {
                change();
            }
            finally
            {
                _synchronizing = false;
            }
        }

        private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_synchronizing)
            {
                return;
            }

            _synchronizing = true;
            try
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        // Items are inserted at consecutive positions, so two items added at index
                        // 1 go to positions 1 and 2.
                        for (int i = 0; i < e.NewItems.Count; i++)
                        {
                            Insert(e.NewStartingIndex + i, _toTarget((TS)e.NewItems[i]));
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        // Each removal shifts the later items down, so the same index is used
                        // every time: removing two items at 3 calls RemoveAt(3) twice.
                        for (int i = 0; i < e.OldItems.Count; i++)
                        {
                            RemoveAt(e.OldStartingIndex);
                        }
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        for (int i = 0; i < e.NewItems.Count; i++)
                        {
                            this[e.NewStartingIndex + i] = _toTarget((TS)e.NewItems[i]);
                        }
                        break;
                    case NotifyCollectionChangedAction.Move:
                        // Only a single position is passed to Move.
                        Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    default:
                        // Any other action, such as Reset, rebuilds this list from the source; the
                        // Clear here does not clear the source because the flag is set.
                        Clear();
                        foreach (var item in _source)
                        {
                            Add(_toTarget(item));
                        }
                        break;
                }
            }
            finally
            {
                _synchronizing = false;
            }
        }
    }
}
