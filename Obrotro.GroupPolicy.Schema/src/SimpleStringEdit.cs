
/*
 * Code-behind for a string editor that keeps its view model both as DataContext and as a public
 * property.
 */
namespace Obrotro.GroupPolicy.Schema
{
    public partial class SimpleStringEdit
    {
        public SimpleStringViewModel ViewModel { get; set; }

        public SimpleStringEdit(SimpleStringViewModel viewModel)
        {
            InitializeComponent();
            DataContext = ViewModel = viewModel;
        }
    }
}
