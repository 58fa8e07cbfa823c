/*
 * Code-behind for the driver mapping list control: it loads its XAML and binds to the view model
 * the caller passes in.
 */
namespace Obrotro.ICA.PrintingPolicies
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for DriverMappingListView.xaml
    /// </summary>
    public partial class DriverMappingListView : UserControl
    {
        public DriverMappingListView(DriverMappingListViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
