/*
 * Editor control for a list of strings; it builds its XAML parts, then binds them to the given
 * view model.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for SimpleMultiStringEdit.xaml
    /// </summary>
    public partial class SimpleMultiStringEdit : UserControl
    {
        public SimpleMultiStringEdit(SimpleMultiStringViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
