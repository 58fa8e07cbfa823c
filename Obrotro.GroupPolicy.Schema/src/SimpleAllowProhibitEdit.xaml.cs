/*
 * Editor control for an allowed-or-prohibited setting; it builds its XAML parts, then binds them
 * to the given view model.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for SimpleAllowProhibitEdit.xaml
    /// </summary>
    public partial class SimpleAllowProhibitEdit : UserControl
    {
        public SimpleAllowProhibitEdit(SimpleAllowProhibitViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
