/*
 * Hosts the access-control filter editor: the injected view model becomes the XAML DataContext and
 * is kept in ViewModel, and the IFilterEdit Filter property passes straight through to that view
 * model's Filter.
 */
using System.Windows.Controls;
using Obrotro.GroupPolicy.Filters.ViewModel;

namespace Obrotro.GroupPolicy.Filters.Views
{
    public partial class AccessControlFilterEdit : UserControl, IFilterEdit
    {
        public AccessControlFilterEdit(AccessControlFilterViewModel viewModel)
        {
            InitializeComponent();
            DataContext = ViewModel = viewModel;
        }

        public AccessControlFilterViewModel ViewModel { get; private set; }

        #region IFilterEdit Members

        public IFilter Filter
        {
            get { return ViewModel.Filter; }
            set { ViewModel.Filter = value; }
        }

        #endregion
    }
}
