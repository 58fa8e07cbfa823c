/*
 * Keeps the columns of a WPF ListView's GridView stretched to fill the list's usable width, and
 * optionally lets users show or hide columns that are sorted into named groups. Setting the
 * ManageColumns attached property to true on a ListView creates a manager and stores it on that
 * ListView. The manager then hooks Loaded, SizeChanged, header-gripper drags and changes to the
 * vertical scroll bar's visibility. Each resize path ends in ResizeColumns, which shares a width
 * change across columns in proportion to their widths and never lets a column go below the
 * minimum. When adding and removing columns is allowed, _allColumns keeps every column in order,
 * hidden ones included, so the GridView's visible columns can be rebuilt and reordered against it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls.ListControls
{
    public class ColumnManager
    {
        #region Private Fields

        /// <summary>
        /// Lower limit for any column width during proportional resizing and gripper drags. The
        /// width any single column gives up is cut off at this value.
        /// </summary>
        private const double MinSizeOfColumn = 18;

        /// <summary>
        /// Columns to the right of the one being dragged, each with its width and its share of
        /// their combined width when the drag began. Set on drag start and cleared on drag end.
        /// </summary>
        private IList<ColumnInformation> _columnsToResize;

        private ColumnInformation _columnBeingResized;

        /// <summary>
        /// Every known column in display order, hidden ones included. Only filled when adding and
        /// removing columns is allowed, and then used to place re-shown columns and to track column
        /// moves.
        /// </summary>
        private IList<ColumnInformation> _allColumns;

        /// <summary>
        /// The handlers are kept in fields so the same delegate instances can be passed to both
        /// AddHandler and RemoveHandler.
        /// </summary>
        private readonly DragDeltaEventHandler _dragDeltaEventHandler;

        private readonly DragStartedEventHandler _dragStartedEventHandler;

        private readonly DragCompletedEventHandler _dragCompletedEventHandler;

        private readonly MouseButtonEventHandler _lvDoubleClickEvent;

        private readonly EventHandler _scrollBarVisibilityChanged;

        /// <summary>
        /// The one ScrollViewer whose vertical scroll bar visibility is being watched, so that its
        /// listener can be removed later.
        /// </summary>
        private ScrollViewer _watchedScrollViewer;

        #endregion

        #region Managed Properties

        /// <summary>
        /// When this is set to true on a ListView, the change callback creates a ColumnManager for
        /// it. Setting it to false does not remove an existing manager.
        /// </summary>
        public static readonly DependencyProperty ManageColumnsProperty =
            DependencyProperty.RegisterAttached(
                "ManageColumns", typeof (bool), typeof (ColumnManager), new UIPropertyMetadata(false, OnCoerceManageColumnWidths));

        /// <summary>
        /// Holds the manager instance on its ListView. Without this, nothing outside the manager's
        /// own event subscriptions would refer to it.
        /// </summary>
        public static readonly DependencyProperty ColumnManagerProperty = DependencyProperty.RegisterAttached(
            "ColumnManager", typeof (ColumnManager), typeof (ColumnManager));

        /// <summary>
        /// Group name for a column. It must be non-empty for every column when
        /// AllowColumnAddingRemoving is set, otherwise loading throws.
        /// </summary>
        public static readonly DependencyProperty ColumnGroupProperty = DependencyProperty.RegisterAttached(
            "ColumnGroup", typeof (string), typeof (ColumnManager), new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Marks a column that is shown the first time the list loads. Columns without this mark
        /// start hidden.
        /// </summary>
        public static readonly DependencyProperty DefaultColumnProperty = DependencyProperty.RegisterAttached(
            "DefaultColumn", typeof (bool), typeof (ColumnManager), new UIPropertyMetadata(false));

        /// <summary>
        /// Read from the GridView, not the ListView, when the list loads.
        /// </summary>
        public static readonly DependencyProperty AllowColumnAddingRemovingProperty = DependencyProperty.RegisterAttached(
            "AllowColumnAddingRemoving", typeof (bool), typeof (ColumnManager), new UIPropertyMetadata(false));

        #endregion

        /// <summary>
        /// Group name mapped to that group's columns, rebuilt on each load where adding and
        /// removing columns is allowed. Each ColumnInformation here is the same instance held in
        /// _allColumns.
        /// </summary>
        public IDictionary<string, IList<ColumnInformation>> GroupedColumns { get; private set; }

        private ListView _listViewToBeManaged;

        private GridView _gridView;

        /// <summary>
        /// Set after the first load builds the column lists. Later loads keep each column's
        /// displayed state instead of falling back to the DefaultColumn marks.
        /// </summary>
        private bool _initialised;

        private ColumnManager(ListView lv)
        {
            if (lv == null)
            {
                throw new ArgumentNullException("lv");
            }
          
           _listViewToBeManaged = lv;
            _listViewToBeManaged.Loaded += LvLoaded;
            _listViewToBeManaged.SizeChanged+=LvSizeChanged;

            _dragDeltaEventHandler = OnColumnResize;
            _dragStartedEventHandler = OnColumnResizeStart;
            _dragCompletedEventHandler = OnColumnResizeEnd;
            _lvDoubleClickEvent = OnMouseDoubleClick;
            // When the vertical scroll bar appears or disappears, the usable width changes, so the
            // columns are refitted.
            _scrollBarVisibilityChanged = delegate { ResizeColumnsInProportion(_listViewToBeManaged); };
           // Filler column with a width of 1, inserted when the user hides every column so the
           // GridView never has zero columns.
           _fakeColumn = new GridViewColumn { Width = 1, CellTemplate = new DataTemplate { VisualTree = new FrameworkElementFactory(typeof(TextBlock)) } };
        }



        /// <summary>
        /// Detaches the load, size and unload handlers from a list and stops watching its scroll
        /// bar. LvReloaded is removed too, so no pending reload can re-attach the watcher.
        /// </summary>
        public void RemoveListView(FrameworkElement lv)
        {
            lv.Loaded -= LvLoaded;
            lv.SizeChanged -= LvSizeChanged;
            lv.Unloaded -= LvUnloaded;
            lv.Loaded -= LvReloaded;
            UnwatchScrollBar();
        }

        /// <summary>
        /// Points the manager at another ListView. Its Loaded handler will run the full setup
        /// again, and because _initialised is already set, displayed states are carried over from
        /// the previous columns.
        /// </summary>
        public void AddListView(ListView lv)
        {
            _listViewToBeManaged = lv;
            lv.Loaded += LvLoaded;
            lv.SizeChanged += LvSizeChanged;
        }
         
             /// <summary>
             /// Returns an empty list before the first load with adding and removing enabled.
             /// Otherwise it returns a read-only snapshot of the displayed columns in their
             /// _allColumns order.
             /// </summary>
             public IList<ColumnInformation> GetCurrentlyDisplayedColumns()
        {
            if (_allColumns == null)
            {
                return new List<ColumnInformation>();
            }

            return _allColumns.Where(x => x.IsDisplayed).ToList().AsReadOnly();
        }

        #region Atached Dependancy Property accessors 

        public static bool GetManageColumns(DependencyObject obj)
        {
            return (bool)obj.GetValue(ManageColumnsProperty);
        }

        public static void SetManageColumns(DependencyObject obj, bool value)
        {
            obj.SetValue(ManageColumnsProperty, value);
        }

        public static string GetColumnGroup(DependencyObject obj)
        {
            return (string)obj.GetValue(ColumnGroupProperty);
        }

        public static void SetColumnGroup(DependencyObject obj, string value)
        {
            obj.SetValue(ColumnGroupProperty, value);
        }

        public static bool GetDefaultColumn(DependencyObject obj)
        {
            return (bool)obj.GetValue(DefaultColumnProperty);
        }

        public static void SetDefaultColumn(DependencyObject obj, bool value)
        {
            obj.SetValue(DefaultColumnProperty, value);
        }

        public static bool GetAllowColumnAddingRemoving(DependencyObject obj)
        {
            return (bool)obj.GetValue(AllowColumnAddingRemovingProperty);
        }

        public static void SetAllowColumnAddingRemoving(DependencyObject obj, bool value)
        {
            obj.SetValue(AllowColumnAddingRemovingProperty, value);
        }

        #endregion

        #region Events Wire-Up

        /// <summary>
        /// Runs as the property-changed callback. It only acts when the new value is true on a
        /// ListView outside the designer, so other element types are ignored.
        /// </summary>
        private static void OnCoerceManageColumnWidths(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListView lv = d as ListView;
            if (lv == null || e.NewValue == null || !(bool) e.NewValue || DesignerProperties.GetIsInDesignMode(lv))
            {
                return;
            }
            lv.SetValue(ColumnManagerProperty, new ColumnManager(lv));
        }

        /// <summary>
        /// Clears the drag state and removes the delta and completed handlers. This means gripper
        /// drag events only reach OnColumnResize while a drag that OnColumnResizeStart accepted is
        /// in progress.
        /// </summary>
        private void OnColumnResizeEnd(object sender, DragCompletedEventArgs e)
        {
            _columnsToResize = null;
            _columnBeingResized = null;
            var lv = (ListView)sender;
            lv.RemoveHandler(Thumb.DragDeltaEvent, _dragDeltaEventHandler);
            lv.RemoveHandler(Thumb.DragCompletedEvent, _dragCompletedEventHandler);
        }

        /// <summary>
        /// Starts a drag only when the Thumb belongs to a GridViewColumnHeader. Before the drag
        /// moves, it records the dragged column's width and each following column's share of the
        /// width to its right. For example, following widths 60 and 140 give proportions 0.3 and
        /// 0.7.
        /// </summary>
        private void OnColumnResizeStart(object sender, DragStartedEventArgs e)
        {
            var lv = (ListView)sender;
            var lvView = lv.View as GridView;
            if (lvView == null)
            {
                return;
            }
            var columnBeingResized = GetColumnBeingDraged(e);
            if (columnBeingResized == null)
            {
                return;
            }

            // The true argument means these handlers also receive events that another handler has
            // already marked as handled.
            lv.AddHandler(Thumb.DragDeltaEvent, _dragDeltaEventHandler,true);
            lv.AddHandler(Thumb.DragCompletedEvent, _dragCompletedEventHandler,true);

            _columnBeingResized = new ColumnInformation(columnBeingResized) { OriginalSize = columnBeingResized.Width };
            var indexOfColumnBeingResized = lvView.Columns.IndexOf(columnBeingResized);
            double sumOfSurroundingColumns = 0;
            for (int i = indexOfColumnBeingResized + 1; i < lvView.Columns.Count; i++)
            {
                GridViewColumn gridViewColumn = lvView.Columns[i];
                sumOfSurroundingColumns += gridViewColumn.ActualWidth;
            }

            _columnsToResize = new List<ColumnInformation>();
            for (int i = indexOfColumnBeingResized + 1; i < lvView.Columns.Count; i++)
            {
                GridViewColumn gridViewColumnToBeResized = lvView.Columns[i];
                ColumnInformation columnInformation = new ColumnInformation(gridViewColumnToBeResized)
                {
                    OriginalSize = gridViewColumnToBeResized.ActualWidth,
                    ProportionOfTotalWidth = (gridViewColumnToBeResized.ActualWidth / sumOfSurroundingColumns)
                };
                _columnsToResize.Add(columnInformation);
            }
        }

        /// <summary>
        /// A double-click inside a column header is marked handled. Later handlers then see it as
        /// already dealt with, while double-clicks on rows pass through untouched.
        /// </summary>
        private static void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            var ov = e.OriginalSource as DependencyObject;
            if (ov == null)
            {
                return;
            }
            GridViewColumnHeader header = ov.FindVisualParent<GridViewColumnHeader>();
            if (header == null)
            {
                return;
            }
            e.Handled = true;
        }

        #endregion

        #region Column Resizing

        /// <summary>
        /// The resize gripper is a Thumb inside a header's template, so its TemplatedParent leads
        /// to the header and from there to the column.
        /// </summary>
        private static GridViewColumn GetColumnBeingDraged(RoutedEventArgs e)
        {
            var thumb = e.OriginalSource as Thumb;
            if (thumb == null)
            {
                return null;
            }
            var column = thumb.TemplatedParent as GridViewColumnHeader;
            if (column == null)
            {
                return null;
            }
            return column.Column;
        }

        /// <summary>
        /// The dragged column's growth is taken from the columns to its right in proportion to
        /// their widths. Whatever they cannot give because of the minimum is taken back from the
        /// dragged column. Example: original 100 dragged to 130 gives a change of -30. Followers of
        /// 40 and 20 with proportions 2/3 and 1/3 get 20 and 10; 10 is below 18, so the extra 8 is
        /// returned and the dragged column is set to 122.
        /// </summary>
        private void OnColumnResize(object sender, DragDeltaEventArgs e)
        {
            if (_columnBeingResized == null)
            {
                return;
            }
            
                      
            if (_columnsToResize.Count == 0)
            {
                _columnBeingResized.Column.Width = _columnBeingResized.OriginalSize;
            }

    
            double changeInSize;
            // A drag below the minimum is clamped to 18, and the change is measured from that
            // clamped width.
            if (_columnBeingResized.Column.ActualWidth < MinSizeOfColumn)
            {
                _columnBeingResized.Column.Width = MinSizeOfColumn;
                changeInSize = _columnBeingResized.OriginalSize - MinSizeOfColumn;
            }
            else
            {
                changeInSize = _columnBeingResized.OriginalSize - _columnBeingResized.Column.ActualWidth;

            }

            var extraSize = ResizeColumns(_columnsToResize, changeInSize );
            _columnBeingResized.Column.Width = _columnBeingResized.Column.ActualWidth - extraSize;
        }

        /// <summary>
        /// SizeChanged also fires while the list is first laid out. Refitting waits for IsLoaded,
        /// and LvLoaded itself does the first fit.
        /// </summary>
        private void LvSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var lv = (ListView) sender;
            if (lv.IsLoaded)
            {
                //this event happens when the elements are loaded but shouldn't do anything until this has happened
                ResizeColumnsInProportion(lv);
            }
        }

        /// <summary>
        /// Removes itself, so this setup runs once for each AddListView or constructor
        /// subscription. The later Loaded events after an unload go to LvReloaded instead.
        /// </summary>
        private void LvLoaded(object sender, RoutedEventArgs e)
        {
            var lv = (ListView)sender;
            lv.Loaded -= LvLoaded;

            _gridView =(GridView) lv.View;

            // Gripper drags and double-clicks are caught at the ListView level with
            // handledEventsToo, because the header controls may already have handled them.
            lv.AddHandler(Thumb.DragStartedEvent, _dragStartedEventHandler,true);
            lv.AddHandler(Control.PreviewMouseDoubleClickEvent, _lvDoubleClickEvent,true);
            var myGridView = lv.View as GridView;
            if (myGridView == null)
            {
                
                return;
            }
            var canAddRemoveColumns = (bool)myGridView.GetValue(AllowColumnAddingRemovingProperty);
            if (canAddRemoveColumns)
            {
                // On a repeat setup, column information is rebuilt from the current GridView. Each
                // column takes its displayed state from the old entry whose header text matches,
                // and First throws if no old header matches.
                if (_initialised)
                {
                    var newAllColumns = new List<ColumnInformation>();
                    var newGroupedColumns = new Dictionary<string, IList<ColumnInformation>>();
                    foreach (GridViewColumn column in myGridView.Columns)
                    {
                        var defaultColumn = (bool)column.GetValue(DefaultColumnProperty);
                        var group = column.GetValue(ColumnGroupProperty) as string;
                        if (string.IsNullOrEmpty(group))
                        {
                            throw new InvalidOperationException("If columns can be add/removed a group must be defined");
                        }
                        if (!newGroupedColumns.Keys.Contains(group))
                        {
                            newGroupedColumns[group] = new List<ColumnInformation>();
                        }

                        ColumnInformation info = new ColumnInformation(column, defaultColumn);

                        //get the old info set
                        info.IsDisplayed = _allColumns.First(a => a.Column.Header.ToString() == info.Column.Header.ToString()).IsDisplayed;

                        newAllColumns.Add(info);
                        newGroupedColumns[group].Add(info);
                    }

                    _allColumns = newAllColumns;
                    GroupedColumns = newGroupedColumns;
                    // The GridView is refilled with only the displayed columns, in the order they
                    // were declared.
                    myGridView.Columns.Clear();


                    foreach (ColumnInformation columnInformation in _allColumns.Where(columnInformation => columnInformation.IsDisplayed))
                    {
                        myGridView.Columns.Add(columnInformation.Column);
                    }
                }
                else
                {
                    GroupedColumns = new Dictionary<string, IList<ColumnInformation>>();
                    _allColumns = new List<ColumnInformation>();
                    foreach (GridViewColumn column in myGridView.Columns)
                    {
                        var defaultColumn = (bool)column.GetValue(DefaultColumnProperty);
                        var group = column.GetValue(ColumnGroupProperty) as string;
                        if (string.IsNullOrEmpty(group))
                        {
                            throw new InvalidOperationException("If columns can be add/removed a group must be defined");
                        }
                        if (!GroupedColumns.Keys.Contains(group))
                        {
                            GroupedColumns[group] = new List<ColumnInformation>();
                        }
                        ColumnInformation info = new ColumnInformation(column, defaultColumn);
                        _allColumns.Add(info);
                        GroupedColumns[group].Add(info);
                    }

                    //set the intial columns
                    myGridView.Columns.Clear();
                    // On the first setup, only columns marked DefaultColumn are shown, and they
                    // are flagged as displayed.
                    foreach (ColumnInformation columnInformation in _allColumns.Where(columnInformation => columnInformation.DefaultColumn))
                    {
                        columnInformation.IsDisplayed = true;
                        myGridView.Columns.Add(columnInformation.Column);
                    }

                    _initialised = true;
                }

                // Each ColumnInformation raises IsDisplayChanged when shown or hidden, and
                // ColumnVisibiltyChanged then inserts or removes its column.
                foreach (var columnInformation in _allColumns)
                {
                    columnInformation.IsDisplayChanged += ColumnVisibiltyChanged;
                }
                myGridView.Columns.CollectionChanged += ColumnsCollectionChanged;
            }

            WatchScrollBar(lv);
            // Removing the handler before adding it keeps the unload handler attached only once
            // when setup runs again.
            lv.Unloaded -= LvUnloaded;
            lv.Unloaded += LvUnloaded;
            ResizeColumnsInProportion(lv);
        }

        /// <summary>
        /// Stops watching the scroll bar while the list is off screen, and arranges for LvReloaded
        /// to re-attach the watcher on the next load. The list's column setup is kept as it is.
        /// </summary>
        private void LvUnloaded(object sender, RoutedEventArgs e)
        {
            var lv = (ListView)sender;
            if (lv != _listViewToBeManaged)
            {
                return;
            }
            UnwatchScrollBar();
            lv.Loaded -= LvReloaded;
            lv.Loaded += LvReloaded;
        }

        private void LvReloaded(object sender, RoutedEventArgs e)
        {
            var lv = (ListView)sender;
            lv.Loaded -= LvReloaded;
            WatchScrollBar(lv);
        }

        private void WatchScrollBar(ListView lv)
        {
            // Only the first ScrollViewer found under the list is watched. Any earlier watch is
            // removed first, so at most one listener is attached at a time.
            ScrollViewer scrollViewer = lv.FindVisualChild<ScrollViewer>();
            if (scrollViewer != null)
            {
                DependencyPropertyDescriptor desc =
                    DependencyPropertyDescriptor.FromProperty(ScrollViewer.ComputedVerticalScrollBarVisibilityProperty,
                                                              typeof (ScrollViewer));
                UnwatchScrollBar();
                desc.AddValueChanged(scrollViewer, _scrollBarVisibilityChanged);
                _watchedScrollViewer = scrollViewer;
            }
        }

        private void UnwatchScrollBar()
        {
            if (_watchedScrollViewer == null)
            {
                return;
            }
            DependencyPropertyDescriptor.FromProperty(ScrollViewer.ComputedVerticalScrollBarVisibilityProperty,
                                                      typeof (ScrollViewer)).RemoveValueChanged(_watchedScrollViewer, _scrollBarVisibilityChanged);
            _watchedScrollViewer = null;
        }

        /// <summary>
        /// Usable width is the ScrollViewer's width, minus the vertical scroll bar's Width when
        /// that bar is shown. If no ScrollViewer exists yet, the result is 0.
        /// </summary>
        private double GetUsableWidthOfListView()
        {
            var scrollViewer = _listViewToBeManaged.FindVisualChild<ScrollViewer>();
            if (scrollViewer == null)
            {
                return 0;
            }

            double widthOfListView = scrollViewer.ActualWidth;
            if (scrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
            {
                var scrollbar =
                    _listViewToBeManaged.FindVisualChild(
                        o =>
                            {
                                var bar = o as ScrollBar;
                                return bar != null && bar.Visibility == Visibility.Visible
                                       && bar.Orientation == Orientation.Vertical;
                            }) as ScrollBar;
                if (scrollbar != null)
                {
                    widthOfListView -= scrollbar.Width;
                }
            }
            return widthOfListView;
        }

        private void ColumnsCollectionChanged(object sender,
                                      System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // A Move happens when the user drags a header to a new place. The visible column is
            // reinserted in _allColumns right after the visible column that now comes before it,
            // so hidden columns keep their places. Example: _allColumns A, B(hidden), C, D with D
            // moved to grid index 1 becomes A, D, B, C.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move)
            {
                // the _allColumns keeps track of the possible missing columns, so need to move this list's columns
                //accordingly 
                var columnBeingMoved = (GridViewColumn)e.NewItems[0];
                ColumnInformation newPositionColumn = null;
                //if this column is not at the start then store the column before it
                if (e.NewStartingIndex != 0)
                {
                    var newPositionGridViewColumn = _gridView.Columns[e.NewStartingIndex - 1];
                    // Header is typed object, so == here compares header references.
                    newPositionColumn =
                        _allColumns.Single(x => x.Column.Header == newPositionGridViewColumn.Header);
                }

                ColumnInformation columnChanged = _allColumns.Single(x => x.Column.Header == columnBeingMoved.Header);
                _allColumns.Remove(columnChanged);

                if (newPositionColumn == null)
                {
                    _allColumns.Insert(0, columnChanged);
                }
                else
                {
                    var index = _allColumns.IndexOf(newPositionColumn) + 1;
                    if (index > _allColumns.Count - 1)
                    {
                        _allColumns.Add(columnChanged);
                    }
                    else
                    {
                        _allColumns.Insert(index, columnChanged);

                    }
                }
            }
            else
            {
                // Adds, removes and resets change the set of visible columns, so the remaining
                // columns are refitted to the width, once the list is loaded.
                var lv = _listViewToBeManaged;
                if (lv.IsLoaded)
                {
                    ResizeColumnsInProportion(lv);
                }
            }
        }

        /// <summary>
        /// A shown column is inserted right after the nearest earlier column in _allColumns that is
        /// displayed, or at index 0 if none is. Example: _allColumns A, B, C with A at grid index
        /// 0; showing B puts it at index 1. The columns are then refitted.
        /// </summary>
        private void ColumnVisibiltyChanged(object sender, System.EventArgs e)
        {
            ColumnInformation columnInformation = (ColumnInformation)sender;
            var lvView = (GridView)_listViewToBeManaged.View;
            if (columnInformation.IsDisplayed)
            {
                //the end user has added a column, if there is only the filler column then remove it
                if (_gridView.Columns.Count == 1 && ReferenceEquals(_gridView.Columns[0], _fakeColumn))
                {
                    _gridView.Columns.Remove(_fakeColumn);
                }
                //find the position to add the new column
                //get the index of this column and check if not 0; then work down until a column is displayed
                int indexOfThisColumn = _allColumns.IndexOf(columnInformation);
                int newPosition = 0;
                if (indexOfThisColumn != 0)
                {
                    for (int i = indexOfThisColumn - 1; i >= 0; i--)
                    {
                        if (_allColumns[i].IsDisplayed)
                        {
                            newPosition = lvView.Columns.IndexOf(_allColumns[i].Column) + 1;
                            break;
                        }
                    }
                }
                lvView.Columns.Insert(newPosition, columnInformation.Column);
            }
            else
            {
                lvView.Columns.Remove(columnInformation.Column);
            }
            //can't have less than one column so need to add a filler at the end of the grid. 
            if (lvView.Columns.Count == 0)
            {
                lvView.Columns.Add(_fakeColumn);
            }

            ResizeColumnsInProportion(_listViewToBeManaged);
        }

        private void ResizeColumnsInProportion(ListView lv)
        {
            var lvView = lv.View as GridView;
            if (lvView == null)
            {
                return;
            }
            var totalSize = lvView.Columns.Sum(column => column.ActualWidth);
            //add proportion info to the columns
            var columnsInformation =
                lvView.Columns.Select(
                    column =>
                    new ColumnInformation(column, false)
                        {OriginalSize = column.ActualWidth, ProportionOfTotalWidth = column.ActualWidth/totalSize}).
                    ToList();


            // The gap between the usable width and the current column total is spread across the
            // columns by their share of the total. Example: widths 100 and 300 with usable 600
            // give a change of 200, so the columns become 150 and 450.
            double totalListViewSize = GetUsableWidthOfListView();

            double changeInSize = totalListViewSize - totalSize;
            ResizeColumns(columnsInformation, changeInSize);

        }

        /// <summary>
        /// Sets each column to its recorded width plus its proportional part of the change. A
        /// result below the minimum is raised to 18, and the amount added to reach it is summed and
        /// returned, so the caller can take that width back from elsewhere.
        /// </summary>
        private static double ResizeColumns(IEnumerable<ColumnInformation> columnToResize, double changeInSize)
        {
            double extraSize = 0.0;
            foreach (ColumnInformation columnInformation1 in columnToResize)
            {
                double newWidth = columnInformation1.OriginalSize +
                                  (changeInSize*
                                   columnInformation1.ProportionOfTotalWidth)
                                  ;

                if (newWidth < MinSizeOfColumn)
                {
                    extraSize += (MinSizeOfColumn - newWidth);
                    newWidth = MinSizeOfColumn;
                }

                columnInformation1.Column.Width = newWidth;

            }
            return extraSize;
        }

        #endregion

        private readonly GridViewColumn _fakeColumn;
    }
}
