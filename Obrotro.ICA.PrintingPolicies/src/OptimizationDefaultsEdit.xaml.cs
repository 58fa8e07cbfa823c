using System.Windows.Controls;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Interaction logic for OptimizationDefaultsEdit.xaml
    /// </summary>
    public partial class OptimizationDefaultsEdit : UserControl
    {
        public OptimizationDefaultsEdit(OptimizationDefaultsEditViewModel viewModel)
        {
            InitializeComponent();

            // Each edit in the view model writes the rebuilt defaults string to the setting's Value.
            DataContext = viewModel;
        }
    }
}
