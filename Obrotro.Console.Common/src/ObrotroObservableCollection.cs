/*
 * Adds a batch through the inner Items list, so no notice is raised per item. It then raises one
 * Reset plus Count and indexer changes, so bound views refresh once.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// An ObservableCollection that can add many items with one Reset notice.
    /// </summary>
    public class ObrotroObservableCollection<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items)
        {
            // Guards against a change made from inside a CollectionChanged handler, as the base
            // class's own changing methods do.
            CheckReentrancy();
            foreach (var item in items)
            {
                Items.Add(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
