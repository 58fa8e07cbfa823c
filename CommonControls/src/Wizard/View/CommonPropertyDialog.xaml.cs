/*
 * Code-behind that builds the dialog's XAML content and binds it to the given property-page view
 * model.
 */
using System.Windows;


namespace Obrotro.Console.CommonControls.Wizard.View
{
    public partial class CommonPropertyDialog
    {
        public CommonPropertyDialog(PropertyBaseViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
