/*
 * Code-behind for a view bound to the FiltersView view model through the DataTemplated attribute.
 */
using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.Visuals
{
    [DataTemplated(typeof(ViewModels.FiltersView))]
    public partial class FiltersView : UserControl
    {
        public FiltersView()
        {
            InitializeComponent();
        }
    }
}
