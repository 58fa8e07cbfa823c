/*
 * Data holder for one pager button: caption, whether it marks the current page, the command it
 * runs, and whether it should take focus.
 */
using System.Windows.Input;
using Obrotro.Console.SearchModels;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchPagerButtonViewModel
    {
        public string Text { get; set; }
        public bool IsCurrentPage { get; set; }
        public ICommand Command { get; set; }
        public bool ShouldFocus { get; set; }
    }
}
