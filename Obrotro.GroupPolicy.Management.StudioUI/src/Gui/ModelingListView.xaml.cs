using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Gui
{
    /// <summary>
    /// The list of modeling reports; the action pane offers launching, viewing and deleting them.
    /// </summary>
    [DataTemplated(typeof(ViewModel.ModelingListViewModel))]
    public partial class ModelingListView : UserControl
    {
        public ModelingListView()
        {
            InitializeComponent();
        }
    }
}
