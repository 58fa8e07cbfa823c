using System.Collections.Generic;
using Obrotro.Console.SearchModels;

namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    /// <summary>
    /// The items a selection command works on: the selected items, or every item the search finds.
    /// </summary>
    public interface IItemsSource<T>
    {
        bool PerformActionOnAllItems { get; }

        SearchRequestModel GetSearchModel();

        ICollection<T> SelectedItems { get; }

        IList<T> GetSelectedItemsAsList();
    }
}
