/*
 * Backs the desktop-kind filter editor. It offers a fixed map of the four DesktopKind values to
 * localized labels for the view to list. It also exposes the selected Kind, which it reads and
 * writes straight through to the wrapped DesktopKindFilter. The filter is created on first read of
 * Filter, defaulting to Private, or replaced by an assigned one, and it must exist before Kind is
 * used.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Obrotro.GroupPolicy.Filters.ViewModel
{
    public class DesktopKindFilterViewModel : INotifyPropertyChanged
    {
        private DesktopKindFilter _filter;
        /// <summary>
        /// Keys are the selectable kinds and values are their display text from the string
        /// resources; the view only reads it through DesktopKinds.
        /// </summary>
        private Dictionary<DesktopKind, string> _desktopKinds;

        public DesktopKindFilterViewModel()
        {
            _desktopKinds = new Dictionary<DesktopKind, string>();

            _desktopKinds.Add(DesktopKind.SharedApp, Resources.Strings.DesktopKindSharedApp);
            _desktopKinds.Add(DesktopKind.PrivateApp, Resources.Strings.DesktopKindPrivateApp);
            _desktopKinds.Add(DesktopKind.Private, Resources.Strings.DesktopKindPrivate);
            _desktopKinds.Add(DesktopKind.Shared, Resources.Strings.DesktopKindShared);

        }

        public IFilter Filter
        {
            get
            {
                if (_filter == null)
                    _filter = new DesktopKindFilter(new Utilities.Transactions.TransactionalPropertyBag(), new DesktopKindParameters { FilterValue = DesktopKind.Private });
                return _filter;
            }
            set
            {
                // Assigning anything other than a DesktopKindFilter throws an InvalidCastException
                // from the cast.
                if (_filter != value)
                    _filter = (DesktopKindFilter)value;
            }
        }

        public DesktopKind Kind
        {
            get { return _filter.Kind; }
            set
            {
                // Notifies only on a real change, so writing back the current kind raises nothing.
                if (value != _filter.Kind)
                {
                    _filter.Kind = value;
                    OnPropertyChanged("Kind");
                }
            }
        }

        public IDictionary<DesktopKind, string> DesktopKinds
        {
            get
            {
                return _desktopKinds;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        #endregion

    }
}
