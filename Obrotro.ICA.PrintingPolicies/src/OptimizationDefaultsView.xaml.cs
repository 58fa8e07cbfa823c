/*
 * Code-behind for the optimization defaults control, which loads its XAML and uses the given view
 * model as its data context.
 */
namespace Obrotro.ICA.PrintingPolicies
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for OptimizationDefaultsView.xaml
    /// </summary>
    public partial class OptimizationDefaultsView : UserControl
    {
        public OptimizationDefaultsView(OptimizationDefaultsViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
