/*
 * Code-behind for the printer assignments control; its XAML bindings resolve against the view
 * model passed to the constructor.
 */
namespace Obrotro.ICA.PrintingPolicies
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PrinterAssignmentsView.xaml
    /// </summary>
    public partial class PrinterAssignmentsView : UserControl
    {
        public PrinterAssignmentsView(PrinterAssignmentsViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
