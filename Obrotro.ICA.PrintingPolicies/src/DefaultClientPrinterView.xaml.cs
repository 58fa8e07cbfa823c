/*
 * Code-behind for the default client printer control, which binds to a view model supplied by the
 * caller.
 */
namespace Obrotro.ICA.PrintingPolicies
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for DefaultClientPrinterView.xaml
    /// </summary>
    public partial class DefaultClientPrinterView : UserControl
    {
        public DefaultClientPrinterView(DefaultClientPrinterViewModel viewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent so it replaces any DataContext that the XAML
            // sets.
            this.DataContext = viewModel;
        }
    }
}
