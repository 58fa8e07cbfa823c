using System.Windows;
using System.Windows.Controls;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Interaction logic for DefaultClientPrinterEdit.xaml
    /// </summary>
    public partial class DefaultClientPrinterEdit : UserControl
    {
        public DefaultClientPrinterEdit(DefaultClientPrinterViewModel viewModel)
        {
            // InitializeComponent must run before DataContext is set, so the XAML-built controls
            // exist when bindings resolve.
            InitializeComponent();
            
            // Hook up the data context to the view model
            DataContext = viewModel;
        }
    }
}
