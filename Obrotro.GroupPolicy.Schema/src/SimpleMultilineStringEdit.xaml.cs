/*
 * Editor control for a multi-line text setting; it builds its XAML parts, then binds them to the
 * given view model.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for SimpleMultilineStringEdit.xaml
    /// </summary>
    public partial class SimpleMultilineStringEdit : UserControl
    {
        public SimpleMultilineStringEdit(SimpleMultilineStringViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
