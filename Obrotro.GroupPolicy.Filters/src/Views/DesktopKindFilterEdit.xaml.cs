/*
 * WPF control that edits one filter through the view model it is given, which serves both as its
 * data context and as the store behind Filter.
 */
using System.Windows.Controls;
using Obrotro.GroupPolicy.Filters.ViewModel;

namespace Obrotro.GroupPolicy.Filters.Views
{
    public partial class DesktopKindFilterEdit : UserControl, IFilterEdit
    {
        public DesktopKindFilterEdit(DesktopKindFilterViewModel viewModel)
        {
            InitializeComponent();

            DataContext = ViewModel = viewModel;
        }

        public DesktopKindFilterViewModel ViewModel { get; private set; }

        #region IFilterEdit Members

        public IFilter Filter
        {
            get { return ViewModel.Filter; }
            // Setting hands the filter to the view model; the control keeps no filter of its own.
            set { ViewModel.Filter = value; }
        }

        #endregion
    }
}
