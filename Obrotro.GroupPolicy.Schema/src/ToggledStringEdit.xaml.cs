using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for ToggledStringEdit.xaml
    /// </summary>
    public partial class ToggledStringEdit : UserControl
    {
        /// <summary>
        /// Loads the XAML layout, stores the model as both DataContext and ViewModel, then gives
        /// the model a back-reference to this control.
        /// </summary>
        public ToggledStringEdit(ToggledStringModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = ViewModel = viewModel;
            ViewModel.View = this;
        }

        /// <summary>
        /// Setting this later does not update DataContext or the model's View.
        /// </summary>
        public ToggledStringModel ViewModel { get; set; }
    }
}
