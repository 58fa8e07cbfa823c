using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// The view model of a ListAndDetailsTabView: it is given the view's list, and F5 runs its
    /// refresh.
    /// </summary>
    public interface IListAndDetailsResultPaneTabViewModel
    {
        void SetListView(ListView listView);

        ICommand RefreshCommand { get; }
    }
}
