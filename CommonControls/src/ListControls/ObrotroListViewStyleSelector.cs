/*
 * A StyleSelector for ListView items that gives the resource style
 * "ListViewDataTemplatingItemStyle" to items whose runtime type is listed in DataTemplatedTypes,
 * and the base result to all other items. The listed types are kept in a HashSet, which is rebuilt
 * from the observable collection whenever that collection changes or is replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.ListControls
{
    [ContentProperty("DataTemplatedTypes")]
    public class ObrotroListViewStyleSelector : StyleSelector
    {
        /// <summary>
        /// Matched against the item's exact runtime type, so subclasses of a listed type are not
        /// matched.
        /// </summary>
        private HashSet<Type> _templatedTypes;
        private TypeWrapperCollection _dataTemplatedTypes;

        public ObrotroListViewStyleSelector()
        {
            DataTemplatedTypes = new TypeWrapperCollection();
        }

        private void DataTemplatedTypes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateTypeSet();
        }

        private void UpdateTypeSet()
        {
            _templatedTypes = DataTemplatedTypes != null
                                  ? DataTemplatedTypes.ToHashSet(x => x.Type)
                                  : null;
        }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            var lvi = (ListViewItem)container;

            if (_templatedTypes != null && _templatedTypes.Contains(item.GetType()))
            {
                // FindResource searches upward from the item container and throws if the key is
                // not found.
                return (Style)lvi.FindResource("ListViewDataTemplatingItemStyle");
            }
            return base.SelectStyle(item, container);
        }

        public TypeWrapperCollection DataTemplatedTypes
        {
            get { return _dataTemplatedTypes; }
            // Only the constructor sets this. XAML children become entries through
            // ContentProperty, and each edit rebuilds the type set.
            private set
            {
                if (_dataTemplatedTypes == value)
                {
                    return;
                }
                if (_dataTemplatedTypes != null)
                {
                    _dataTemplatedTypes.CollectionChanged -= DataTemplatedTypes_CollectionChanged;
                }
                if (value != null)
                {
                    value.CollectionChanged += DataTemplatedTypes_CollectionChanged;
                }
                _dataTemplatedTypes = value;
                UpdateTypeSet();
            }
        }
    }

    public class TypeWrapper
    {
        public Type Type { get; set; }
    }

    public class TypeWrapperCollection : ObservableCollection<TypeWrapper>
    {
    }
}
