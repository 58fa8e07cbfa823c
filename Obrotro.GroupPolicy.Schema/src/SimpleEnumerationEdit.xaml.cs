/*
 * Editor control for an enumeration setting; it builds its XAML parts, then binds them to the
 * given view model.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for SimpleEnumerationEdit.xaml
    /// </summary>
    public partial class SimpleEnumerationEdit : UserControl
    {
        public SimpleEnumerationEdit(SimpleEnumerationViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
