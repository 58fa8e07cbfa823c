/*
 * Provides a branch-repeater filter editor with no view model. It creates a BranchRepeaterFilter
 * over a new empty property bag on first read of Filter, or keeps one that is assigned.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Filters.Views
{
    public partial class BranchRepeaterFilterEdit : UserControl, IFilterEdit
    {
        private BranchRepeaterFilter _filter;

        public BranchRepeaterFilterEdit()
        {
            InitializeComponent();
        }

        #region IFilterEdit Members

        public IFilter Filter
        {
            get
            {
                if (_filter == null)
                    _filter = new BranchRepeaterFilter(new Utilities.Transactions.TransactionalPropertyBag());
                return _filter;
            }
            set
            {
                // Assigning a filter of any other type throws from the cast.
                if (_filter != value)
                    _filter = (BranchRepeaterFilter)value;
            }
        }

        #endregion

    }
}
