using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.DragDrop;
using Obrotro.Console.CommonControls.ListControls;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Obrotro.Console.CommonControls.Mmc.NodeCommands;
using Obrotro.Console.CommonControls.Mmc.Properties;


namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// Base class for result panes that have a list and a details pane.
    /// </summary>
    /// <typeparam name="T">The type of item in the list.</typeparam>
    public abstract class ListAndDetailsResultPaneTabViewModelBase<T> : ResultPaneTabViewModelBase<T>,
        IListAndDetailsResultPaneTabViewModel
        where T : class
    {
        private DetailsTabBaseViewModel<T> _lastSelectedDetailsTab;
        private ListView _listView;

        /// <summary>
        /// The set of detail providers that are consulted when the selection changes to update the details pane.
        /// </summary>
        private readonly IList<DetailsTabProvider<T>> _detailTabProviders;
        private List<DetailsTabBaseViewModel<T>> _currentTabs;
        private Predicate<T> _selectionRule;

        /// <summary>
        /// A list containing a combination of MmcCommandViewModel and Separator objects, used to populate
        /// the list's context menu.
        /// </summary>
        private readonly ObservableCollection<object> _listMenuItems;

        private bool _listChangedUpdatePending;

        private bool _noItemsPlaceholderActive;
        private OneWayCollectionSynchronizer<T, object, IGroupHeader> _listViewSynchronizer;
        private readonly HashSet<IGroupHeader> _knownGroupHeaders;

        /// <summary>
        /// This constructor allows inherited classes to inject a customized version of the standard model if necessary.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="header">The list tab header.</param>
        protected ListAndDetailsResultPaneTabViewModelBase(IUnityContainer container, string header)
            : base(container, header)
        {
            // Reference equality is used so that two header objects which compare equal are still
            // tracked as separate rows, and the same object is never added to the list twice.
            _knownGroupHeaders = new HashSet<IGroupHeader>(ObjectReferenceEqualityComparer<IGroupHeader>.Instance);

            WritableListItems = new ObrotroObservableCollection<object>();
            ListItems = new ReadOnlyObservableCollection<object>(WritableListItems);
            WritableListItems.CollectionChanged += HandleListChanged;
            
            _listMenuItems = new ObservableCollection<object>();
            ListMenuItems = new ReadOnlyObservableCollection<object>(_listMenuItems);

            _detailTabProviders = new List<DetailsTabProvider<T>>();
            AllowColumnSorting = true;
            SelectedItemsChanged += SelectedItemsChangedHandler;
            this.RegisterOnPropertyChangedHandler(() => SelectedDetailsTabIndex, OnDetailsTabChanged);
            // The command is enabled only for T items, so a double-click on a group header does
            // nothing.
            DoubleClickCommand = NewDelegateCommand(HandleDoubleClick, o => o is T);

            // The selection text depends on SelectionContainsNoDataItems, so a change to it must
            // also refresh SelectionDisplayName.
            this.LinkDependentProperty(() => ListSelectionManager.SelectionContainsNoDataItems, () => SelectionDisplayName);

            MainListDragSource = new DragSourceHandler(container, OnGetMainListDataToDrag, OnMainListDragComplete);

            GroupingMode = ListGroupingMode.None;
            GroupSortDirection = GroupSortDirection.Ascending;
            FixedGroupingProperty = string.Empty;

            // Placeholder updates are skipped during a refresh, so ending the refresh has to
            // schedule one.
            RegisterOnPropertyChangedHandler(() => IsRefreshing, () =>
            {
                if (!IsRefreshing)
                {
                    ScheduleUpdate();
                }
            });
        }

        private ObrotroObservableCollection<object> WritableListItems { get; set; }

        /// <summary>
        /// The items in the list.
        /// </summary>
        public ReadOnlyObservableCollection<object> ListItems { get; private set; }

        public ICommand DoubleClickCommand { get; private set; }

        /// <summary>
        /// Indicates whether or not the data grid should use the built-in sorting functionality.
        /// </summary>
        /// <remarks>This is currently required because we have our own specific Sorting logic in the ListView class.</remarks>
        public bool AllowColumnSorting { get; protected set; }

        /// <summary>
        /// If no items are currently present in the list, this is a UI element to display in its place.
        /// This may be a simple string (for example, "Filter returned no results"),
        /// a control (for example a "New Policy" button), or a collection of items to be rendered in a panel.
        /// Null if unused. The object must live on the UI thread.
        /// </summary>
        public object NoItemsPlaceholder
        {
            get { return PropertyBag.GetAuto<object>(); }
            private set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Command used when a sortable list column header is clicked to attempt to provide
        /// unified sorting in the backend server.
        /// </summary>
        /// <remarks>This is currently required because we have our own specific Sorting logic in the ListView class.</remarks>
        public ICommand SortCommand
        {
            get { return PropertyBag.GetAuto<ICommand>(); }
            protected set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The heading for the details pane.
        /// </summary>
        [Localizable(true)]
        public string DetailsHeading
        {
            get { return PropertyBag.GetAuto<string>(); }
            private set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The subheading for the details pane.
        /// </summary>
        public IList<object> DetailsSubheading
        {
            get { return PropertyBag.GetAuto<IList<object>>(); }
            private set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The tabs in the details page.
        /// </summary>
        public ReadOnlyCollection<DetailsTabBaseViewModel<T>> DetailsPages
        {
            get { return PropertyBag.GetAuto<ReadOnlyCollection<DetailsTabBaseViewModel<T>>>(); }
            private set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The selected tab in the details pane.
        /// </summary>
        public int SelectedDetailsTabIndex
        {
            get { return PropertyBag.GetAuto<int>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// The list pane's "Actions" menu.
        /// Adding or removing <see cref="MmcCommandViewModel"/> or <see cref="Separator"/> items will instantly
        /// add or remove items from the UI.
        /// </summary>
        public ICollection<object> ListMenuItems
        {
            get; private set;
        }

        /// <summary>
        /// The currently selected details page.
        /// </summary>
        protected DetailsTabBaseViewModel<T> SelectedDetailsTab
        {
            get
            {
                // The range check returns null for -1, which a list control can report when
                // nothing is selected, and for an index left over from a longer tab list.
                return DetailsPages != null && SelectedDetailsTabIndex >= 0 && SelectedDetailsTabIndex < DetailsPages.Count
                           ? DetailsPages[SelectedDetailsTabIndex]
                           : null;
            }
        }

        /// <summary>
        /// What to display for the selection.
        /// </summary>
        public override string SelectionDisplayName
        {
            get
            {
                // The "selected of total" text is shown only when more than one item is selected
                // and the selection includes data items. Otherwise the base name is used.
                if (ListSelectionManager.SelectedItems != null &&
                    ListSelectionManager.SelectedItems.Count > 1 &&
                    !ListSelectionManager.SelectionContainsNoDataItems)
                {
                    return ControlResources.NodeResultPageViewModel_SelectionDisplayName_SelectedItems_WithTotal(SelectedItemsDisplayedCount, GetTotalItemsCount());
                }

                return base.SelectionDisplayName;
            }
        }

        public IDragSource MainListDragSource { get; private set; }

        public DragDropEffects MainListEnabledDragDropTypes
        {
            get { return PropertyBag.GetAuto<DragDropEffects>(); }
            protected set { PropertyBag.SetAuto(value); } // Note that this is protected because we currently only support read-write DnD operations.
        }

        // These are initially set in the constructor, but the values should be applied from the SettingsVisitor before we show the list.

        public ListGroupingMode GroupingMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<ListGroupingMode>(); }
            set { PropertyBag.SetAuto(value); }
        }

        public GroupSortDirection GroupSortDirection
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<GroupSortDirection>(); }
            set { PropertyBag.SetAuto(value); }
        }

        public string FixedGroupingProperty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Sets the ListView object for this result pane.
        /// </summary>
        public void SetListView(ListView listView)
        {
            _listView = listView;
            // The selection manager reads the selection of this view from now on. listView must
            // not be null.
            SetSelectedItemsSourceList(_listView.SelectedItems);
        }

        /// <summary>
        /// Returns a list of command groups that apply to the currently selected item in the
        /// currently selected tab. These are helper commands for the main control panel and are
        /// not shown when the user right-clicks.
        /// </summary>
        /// <returns></returns>
        public override IList<ResultPaneSelectionCommandGroup> CreateSubSelectionCommands()
        {
            IList<ResultPaneSelectionCommandGroup> commands = base.CreateSubSelectionCommands();

            var provider = SelectedDetailsTab as ISelectionCommandProvider;

            if (provider != null)
            {
                ResultPaneSelectionCommandGroup selectedTabCommands = provider.GetSelectionCommands();

                if (selectedTabCommands != null)
                {
                    commands.Add(selectedTabCommands);
                }
            }
            return commands;
        }

        /// <summary>
        /// Adds result page command group if any, overriding VM behavior.
        /// </summary>
        /// <returns></returns>
        public override IList<ResultPaneSelectionCommandGroup> CreateSelectionCommands()
        {
            IList<ResultPaneSelectionCommandGroup> selectionCommands = base.CreateSelectionCommands();

            ResultPaneSelectionCommandGroup listCommands = CreateListSelectionCommands();

            if (listCommands != null)
            {
                selectionCommands.Add(listCommands);
            }

            return selectionCommands;
        }

        public override bool ShouldShowContextMenu(string contextMenuName, object originalSource)
        {
            if (contextMenuName == "PART_ListViewMenu")
            {
                var originalElement = originalSource as FrameworkElement;

                // A click on a row shows the selection commands. A click on empty list space shows
                // the pane actions and Refresh.
                var parent = (originalElement).FindVisualParent<ListViewItem>();
                // The menu collection is rebuilt on every open because it is bound directly to the
                // UI.
                _listMenuItems.Clear();
                if (parent != null)
                {
                    ResultPaneSelectionCommandGroup listCommands = CreateListSelectionCommands();
                    if (listCommands != null)
                    {
                        foreach (var item in listCommands.Commands)
                        {
                            _listMenuItems.Add(item);
                        }
                    }
                }
                else
                {
                    // Only actions that can run with a null parameter are listed.
                    foreach (MmcCommandViewModel cmd in ActionCommands.Where(x => x.Command.CanExecute(null)))
                    {
                        _listMenuItems.Add(cmd);
                    }

                    // Refresh is left out while a refresh is running, and a separator is added
                    // only when actions come before it.
                    if (!IsRefreshing)
                    {
                        if (_listMenuItems.Count > 0)
                        {
                            _listMenuItems.Add(new Separator());
                        }

                        _listMenuItems.Add(new MmcCommandViewModel(RefreshCommand) { DisplayName = ControlResources.RefreshMenuEntry });
                    }
                }
                // Returning false stops an empty menu from opening.
                return _listMenuItems.Count > 0;
            }
            // Everything else should work as base
            return base.ShouldShowContextMenu(contextMenuName, originalSource);
        }

        /// <summary>
        /// Override this to handle double-clicks on a list item.
        /// </summary>
        protected virtual void HandleDoubleClick(T clickedItem)
        {
            // no-op
        }

        /// <summary>
        /// Call this to add a details tab provider. The result pane will call GetDetailsTab to populate the details pane when
        /// the data refreshes or the selection changes.
        /// </summary>
        protected void AddDetailTabProvider(DetailsTabProvider<T> detailsTabProvider)
        {
            if (detailsTabProvider == null) throw new ArgumentNullException("detailsTabProvider");
            _detailTabProviders.Add(detailsTabProvider);
        }

        /// <summary>
        /// Simplified version of AddDetailTabProvider that assumes you're only interested in single-selection.
        /// </summary>
        protected void AddDetailTabProvider(Func<T, DetailsTabBaseViewModel<T>> createDetailsTab)
        {
            if (createDetailsTab == null) throw new ArgumentNullException("createDetailsTab");
            // The provider's first argument is dropped, and the delegate receives only the item.
            AddDetailTabProvider(new SingleSelectionDetailsTabProvider<T>(Container, (c, i) => createDetailsTab(i)));
        }

        /// <summary>
        /// Override to specify what happens when the result pane refreshes.
        /// </summary>
        protected virtual void SetNodeItems(IEnumerable<T> items)
        {
            Dispatcher.VerifyAccess();

            // Clearing runs even when items is null, so passing null leaves an empty list, which
            // will show the placeholder.
            ClearNodeItems();

            if (items == null)
                return;

            // The sequence is turned into a list once so that the grouping pass and the
            // synchronizer read the same items and a lazy query is not run twice.
            var itemsAsList = items as IList<T> ?? items.ToList();

            // The headers are passed to the synchronizer through _knownGroupHeaders at
            // construction, so false is used here because the synchronizer does not exist yet.
            AddNewGroupHeaders(itemsAsList.OfType<ICanBeGrouped>(), false);

            // Only do a one-time sync since the caller has already given us the items up front.
            _listViewSynchronizer = new OneWayCollectionSynchronizer<T, object, IGroupHeader>(itemsAsList, WritableListItems, _knownGroupHeaders);
            _listViewSynchronizer.Start();

            // This runs after the synchronizer has filled the list so that the selection rule can
            // find the new items.
            ReselectNodeItems();
        }

        /// <summary>
        /// Override this method to respond to filtering or sorting events.
        /// </summary>
        protected virtual void OnListUpdated()
        {
            // nop
        }

        protected virtual void OnListItemPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        /// <summary>
        /// You must call this before altering the list of node items otherwise the observable collection may still contain
        /// stale items when the syncrhonizer is finished. For example, if you're refreshing with a filtered sorted data set, call this
        /// before you create a new database query.
        /// </summary>
        protected void ClearNodeItems()
        {
            Dispatcher.VerifyAccess();

            // The details are cleared first so that the details pane never refers to items that
            // are about to be removed or disposed.
            ClearDetails();

            // Turn events back off at this point. This MUST be synchronous otherwise we
            // run into race conditions with whatever's setting up to call SetNodeItems later.
            if (_listViewSynchronizer != null)
            {
                TraceMsg("Stopping list synchronization");
                // The synchronizer is stopped before the rows are cleared so that it cannot add
                // old items back after the Clear.
                _listViewSynchronizer.Stop();
                _listViewSynchronizer = null;
            }

            // GroupChanged was attached in AddNewGroupHeaders. It is detached here, before the
            // list is cleared, so that cleared items cannot call HandleItemGroupChanged later.
            foreach (var item in WritableListItems.OfType<ICanBeGrouped>())
            {
                item.GroupChanged -= HandleItemGroupChanged;
            }

            // When T is disposable, every T row is disposed. Group header rows are skipped.
            if (typeof(IDisposable).IsAssignableFrom(typeof(T)))
            {
                foreach (var item in WritableListItems.OfType<T>().Cast<IDisposable>())
                {
                    item.Dispose();
                }
            }

            // The headers are cleared together with the rows so that headers from an earlier data
            // set are not treated as already shown when the list is filled again.
            _knownGroupHeaders.Clear();
            WritableListItems.Clear();
        }

        protected ResultPaneSelectionCommandGroup CreateListSelectionCommands()
        {
            return ListSelectionManager.GetCommandGroup();
        }

        protected void AddCommand(SelectionNodeCommand<T> selectionCommand)
        {
            ListSelectionManager.AddCommand(selectionCommand);
        }

        /// <summary>
        /// Causes the result pane to completely refresh but to reselect the last thing that was selected if it has a selection rule.
        /// </summary>
        /// <param name="itemSelectionRule">This delegate is called during refresh to see what item should be selected.</param>
        protected void Refresh(Predicate<T> itemSelectionRule)
        {
            if (itemSelectionRule == null) throw new ArgumentNullException("itemSelectionRule");

            _selectionRule = itemSelectionRule;

            Refresh();
        }

        protected override void PreOnRefresh()
        {
            base.PreOnRefresh();

            // Create a new selection rule that selects the IUniqueIdentifier objects that were selected before
            // the refresh.
            if (_selectionRule == null && ListSelectionManager.SelectedItems != null)
            {
                // The selection is saved as unique identifier strings because the refreshed items
                // are new objects. Selected items that do not implement IUniqueIdentifier cannot
                // be matched again after a refresh.
                var selectedItems = new HashSet<string>(
                    ListSelectionManager.SelectedItems
                                        .OfType<IUniqueIdentifier>()
                                        .Select(x => x.GetUniqueIdentifier()));

                _selectionRule = obj =>
                {
                    var item = obj as IUniqueIdentifier;
                    return item != null && selectedItems.Contains(item.GetUniqueIdentifier());
                };
            }

            // The rows are cleared after the selection has been saved, because clearing them also
            // clears the selection.
            ClearNodeItems();
        }

        protected override void OnNodeHidden()
        {
            ClearNodeItems();
            base.OnNodeHidden();
        }

        protected virtual object CreateNoItemsPlaceholder()
        {
            return null;
        }

        protected virtual DetailsInfo GetDetails()
        {
            // An empty selection, or one with no data items, shows the "no items selected"
            // details.
            return ListSelectionManager.SelectedItems.Count == 0 || ListSelectionManager.SelectionContainsNoDataItems
                       ? GetNoItemsSelectedDetails()
                       : GetSelectedItemDetails();
        }

        protected DetailsInfo GetSelectedItemDetails()
        {
            return new DetailsInfo(ControlResources.ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_Details(ListSelectionManager.SelectionDisplayName));
        }

        protected DetailsInfo GetNoItemsSelectedDetails()
        {
            return new DetailsInfo(ControlResources.ListAndDetailsResultPaneTabViewModelBase_DetailsInfo_NoItemsSelected);
        }

        protected virtual int GetTotalItemsCount()
        {
            // return ListItems.Count because it's the only thing in the NCC base class.
            return ListItems.Count;
        }

        /// <summary>
        /// Passed an effect that may be:
        /// DragDropEffects.None if the drag/drop operation cancelled or could not be performed.
        /// 0 otherwise.
        /// We refresh in case it modified the list in any way.
        /// </summary>
        protected virtual void OnMainListDragComplete(DragDropEffects dragType)
        {
            // Any finished drag other than None may have changed the underlying data, so the list
            // is refreshed.
            if (dragType != DragDropEffects.None)
            {
                Refresh();
            }
        }

        protected virtual DragData OnGetMainListDataToDrag(object draggedItem)
        {
            if (MainListEnabledDragDropTypes != DragDropEffects.None && draggedItem != null)
            {
                DataObject data;
                List<T> itemsToDrag = ListSelectionManager.SelectedItems.ToList();

                if (ListSelectionManager.SelectedItems.Count > 0)
                {
                    // only transfer the selected items that are of the known valid type
                    // in the case there is more than one selected
                    // or the original dragged item if only one selected

                    // if a dragged item is in our selection, drag the selected items, otherwise just drag the dragged item
                    if (ListSelectionManager.SelectedItems.Count > 0 && itemsToDrag.All(item => item != draggedItem))
                    {
                        var draggedT = draggedItem as T;

                        if (draggedT != null)
                        {
                            // Even if the dragged item is not in the selected items, we'll
                            // always drag the dragged item if the drag was initiated on one of our records.
                            itemsToDrag = new List<T> {draggedT};
                        }
                    }

                    data = new DataObject(typeof(IList<T>), itemsToDrag);
                }
                else
                {
                    // only allow one item to be dragged if there's nothing selected for us to drag
                    var frameworkElement = draggedItem as FrameworkElement;

                    // the control that we got initiated on must have the right type set as its data context
                    if (frameworkElement != null && frameworkElement.DataContext is T)
                    {
                        data = new DataObject(typeof(IList<T>), new List<T> {(T) frameworkElement.DataContext});
                    }
                    else
                        return null;
                }
                // The drag UI is given itemsToDrag. In the no-selection case this is still the
                // empty selection, not the single item that is actually put into the data object.
                return new DragData(data, MainListEnabledDragDropTypes, OnGetMainListDragUI(itemsToDrag));
            }

            return null;
        }

        protected virtual DragUI OnGetMainListDragUI(IList<T> itemsBeingDragged)
        {
            return null;
        }

        /// <summary>
        /// For each detail tab provider call GetDetailsTab with the selected items and add that tab to the readonly list.
        /// </summary>
        protected virtual ReadOnlyCollection<DetailsTabBaseViewModel<T>> CreateDetailsTabs()
        {
            // Providers are asked in the order they were added, and a null tab means that provider
            // has no tab for the current selection.
            List<DetailsTabBaseViewModel<T>> list =
                _detailTabProviders.Select(detailsTabProvider => detailsTabProvider.GetDetailsTab(ListSelectionManager.SelectedItems))
                                   .Where(tab =>
                                      {
                                          return tab != null;
                                      })
                                   .ToList();

            return list.AsReadOnly();
        }

        private void HandleDoubleClick(object clickedObject)
        {
            // This cast is valid only because CanExecute accepts only T objects.
            HandleDoubleClick((T) clickedObject);
        }

        private void SelectedItemsChangedHandler(object sender, EventArgs e)
        {
            SetDetails();
        }

        private void ReselectNodeItems()
        {
            // This will be null if we populated before a view exists for this result pane
            // or the mmc snap-in doesn't have an actual view. (there seem to be some result panes that don't, in which case the result pane is never shown.)
            if (_selectionRule == null || _listView == null)
                return;

            IEnumerable<T> foo = ListItems.OfType<T>().Where(x => _selectionRule(x));

            if (_listView.SelectionMode == SelectionMode.Single)
            {
                _listView.SelectedItem = foo.FirstOrDefault();

                // If no item was selected, then select the first item.
                if (_listView.SelectedItem == null && ListItems.Any())
                {
                    // ListItems[0] may be a group header, because headers are rows in the list as
                    // well.
                    _listView.SelectedItem = ListItems[0];
                }
            }
            else
            {
                foreach (var item in foo)
                {
                    ListSelectionManager.SelectedItems.Add(item);
                }

                //  If nothing was selected, then set the selection to the first item.
                if (ListSelectionManager.SelectedItems.Count == 0 && ListItems.Any())
                {
                    // In multi-select mode, only the first row of type T is selected, so a leading
                    // group header is skipped.
                    T firstItem = ListItems.OfType<T>().FirstOrDefault();

                    if (firstItem != null)
                    {
                        ListSelectionManager.SelectedItems.Add(firstItem);
                    }
                }
            }

            // The rule is used for one reselection only. The next refresh builds a new rule from
            // whatever is selected at that time.
            _selectionRule = null;
        }

        private void ClearDetails()
        {
            DetailsHeading = string.Empty;
            DetailsSubheading = new List<object>();
            DetailsPages = new ReadOnlyCollection<DetailsTabBaseViewModel<T>>(new List<DetailsTabBaseViewModel<T>>());
        }

        private void SetDetails()
        {
            DetailsInfo details = GetDetails();
            _currentTabs = CreateDetailsTabs().ToList();

            foreach (DetailsTabBaseViewModel<T> detailsTabViewModel in _currentTabs)
            {
                detailsTabViewModel.SetParentTab(this);
            }

            // The previous tab has to be read before DetailsPages is replaced, because
            // SelectedDetailsTab looks it up by index in the current pages.
            DetailsTabBaseViewModel<T> lastSelectedTab = SelectedDetailsTab;

            DetailsHeading = details.Heading;
            // An empty subheading becomes null rather than an empty list, unlike ClearDetails.
            DetailsSubheading = details.Subheading.Count > 0 ? new List<object>(details.Subheading) : null;
            DetailsPages = new List<DetailsTabBaseViewModel<T>>(_currentTabs).AsReadOnly();

            // Figure out what tab was selected before the refresh and keep that one selected.
            int index = 0;

            if (lastSelectedTab != null)
                index = ListUtilities.FindIndex(DetailsPages, x => string.Equals(x.GetUniqueIdentifier(), lastSelectedTab.GetUniqueIdentifier()));

            // if index was -1 (not found), make it 0.
            SelectedDetailsTabIndex = index != -1 ? index : 0;
            // This is called directly because setting the index to the same value it already has
            // may not raise the property-changed handler, while the pages themselves are new.
            OnDetailsTabChanged();
        }

        private void OnDetailsTabChanged()
        {
            // Tabs are compared by reference so that a tab which stays selected does not receive a
            // hidden and shown pair.
            if (!ReferenceEquals(_lastSelectedDetailsTab, SelectedDetailsTab))
            {
                if (_lastSelectedDetailsTab != null)
                {
                    _lastSelectedDetailsTab.OnHiddenInternal();
                }
                _lastSelectedDetailsTab = SelectedDetailsTab;
                if (_lastSelectedDetailsTab != null)
                {
                    _lastSelectedDetailsTab.OnShownInternal();
                }
            }

            int index = 0;
            foreach (DetailsTabBaseViewModel<T> tabViewModel in DetailsPages)
            {
                tabViewModel.IsSelected = index == SelectedDetailsTabIndex;
                index++;
            }
        }

        private void UpdateNoItemsPlaceholder()
        {
            Dispatcher.VerifyAccess();

            // Group headers added through the synchronizer are rows in WritableListItems but not
            // data items, so they are subtracted here. Example: 5 rows of which 2 are headers
            // leaves 3, so the placeholder stays hidden; 2 rows that are both headers leaves 0 and
            // shows it.
            int remainingItems = WritableListItems.Count - (_listViewSynchronizer != null ? _listViewSynchronizer.AdditionalItemCount : 0);
            bool hasItems = remainingItems > 0;

            // The placeholder is created only on the change from having items to having none, so
            // CreateNoItemsPlaceholder is not called again on every empty update and the object it
            // returned stays the same while the list remains empty.
            if (!hasItems)
            {
                if (!_noItemsPlaceholderActive)
                {
                    _noItemsPlaceholderActive = true;
                    NoItemsPlaceholder = CreateNoItemsPlaceholder();
                }
            }
            else if (_noItemsPlaceholderActive)
            {
                _noItemsPlaceholderActive = false;
                NoItemsPlaceholder = null;
            }
        }

        private void HandleListChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            Dispatcher.VerifyAccess();

            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                // Group headers are skipped here and when adding, so only data items ever get
                // OnListItemPropertyChanged attached and detached.
                foreach (var item in notifyCollectionChangedEventArgs.OldItems.OfType<INotifyPropertyChanged>().Where(x => !(x is IGroupHeader)))
                {
                    item.PropertyChanged -= OnListItemPropertyChanged;
                }
            }

            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (var item in notifyCollectionChangedEventArgs.NewItems.OfType<INotifyPropertyChanged>().Where(x => !(x is IGroupHeader)))
                {
                    // Headers are added on a later dispatcher pass because the synchronizer is
                    // changing WritableListItems while this handler runs. The whole NewItems set
                    // is passed each time, but _knownGroupHeaders makes repeat adds of the same
                    // header do nothing.
                    Dispatcher.BeginInvoke(
                        new Action(() => { AddNewGroupHeaders(notifyCollectionChangedEventArgs.NewItems.OfType<ICanBeGrouped>(), true); }));

                    item.PropertyChanged += OnListItemPropertyChanged;
                }
            }

            ScheduleUpdate();
        }

        private void ScheduleUpdate()
        {
            // Many collection changes in one dispatcher pass collapse into a single
            // OnListUpdatedInternal call. The flag is cleared only when that queued call runs.
            if (!_listChangedUpdatePending)
            {
                Dispatcher.BeginInvoke(new Action(OnListUpdatedInternal));
                _listChangedUpdatePending = true;
            }
        }

        private void OnListUpdatedInternal()
        {
            Dispatcher.VerifyAccess();

            _listChangedUpdatePending = false;
            // During a refresh the list is cleared and refilled, so the placeholder check waits.
            // The IsRefreshing handler in the constructor schedules another update when the
            // refresh ends.
            if (!IsRefreshing)
            {
                UpdateNoItemsPlaceholder();
            }
            OnListUpdated();
        }

        private void AddNewGroupHeaders(IEnumerable<ICanBeGrouped> items, bool updateSynchronizer)
        {
            foreach (var canBeGrouped in items)
            {
                canBeGrouped.GroupChanged += HandleItemGroupChanged;

                foreach (var groupHeader in canBeGrouped.AllGroupHeaders)
                {
                    // HashSet.Add returns false for a header that is already known, so each header
                    // is given to the synchronizer at most once.
                    if (_knownGroupHeaders.Add(groupHeader))
                    {
                        if (updateSynchronizer)
                        {
                            _listViewSynchronizer.AddAdditionalItem(groupHeader);
                        }
                    }
                }
            }
        }

        private void HandleItemGroupChanged(object sender, GroupChangedEventArgs e)
        {
            // Every item whose GroupChanged is attached was registered through AddNewGroupHeaders
            // while the list was being synchronized.
            if (_knownGroupHeaders.Add(e.NewHeader))
            {
                _listViewSynchronizer.AddAdditionalItem(e.NewHeader);
            }
        }
    }

    /// <summary>
    /// This class exists only to provide additional edit time error reporting
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "This class exists only to provide additional edit time error reporting")]
    public abstract class ListAndDetailsResultPaneTabViewModelBase_DesignInstance : ListAndDetailsResultPaneTabViewModelBase<object>
    {
        // Passing null into the the base class is intentional here.
        protected ListAndDetailsResultPaneTabViewModelBase_DesignInstance()
            : base(null, null)
        {
        }
    }
}
