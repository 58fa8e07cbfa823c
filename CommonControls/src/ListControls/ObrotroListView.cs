/*
 * A ListView subclass that adds check-box state, a double-click command and column-header sorting
 * over a GridView. Check-related property changes and the Space key are handed to ListSupport.
 * When Sortable turns on, SetStartingSortingColumn runs at once or on Loaded: it picks a starting
 * column, hooks header clicks and collection changes, and runs SortCommand for that column. A
 * header click works out the next direction, stores it on the column's ColumnSortDirection, and
 * then either runs SortCommand or sorts the default ListCollectionView itself through ApplySort.
 * Without a SortCommand, collection changes reapply the column's sort when the view has no
 * CustomSort, and track IGroupHeader items whose ExpandedChanged re-filters the view by
 * GetGroupingProperty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.ListControls
{
    public class ObrotroListView : ListView, IObrotroListControl
    {
        #region "Declare Dependancy Property"

        /// <summary>
        /// Registered as attached but only honoured on a ObrotroListView; any other owner throws
        /// from the change callback.
        /// </summary>
        public static readonly DependencyProperty CheckedItemsProperty = DependencyProperty.RegisterAttached(
            "CheckedItems",
            typeof (IList),
            typeof (ObrotroListView),
            new PropertyMetadata(null, (d, e) =>
            {
                var obrotroListView = d as ObrotroListView;

                if (obrotroListView == null)
                {
                    throw new ArgumentException("d has to be of type ObrotroListView", "d");
                }

                // The change args carry both the old and the new list, so ListSupport can react to
                // the list being swapped.
                obrotroListView._listSupport.OnCheckedItemsCollectionChanged(e);
            }));

        /// <summary>
        /// Nullable, so a third state besides true and false can be stored; the default is false.
        /// The callback passes no arguments, so ListSupport reads the current value itself.
        /// </summary>
        public static readonly DependencyProperty IsHeaderCheckedProperty = DependencyProperty.RegisterAttached(
            "IsHeaderChecked", typeof (bool?), typeof (ObrotroListView), new PropertyMetadata(false, (d, e) =>
            {
                var obrotroListView = d as ObrotroListView;

                if (obrotroListView == null)
                {
                    throw new ArgumentException("d has to be of type ObrotroListView", "d");
                }

                obrotroListView._listSupport.OnHeaderCheckedChanged();
            }));

        /// <summary>
        /// Executed with the DataContext of the ListViewItem under a double click; see the
        /// constructor.
        /// </summary>
        public static readonly DependencyProperty ListItemDoubleClickCommandProperty =
            DependencyProperty.Register("ListItemDoubleClickCommand", typeof (ICommand), typeof (ObrotroListView),
                                        new UIPropertyMetadata());

        public static readonly DependencyProperty ColumnHeaderVisibilityProperty =
            DependencyProperty.Register("ColumnHeaderVisibility", typeof (Visibility), typeof (ObrotroListView),
                                        new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Every change goes to SortableChanged: true starts sorting, possibly deferred to Loaded,
        /// and false stops it.
        /// </summary>
        public static readonly DependencyProperty SortableProperty =
            DependencyProperty.Register("Sortable", typeof (bool), typeof (ObrotroListView),
                                        new UIPropertyMetadata(false, (o, args) =>
                                                                          (
                                                                      (ObrotroListView) o).SortableChanged(
                                                                      (bool)
                                                                      args.
                                                                          NewValue)));

        /// <summary>
        /// Stored on GridViewColumns, and mirrored onto headers by AttachListener; null means the
        /// column is unsorted. A header click sets the clicked column and clears every other column
        /// among that header's siblings.
        /// </summary>
        public static readonly DependencyProperty ColumnSortDirectionProperty =
            DependencyProperty.RegisterAttached("ColumnSortDirection", typeof (ListSortDirection?),
                                                typeof (ObrotroListView),
                                                new UIPropertyMetadata());

        /// <summary>
        /// When set, sorting is handed off: the command receives SortCriteria(property, direction),
        /// ApplySort is not used, and CollectChangedCollectionChanged returns at once.
        /// </summary>
        public static readonly DependencyProperty SortCommandProperty = DependencyProperty.Register(
            "SortCommand", typeof (ICommand), typeof (ObrotroListView), new UIPropertyMetadata());

        /// <summary>
        /// A per-column override of the property to sort on; GetPropertyToSortOn falls back to the
        /// column's DisplayMemberBinding path when it is empty.
        /// </summary>
        public static readonly DependencyProperty SortByPropertyNameProperty =
            DependencyProperty.RegisterAttached(
                "SortByPropertyName", typeof (string), typeof (ObrotroListView), new UIPropertyMetadata());

        /// <summary>
        /// The item type whose properties are sorted on; when unset, GetSortedType fills it from
        /// the first non-group item and keeps it from then on.
        /// </summary>
        public static readonly DependencyProperty SortableTypeProperty =
            DependencyProperty.Register("SortableType", typeof (Type), typeof (ObrotroListView), new UIPropertyMetadata());

        /// <summary>
        /// Meant for GridViewColumnHeader (AttachListener casts d to it); the callback runs on any
        /// change of the value, including a change to false.
        /// </summary>
        public static readonly DependencyProperty PropagateColumnPropertiesProperty =
            DependencyProperty.RegisterAttached("PropagateColumnProperties", typeof (bool), typeof (ObrotroListView),
                                                new UIPropertyMetadata(false, AttachListener));

        public static readonly DependencyProperty StatusBarProperty =
            DependencyProperty.Register("StatusBar", typeof(object), typeof(ObrotroListView),
                                        new UIPropertyMetadata());

        public static readonly DependencyProperty ShowStatusBarProperty =
            DependencyProperty.Register("ShowStatusBar", typeof(bool), typeof(ObrotroListView),
                                        new UIPropertyMetadata(false));

        #endregion

        /// <summary>
        /// Created in the constructor and bound to this list; receives the CheckedItems and
        /// IsHeaderChecked changes.
        /// </summary>
        private readonly ListSupport _listSupport;
        /// <summary>
        /// IGroupHeader items whose ExpandedChanged is currently handled, so Reset can unsubscribe
        /// them all; SetStartingSortingColumn replaces it with an empty set.
        /// </summary>
        private HashSet<IGroupHeader> _groups;
        /// <summary>
        /// The property name last passed to ApplySort; while it is empty, GetGroupingProperty
        /// returns DefaultGroupingProperty.
        /// </summary>
        private string _currentProperty;

        public ObrotroListView()
        {
            _groups = new HashSet<IGroupHeader>();
            _currentProperty = "";
            _listSupport = new ListSupport(this);
            MouseDoubleClick += (s, a) =>
            {
                if (ListItemDoubleClickCommand != null)
                {
                    var dependencyObject = a.OriginalSource as DependencyObject;
                    if (dependencyObject != null)
                    {
                        // Walks up from the clicked element to its ListViewItem; clicks with no
                        // such ancestor (null) run nothing.
                        var frameworkElement = dependencyObject.FindVisualParent<ListViewItem>();
                        // CanExecute is checked with the same DataContext that Execute receives.
                        if (frameworkElement != null && ListItemDoubleClickCommand.CanExecute(frameworkElement.DataContext))
                        {
                            ListItemDoubleClickCommand.Execute(frameworkElement.DataContext);
                        }
                    }
                }
            };
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // Each item gets an ObrotroListViewItem container instead of a plain ListViewItem.
            return new ObrotroListViewItem();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Space:
                    // Only Space with no modifiers toggles the checked state of every selected
                    // item. It is marked handled so the base ListView does not also act on it;
                    // Shift+Space and similar keys fall through.
                    if (e.KeyboardDevice.Modifiers == ModifierKeys.None)
                    {
                        ListSupport.ToggleSelectedItemsCheckedState(SelectedItems);
                        e.Handled = true;
                    }
                    else
                    {
                        base.OnKeyDown(e);
                    }
                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }


        #region CLR Properties

        public IList CheckedItems
        {
            get { return (IList) GetValue(CheckedItemsProperty); }
            set { SetValue(CheckedItemsProperty, value); }
        }

        public bool? IsHeaderChecked
        {
            get { return (bool?) GetValue(IsHeaderCheckedProperty); }
            set { SetValue(IsHeaderCheckedProperty, value); }
        }

        public ICommand ListItemDoubleClickCommand
        {
            get { return (ICommand) GetValue(ListItemDoubleClickCommandProperty); }
            set { SetValue(ListItemDoubleClickCommandProperty, value); }
        }


        /// <summary>
        /// The new source is subscribed here and the old one is unsubscribed.
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            // ListSupport is told about the swap before the base class processes the new source.
            _listSupport.OnItemsSourceChangedWorker(oldValue, newValue);
            base.OnItemsSourceChanged(oldValue, newValue);
            var oldNotify = oldValue as INotifyCollectionChanged;
            if (oldNotify != null)
            {
                oldNotify.CollectionChanged -= CollectChangedCollectionChanged;
            }
            // By this point ItemsSource already returns the new value, so this is the same source
            // as newValue.
            var notify = ItemsSource as INotifyCollectionChanged;
            if (notify != null)
            {
                notify.CollectionChanged += CollectChangedCollectionChanged;
            }
            var columns = View as GridView;
            if (columns != null)
            {
                // New columns get a null direction, and may trigger a default sort in
                // ColumnsCollectionChanged.
                columns.Columns.CollectionChanged += ColumnsCollectionChanged;
            }
        }

        public Visibility ColumnHeaderVisibility
        {
            get { return (Visibility) GetValue(ColumnHeaderVisibilityProperty); }
            set { SetValue(ColumnHeaderVisibilityProperty, value); }
        }

        public bool Sortable
        {
            get { return (bool) GetValue(SortableProperty); }
            set { SetValue(SortableProperty, value); }
        }

        private void SortableChanged(bool listViewSortable)
        {
            if (listViewSortable)
            {
                // Before Loaded, the work waits for the Loaded event, so View, ItemsSource and
                // column directions assigned during initialization are in place when the starting
                // column is chosen.
                if (IsLoaded)
                {
                    SetStartingSortingColumn();
                }
                else
                {
                    Loaded += ListViewLoaded;
                }
            }
            else
            {
                StopSorting();
            }
        }

        private void SetStartingSortingColumn()
        {
            _groups = new HashSet<IGroupHeader>();
            var notify = ItemsSource as INotifyCollectionChanged;
            if (notify != null)
            {
                // Removing before adding keeps a single subscription when this runs more than
                // once; removing a handler that is not attached does nothing.
                notify.CollectionChanged -= CollectChangedCollectionChanged;
                notify.CollectionChanged += CollectChangedCollectionChanged;
            }
            // GridViewColumnHeader is a ButtonBase, so its Click bubbles up to here and one
            // handler on the list covers every header. Other buttons inside items also arrive
            // here, and ColumnHeaderClick filters them out.
            RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ColumnHeaderClick));
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ColumnHeaderClick));
            var gridView = View as GridView;
            if (gridView != null && gridView.Columns.Any())
            {
                // Example: with columns Name(null) and Date(Descending), Date is chosen as is. If
                // every column is null, the first column is set to Ascending and chosen.
                var sortColumn = gridView.Columns.FirstOrDefault(x => GetColumnSortDirection(x).HasValue);
                if (sortColumn == null)
                {
                    sortColumn = gridView.Columns.First();
                    SetColumnSortDirection(gridView.Columns.First(), ListSortDirection.Ascending);
                }
                if (sortColumn != null)
                {
                    var command = SortCommand;
                    if (command != null)
                    {
                        // Only SortCommand is run here; with no command, no sort is applied at
                        // this point.
                        var property = GetPropertyToSortOn(sortColumn);
                        ListSortDirection? sortDirection = GetColumnSortDirection(sortColumn);
                        if (!String.IsNullOrEmpty(property) && sortDirection.HasValue)
                        {
                            var parameter = new SortCriteria(property, sortDirection.Value);
                            command.Execute(parameter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: a column with no SortByPropertyName and DisplayMemberBinding {Binding
        /// Path=Name} yields "Name". A CellTemplate column without the attached property yields
        /// null, so clicking its header does nothing.
        /// </summary>
        private static string GetPropertyToSortOn(GridViewColumn column)
        {
            string property = GetSortByPropertyName(column);
            if (String.IsNullOrEmpty(property))
            {
                var binding = column.DisplayMemberBinding as Binding;
                if (binding != null)
                {
                    property = binding.Path.Path;
                }
            }
            return property;
        }

        private void ListViewLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first makes the deferred start run only once per Sortable change.
            Loaded -= ListViewLoaded;
            SetStartingSortingColumn();
        }


        /// <summary>
        /// New columns start unsorted. If no column has a direction afterwards, the first column
        /// becomes Ascending and SortCommand runs for it; if a sorted column already exists,
        /// nothing more happens.
        /// </summary>
        public void ColumnsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var dependencyObject in e.NewItems.Cast<DependencyObject>())
                {
                    SetColumnSortDirection(dependencyObject, null);
                }
            }

            var gridView = View as GridView;
            if (gridView != null && gridView.Columns.Any())
            {
                var sortColumn = gridView.Columns.FirstOrDefault(x => GetColumnSortDirection(x).HasValue);
                if (sortColumn == null)
                {
                    sortColumn = gridView.Columns.First();
                    SetColumnSortDirection(gridView.Columns.First(), ListSortDirection.Ascending);

                    var command = SortCommand;
                    if (command != null)
                    {
                        var property = GetPropertyToSortOn(sortColumn);
                        ListSortDirection? sortDirection = GetColumnSortDirection(sortColumn);
                        if (!String.IsNullOrEmpty(property) && sortDirection.HasValue)
                        {
                            var parameter = new SortCriteria(property, sortDirection.Value);
                            command.Execute(parameter);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Undoes the collection hook and clears the first sorted column's direction. The header
        /// click handler stays attached, but ColumnHeaderClick returns while Sortable is false.
        /// </summary>
        private void StopSorting()
        {
            var notify = ItemsSource as INotifyCollectionChanged;
            if (notify != null)
            {
                notify.CollectionChanged -= CollectChangedCollectionChanged;
            }
            var columns = View as GridView;
            if (columns != null)
            {
                var column = columns.Columns.FirstOrDefault(x => GetColumnSortDirection(x).HasValue);
                if (column != null)
                {
                    SetColumnSortDirection(column, null);
                }
            }
        }

        /// <summary>
        /// Runs for every bubbled button Click; it does nothing unless the source is a header with
        /// a column and a sortable property.
        /// </summary>
        private void ColumnHeaderClick(object sender, RoutedEventArgs e)
        {
            var columnHeader = e.OriginalSource as GridViewColumnHeader;
            if (columnHeader == null)
            {
                return;
            }
            var column = columnHeader.Column;
            if (column == null)
            {
                return;
            }

            var propertyName = GetPropertyToSortOn(column);
            if (String.IsNullOrEmpty(propertyName))
            {
                return;
            }

            if (!Sortable)
            {
                return;
            }

            ListSortDirection? sortDirection = GetColumnSortDirection(column);
            // An unsorted column starts Descending when its property type is exactly DateTime, and
            // Ascending otherwise; a sorted column flips. Example: Name Ascending becomes
            // Descending after a click; an unsorted DateTime column becomes Descending.
            ListSortDirection newSortDirection = sortDirection == null
                                                     ? (GetSortedType(propertyName) == typeof (DateTime)
                                                            ? ListSortDirection.Descending
                                                            : ListSortDirection.Ascending)
                                                     : (sortDirection == ListSortDirection.Ascending
                                                            ? ListSortDirection.Descending
                                                            : ListSortDirection.Ascending);

            // The clicked header's siblings are found among the children of its parent. The
            // clicked column gets the new direction and each other header's column gets null, so
            // the old sort marker disappears.
            DependencyObject gridViewColumn = columnHeader.Parent;
            if (gridViewColumn != null)
            {
                int count = VisualTreeHelper.GetChildrenCount(gridViewColumn);
                for (int i = 0; i < count; i++)
                {
                    var header = VisualTreeHelper.GetChild(gridViewColumn, i) as GridViewColumnHeader;
                    if (header != null && header.Column != null)
                    {
                        SetColumnSortDirection(header.Column,
                                               header.Column == columnHeader.Column
                                                   ? (ListSortDirection?) newSortDirection
                                                   : null);
                    }
                }
            }
            var command = SortCommand;
            if (command != null)
            {
                // The empty check repeats the one above, so at this point it always passes.
                if (!String.IsNullOrEmpty(propertyName))
                {
                    var parameter = new SortCriteria(propertyName, newSortDirection);
                    command.Execute(parameter);
                }
            }
            else
            {
                // Without a command, the list sorts its own default view.
                ApplySort(propertyName, newSortDirection);
            }
        }

        private void CollectChangedCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With a SortCommand, the command owner handles sorting and group headers are not
            // tracked here.
            if (SortCommand != null)
            {
                return;
            }

            var tempView = (ListCollectionView) CollectionViewSource.GetDefaultView(ItemsSource);
            // The sort is applied only when the view has no CustomSort yet, for example when the
            // first items arrive after sorting was started through SortCommand-less setup.
            if (tempView != null && tempView.CustomSort == null)
            {
                var columns = View as GridView;
                if (columns != null)
                {
                    var column = columns.Columns.FirstOrDefault(x => GetColumnSortDirection(x).HasValue);
                    if (column != null)
                    {
                        // Value is present because the column was chosen by HasValue.
                        ApplySort(GetPropertyToSortOn(column), GetColumnSortDirection(column).Value);
                    }
                }
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Reset:
                    // Reset does not list the removed items, so every tracked header is dropped.
                    // New headers present after a Reset are not added here.
                    RemoveGroupListens(_groups.ToList());
                    break;
                case NotifyCollectionChangedAction.Add:
                    AddGroupListens(e.NewItems.OfType<IGroupHeader>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveGroupListens(e.OldItems.OfType<IGroupHeader>());
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // A Replace subscribes the incoming headers and unsubscribes the outgoing
                    // ones.
                    AddGroupListens(e.NewItems.OfType<IGroupHeader>());
                    RemoveGroupListens(e.OldItems.OfType<IGroupHeader>());
                    break;
            }
        }

        /// <summary>
        /// Returns the type of the named property on SortableType, or null when the list is empty,
        /// every item is an IGroupHeader, or no such property exists; ApplySort skips sorting on
        /// null.
        /// </summary>
        private Type GetSortedType(string propertyName)
        {
            if (SortableType == null)
            {
                // Items.IsEmpty looks at the view, which may be filtered, while the loop below
                // walks ItemsSource directly.
                if (Items.IsEmpty)
                {
                    return null;
                }
                object firstNonGroup = null;
                var enu = ItemsSource.GetEnumerator();
                while (enu.MoveNext())
                {
                    object current = enu.Current;
                    if (!(current is IGroupHeader))
                    {
                        firstNonGroup = current;
                        break;
                    }
                }
                if (firstNonGroup == null)
                {
                    return null;
                }
                // The first non-group item decides the type for all later lookups, so items of
                // other types are sorted by that type's property.
                SortableType = firstNonGroup.GetType();
            }
            // Looks up a public instance property by exact name; a dotted path such as "A.B" finds
            // nothing and yields null.
            PropertyInfo property = SortableType.GetProperty(propertyName);
            if (property == null)
            {
                return null;
            }
            return property.PropertyType;
        }

        private void AddGroupListens(IEnumerable<IGroupHeader> groups)
        {
            foreach (IGroupHeader header in groups)
            {
                header.ExpandedChanged += GroupHeaderExpandedChanged;
                // The HashSet holds each header once, even when it is added again.
                _groups.Add(header);
            }
        }

        private void RemoveGroupListens(IEnumerable<IGroupHeader> groups)
        {
            foreach (IGroupHeader header in groups)
            {
                header.ExpandedChanged -= GroupHeaderExpandedChanged;
                _groups.Remove(header);
            }
        }

        private void GroupHeaderExpandedChanged(object sender, EventArgs e)
        {
            // A fresh filter is built from the current grouping property. Assigning Filter
            // refreshes the view, so every item is evaluated again after each expand or collapse.
            var filter = new ListViewFilter(GetGroupingProperty());
            var lcv = (ListCollectionView) CollectionViewSource.GetDefaultView(ItemsSource);
            lcv.Filter = filter.FilterFunction;
        }

        private void ApplySort(string propertyName, ListSortDirection sortDirection)
        {
            if (propertyName == null)
            {
                return;
            }
            // Recorded before the type check, so the grouping property follows the clicked column
            // even when the sort is then skipped.
            _currentProperty = propertyName;
            var lcv = (ListCollectionView) CollectionViewSource.GetDefaultView(ItemsSource);
            var type = GetSortedType(propertyName);
            if (type == null)
            {
                return;
            }
            // Builds Comparer<T>.Default for the property type through reflection; for example, a
            // DateTime property gives Comparer<DateTime>.Default.
            var comparer = typeof (Comparer<>).MakeGenericType(type);
            PropertyInfo defaultF = comparer.GetProperty("Default");
            var compInst = defaultF.GetValue(null, null);
            var compProp = new SortDefinition {FieldName = propertyName, Comparer = compInst, Direction = sortDirection};
            // DeferRefresh groups the filter change and the sort change into a single view refresh
            // when it is disposed.
            using (Items.DeferRefresh())
            {
                var filter = new ListViewFilter(GetGroupingProperty());
                lcv.Filter = filter.FilterFunction;

                // ComparerGenerator turns the definition into the view's CustomSort, which takes
                // priority over SortDescriptions.
                lcv.CustomSort = ComparerGenerator.Generate(new[] {compProp}, sortDirection, SortableType, propertyName);
            }
        }

        /// <summary>
        /// Copies the column's ColumnSortDirection onto the header's own ColumnSortDirection, so
        /// the header carries the same value as its column. It also keeps that copy in sync through
        /// a value-changed subscription on the column.
        /// </summary>
        private static void AttachListener(DependencyObject d, DependencyPropertyChangedEventArgs dpcea)
        {
            var ch = (GridViewColumnHeader)d;
            if (ch.Column == null)
            {
                // A header with no column when the property is set gets no subscription.
                return;
            }

            EventHandler sortDirectionHandler = (s, e) => SetColumnSortDirection(ch, GetColumnSortDirection(ch.Column));
            var sortDirectionDescriptor = DependencyPropertyDescriptor.FromProperty(ColumnSortDirectionProperty,
                                                                                    typeof(GridViewColumn));
            sortDirectionDescriptor.AddValueChanged(ch.Column, sortDirectionHandler);

            SetColumnSortDirection(ch, GetColumnSortDirection(ch.Column));
            // The subscription is removed on Unloaded so the column does not hold the header's
            // handler. Loaded removes it before adding it again, so a header that is loaded
            // repeatedly keeps a single handler, and then copies the current value.
            ch.Unloaded += (s, e) => sortDirectionDescriptor.RemoveValueChanged(ch.Column, sortDirectionHandler);
            ch.Loaded += (s, e) =>
            {
                sortDirectionDescriptor.RemoveValueChanged(ch.Column, sortDirectionHandler);
                sortDirectionDescriptor.AddValueChanged(ch.Column, sortDirectionHandler);
                SetColumnSortDirection(ch, GetColumnSortDirection(ch.Column));
            };
        }

        public static ListSortDirection? GetColumnSortDirection(DependencyObject obj)
        {
            return ((ListSortDirection?) (obj.GetValue(ColumnSortDirectionProperty)));
        }

        public static void SetColumnSortDirection(DependencyObject obj, ListSortDirection? value)
        {
            obj.SetValue(ColumnSortDirectionProperty, value);
        }

        public ICommand SortCommand
        {
            get { return ((ICommand) (GetValue(SortCommandProperty))); }
            set { SetValue(SortCommandProperty, value); }
        }

        public static string GetSortByPropertyName(DependencyObject obj)
        {
            return ((string) (obj.GetValue(SortByPropertyNameProperty)));
        }

        public static void SetSortByPropertyName(DependencyObject obj, string value)
        {
            obj.SetValue(SortByPropertyNameProperty, value);
        }

        public Type SortableType
        {
            get { return ((Type) (GetValue(SortableTypeProperty))); }
            set { SetValue(SortableTypeProperty, value); }
        }

        public static bool GetPropagateColumnProperties(DependencyObject obj)
        {
            return ((bool)(obj.GetValue(PropagateColumnPropertiesProperty)));
        }

        public static void SetPropagateColumnProperties(DependencyObject obj, bool value)
        {
            obj.SetValue(PropagateColumnPropertiesProperty, value);
        }

        /// <summary>
        /// Used for grouping until ApplySort first records a sorted property.
        /// </summary>
        public string DefaultGroupingProperty { get; set; }

        public string GetGroupingProperty()
        {
            if (!string.IsNullOrEmpty(_currentProperty))
            {
                return _currentProperty;
            }
            return DefaultGroupingProperty;
        }

        public object StatusBar
        {
            get { return GetValue(StatusBarProperty); }
            set { SetValue(StatusBarProperty, value); }
        }

        public bool ShowStatusBar
        {
            get { return (bool)GetValue(ShowStatusBarProperty); }
            set { SetValue(ShowStatusBarProperty, value); }
        }

        /// <summary>
        /// Exposes the ItemsControl's Items through the interface.
        /// </summary>
        ItemCollection IObrotroListControl.Items
        {
            get { return Items; }
        }

        #endregion
    }
}
