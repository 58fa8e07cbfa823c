using Obrotro.Console.SearchModels;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// A tab that runs the searches of its SearchTabbedResultPaneViewModelBase.
    /// </summary>
    public interface ISearchTabNode
    {
        void RequestSearch(SearchRequestModel searchRequestModel);
    }
}
