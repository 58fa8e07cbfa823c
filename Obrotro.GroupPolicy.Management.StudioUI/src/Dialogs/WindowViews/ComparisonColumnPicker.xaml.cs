/*
 * Code-behind for the view that the DataTemplated attribute pairs with the ComparisonColumnPicker
 * view model.
 */
using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Dialogs.WindowViews
{
    /// <summary>
    /// Interaction logic for ComparisonColumnPicker.xaml
    /// </summary>
    [DataTemplated(typeof(ViewModels.ComparisonColumnPicker))]
    public partial class ComparisonColumnPicker : UserControl
    {
        public ComparisonColumnPicker()
        {
            // Only loads the XAML-defined layout; the view has no other logic.
            InitializeComponent();
        }
    }
}
