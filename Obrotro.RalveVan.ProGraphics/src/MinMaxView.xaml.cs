/*
 * WPF user control that loads its XAML layout and shows data from a caller-supplied
 * ProGraphicsViewModel.
 */
using System.Windows.Controls;

namespace Obrotro.RalveVan.ProGraphics
{
    /// <summary>
    /// Interaction logic for MinMaxView.xaml
    /// </summary>
    public partial class MinMaxView : UserControl
    {
        public MinMaxView(ProGraphicsViewModel viewModel)
        {
            InitializeComponent();
            // Bindings in the XAML that name no other source resolve against this view model.
            this.DataContext = viewModel;
        }
    }
}
