/*
 * Edit control for the desktop group filter. It holds the filter itself and creates an empty one
 * on a new property bag the first time it is read.
 */
using System.Windows.Controls;

namespace Obrotro.GroupPolicy.Filters.Views
{
    public partial class DesktopGroupFilterEdit : UserControl, IFilterEdit
    {
        private DesktopGroupFilter _filter;

        public DesktopGroupFilterEdit()
        {
            InitializeComponent();
        }

        #region IFilterEdit Members

        /// <summary>
        /// This edit has no view model and holds the filter itself.
        /// </summary>
        public IFilter Filter
        {
            get
            {
                if (_filter == null)
                    _filter = new DesktopGroupFilter(new Utilities.Transactions.TransactionalPropertyBag());
                return _filter;
            }
            set
            {
                // Assigning the instance already held does nothing, while a filter of another type
                // makes the cast throw InvalidCastException.
                if (_filter != value)
                    _filter = (DesktopGroupFilter)value;
            }
        }

        #endregion
    }
}
