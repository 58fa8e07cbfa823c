/*
 * Runs paged searches for one tab of a result pane off the UI thread and fills the tab's list with
 * the results. RequestSearch stores a copy of each request as the last search. If a search is
 * already running, it queues the newest request, which replaces the running search's results when
 * that search returns. PerformSearchInternal asks for a page of 500 rows only while the tab is
 * selected. Otherwise it fetches just the count and marks that a full refresh is due when the tab
 * is selected. Paging, sorting and refresh all re-issue the last search, and subclasses supply the
 * query itself and the property lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Obrotro.Console.Common;
using Obrotro.Console.Common.Services;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.ListControls;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.SearchModels;
using System.Threading;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
    public abstract class SearchNodeTabViewModel<TListItem> : ListAndDetailsResultPaneTabViewModelBase<TListItem>, ISearchTabNode, IConfigurableColumns where TListItem:class
    {
        #region Constants and Fields

        /// <summary>
        /// Page size for both the full search and paging, so page 2 starts at record 1000.
        /// </summary>
        private const int ConstNumberResultsPerPage = 500;
        /// <summary>
        /// Holds only the newest request made while a search runs. Earlier queued requests are
        /// overwritten.
        /// </summary>
        private SearchRequestModel _queuedSearchRequestModel;
        /// <summary>
        /// True while a background search is in flight. RequestSearch uses it to choose between
        /// queuing and starting.
        /// </summary>
        private bool _searchRunning;

        /// <summary>
        /// Set when a count-only search ran because the tab was not selected, so selecting the tab
        /// later triggers a full refresh.
        /// </summary>
        private bool _fullRefreshRequired;

        /// <summary>
        /// Copy of the most recent request, reused by paging, sorting, refresh and GetSearchModel.
        /// It is null until RequestSearch first runs.
        /// </summary>
        private SearchRequestModel _lastSearch;

        /// <summary>
        /// Text to which the result count is appended. It is only set when the count is shown.
        /// </summary>
        private readonly string _headerPrefix;
        private readonly bool _serverSideSorting;
        private readonly bool _showHeaderCount;
        /// <summary>
        /// Null until PerformSort receives criteria. It is copied onto every search request.
        /// </summary>
        private SortCriteria _sortCriteria;

        protected event EventHandler<EventArgs> RefreshingInBackground;
        protected event EventHandler<EventArgs> RefreshingInForeground;

        /// <summary>
        /// Signalled by SetColumnManager. Background searches that need rows block on it until
        /// columns are available.
        /// </summary>
        private readonly ManualResetEvent _columnManagerLoaded = new ManualResetEvent(false);
        private readonly SimpleCommand _selectAllCommand;

        #endregion

        protected SearchNodeTabViewModel(IUnityContainer container, string header, bool serverSideSorting)
            : this(container, header, serverSideSorting, true)
        {
        }

        protected SearchNodeTabViewModel(IUnityContainer container, string header, bool serverSideSorting, bool showHeaderCount)
            : base(container, header)
        {
            GotoPageCommand = NewDelegateCommand(GotoPage);
            _selectAllCommand = NewSimpleCommand(SelectAllHandler);

            _showHeaderCount = showHeaderCount;
            // Without a count, the header stays the plain text. With a count, the header is only
            // written once results arrive.
            if (_showHeaderCount == false)
            {
                Header = header;
            }
            else
            {
                _headerPrefix = header;
            }

            _serverSideSorting = serverSideSorting;
            IsSelectedChanged += SearchNodeTabViewModelIsSelectedChanged;

            // PageControlVisibility is computed from TotalNumberOfSearchResults, so it is linked
            // to that property here.
            LinkDependentProperty<int, Visibility>(() => TotalNumberOfSearchResults, () => PageControlVisibility);

            // Lets the selection manager obtain a search model for actions that cover every
            // result, not just the loaded page.
            ListSelectionManager.SetSearchModelGetter(GetSearchModel);

            if (serverSideSorting)
            {
                // SortCommand is only created for server-side sorting; otherwise it stays unset.
                SortCommand = NewDelegateCommand(PerformSort);
            }
        }

        #region Properties

        public int NumberOfResultsPerPage
        {
            get { return ConstNumberResultsPerPage; }
        }

        public int CurrentResultIndex
        {
            get
            {
                return PropertyBag.GetAuto<int>("CurrentResultIndex");
            }

            set
            {
                PropertyBag.SetAuto(value, "CurrentResultIndex");
            }
        }

        public int TotalNumberOfSearchResults
        {
            get
            {
                return PropertyBag.GetAuto<int>();
            }

            set
            {
                PropertyBag.SetAuto(value);
            }
        }

        public Visibility PageControlVisibility 
        {
            // Page controls appear only when there is at least one full page: 499 results hide
            // them and 500 show them.
            get { return TotalNumberOfSearchResults < NumberOfResultsPerPage ? Visibility.Collapsed : Visibility.Visible; }
        }

        public ICommand GotoPageCommand { get; private set; }
        public ICommand SelectAllCommand { get { return _selectAllCommand; } }

        public ColumnManager ColumnManager 
        {
            get 
            { 
                return PropertyBag.GetAuto<ColumnManager>();
            }

            private set
            {
                PropertyBag.SetAuto(value);
            }
        }

        #endregion

        public void RequestSearch(SearchRequestModel searchRequestModel)
        {
            // Must be called on the dispatcher thread, where the running flag, the queue and the
            // last search are kept.
            Dispatcher.VerifyAccess();

            TraceMsg("AddSearch({0})", searchRequestModel);

            // A null request becomes a default model. Otherwise a clone is taken, so later changes
            // by the caller do not affect the search.
            searchRequestModel = (searchRequestModel == null ? new SearchRequestModel() : (SearchRequestModel)searchRequestModel.Clone());

            // A separate clone keeps the stored last search apart from the copy that is searched
            // or queued.
            _lastSearch = (SearchRequestModel)searchRequestModel.Clone();

            if (_searchRunning)
            {
                TraceMsg("Search is already running, queueing new one ({0})", searchRequestModel);
                // The queued request starts when the current search reaches its foreground
                // callback, and the current results are then discarded.
                _queuedSearchRequestModel = searchRequestModel;
            }
            else
            {
                PerformSearchInternal(searchRequestModel);
            }
        }

        public void SetColumnManager(ColumnManager columnManager)
        {
            ColumnManager = columnManager;
            // Releases any background search waiting in WaitForColumnManager. The event stays set
            // afterwards.
            _columnManagerLoaded.Set();
        }

        protected override DetailsInfo GetDetails()
        {
            // With nothing selected and more results than one page (say 1250 total with 500
            // loaded), the details show the loaded count against the total instead of the base
            // text.
            if (ListSelectionManager.SelectedItems != null && ListSelectionManager.SelectedItems.Count == 0
                && TotalNumberOfSearchResults > NumberOfResultsPerPage)
            {
                return new DetailsInfo(ControlResources.DetailsInfo_NoItemsSelected_Paged(ListItems.Count, GetTotalItemsCount()));
            }

            return base.GetDetails();
        }

        protected override int GetTotalItemsCount()
        {
            return TotalNumberOfSearchResults;
        }


        private void WaitForColumnManager()
        {
            // Waiting here on the dispatcher thread would freeze the UI, so this is only allowed
            // from the background search.
            VerifyNotOnDispatcherThread();

            if (ColumnManager == null)
            {
                TraceMsg("{0}: Waiting for column manager...", GetType());
                _columnManagerLoaded.WaitOne();
                TraceMsg("{0}: Column manager acquired", GetType());
            }
        }

        private void SelectAllHandler()
        {
            // Marks the selection as covering every result, then fills SelectedItems with the
            // loaded items so the list shows them as selected.
            ListSelectionManager.SetPerformActionOnAllItems(true);
            ListSelectionManager.SelectedItems.Clear();
            ListUtilities.AddRange(ListSelectionManager.SelectedItems, ListItems.OfType<TListItem>());
            // Recomputes command states, which disables SelectAll while the all-items mode is on.
            UpdateCommandStates();
        }

        public override void UpdateCommandStates()
        {
            base.UpdateCommandStates();
            _selectAllCommand.CanExecute = !ListSelectionManager.PerformActionOnAllItems;
        }

        /// <summary>
        /// Requires that RequestSearch has run, since it clones _lastSearch. The copy drops all
        /// property lists and asks for int.MaxValue rows, so an action can reach every match.
        /// </summary>
        public SearchRequestModel GetSearchModel()
        {
            //It seems as though this is hacked together, in order to get the search model to do a 'select-all' action.
            var searchRequestModel = (SearchRequestModel) _lastSearch.Clone();
            searchRequestModel.RequiredProperties.Clear();
            searchRequestModel.RequestedProperties.Clear();
            searchRequestModel.RequiredSdkProperties.Clear();
            searchRequestModel.RequiredCount = int.MaxValue;
            return searchRequestModel;
        }

        private void UpdateSearchTabHeader(int noOfResults)
        {
            // For the prefix "Results" and 1250 results, the header becomes "Results (1250)".
            Header = string.Format(CultureInfo.InvariantCulture,
                                            "{0} ({1})",
                                            _headerPrefix, noOfResults);
        }

        private void PerformSearchInternal(SearchRequestModel searchRequestModel)
        {
            Dispatcher.VerifyAccess();

            TraceMsg("{0}.PerformSearchInternal({1})", GetType(), searchRequestModel);

            // Until the tab set reports which tab is selected, no search is made and the
            // refreshing state is cleared.
            if (IsSelectedTabKnown == false)
            {
                IsRefreshing = false;
                return;
            }

            // A selected tab with server-side sorting waits for sort criteria. PerformSort then
            // re-requests the last search.
            if (IsTabSelected && _sortCriteria == null && _serverSideSorting)
            {
                IsRefreshing = false;
                return;
            }

            IsRefreshing = true;

            // Set before any background work starts, so requests arriving in the meantime are
            // queued.
            _searchRunning = true;
            SearchResultModel<TListItem> searchResults = null;

            // The sort criteria and row count are set on a private copy.
            searchRequestModel = (SearchRequestModel)searchRequestModel.Clone();
            searchRequestModel.SortCriteria = _sortCriteria;

            if (IsTabSelected)
            {
                TraceMsg("{0}: Performing full search", GetType());
                // A selected tab loads one page of 500 rows and clears any pending full refresh.
                searchRequestModel.RequiredCount = ConstNumberResultsPerPage;
                _fullRefreshRequired = false;
            }
            else
            {
                TraceMsg("{0}: Performing count only search", GetType());
                // A tab that is not selected only needs the total for its header. It requests zero
                // rows and remembers to do a full refresh when it is selected.
                searchRequestModel.RequiredCount = 0;
                _fullRefreshRequired = true;
            }

            // The background task fills its own copy, so the model used on the dispatcher thread
            // is never touched from the other thread.
            var localsearchRequestModel = (SearchRequestModel)searchRequestModel.Clone();
            // Tells the final callback whether a queued search took over, in which case the
            // running state must stay set.
            bool refreshContinuing = false;

            //Searching is performed on a non-ui thread
            RunBackgroundTask(
                () =>
                {
                    var refreshingInBackground = RefreshingInBackground;
                    if (refreshingInBackground != null)
                    {
                        refreshingInBackground(this, EventArgs.Empty);
                    }

                    //These might block if the columns are still loading.
                    if (localsearchRequestModel.RequiredCount > 0)
                    {
                        // Only searches that return rows need the columns; count-only searches
                        // skip the wait.
                        WaitForColumnManager();

                        if (ColumnManager != null)
                        {
                            IList<string> requestedProperties = null;
                            // The displayed columns are read on the dispatcher thread through
                            // Invoke, and the requested properties are derived from them.
                            Invoke(() =>
                                     {
                                         var displayedColumns = ColumnManager.GetCurrentlyDisplayedColumns();
                                         requestedProperties = GetRequestedProperties(displayedColumns);
                                     });
                            // The lists are replaced, not merged, so a null or empty result leaves
                            // no requested properties.
                            localsearchRequestModel.RequestedProperties.Clear();
                            if (requestedProperties != null && requestedProperties.Count > 0)
                            {
                                foreach (var property in requestedProperties)
                                {
                                    localsearchRequestModel.RequestedProperties.Add(property);
                                }
                            }

                            IList<string> requiredProperties = GetRequiredProperties();
                            localsearchRequestModel.RequiredProperties.Clear();
                            if (requiredProperties != null && requiredProperties.Count > 0)
                            {
                                foreach (var property in requiredProperties)
                                {
                                    localsearchRequestModel.RequiredProperties.Add(property);
                                }
                            }
                        }
                    }

                    TraceMsg("{0}: Performing background search ({1})", GetType(), localsearchRequestModel);
                    try
                    {
                        // Exceptions leave the background task and go to ShowInPageError; the
                        // finally block only traces.
                        searchResults = PerformSearch(localsearchRequestModel);
                    }
                    finally
                    {
                        TraceMsg("{0}: Background search complete", GetType(), localsearchRequestModel);
                    }
                },
                //After search is complete, we return to the ui thread.
                () =>
                {
                    TraceMsg("{0}: Foreground search processing started", GetType());

                    // A newer request arrived during the search. The finished results are
                    // discarded and the queued search starts instead.
                    if (_queuedSearchRequestModel != null)
                    {
                        TraceMsg("Queued search encountered ({0}), starting new search", _queuedSearchRequestModel);
                        var nextSearch = _queuedSearchRequestModel;
                        _queuedSearchRequestModel = null;
                        // Cleared first so that PerformSearchInternal starts the search instead of
                        // queuing it. The flag is set again only if the search actually starts.
                        _searchRunning = false;
                        PerformSearchInternal(nextSearch);

                        // If the new search returned early, the flag stays false and the final
                        // callback ends the refresh.
                        refreshContinuing = _searchRunning;
                    }
                    else
                    {
                        TraceMsg("{0}: Populating UI with search results", GetType());
                        if (searchResults != null)
                        {
                            var refreshingInForeground = RefreshingInForeground;
                            if (refreshingInForeground != null)
                            {
                                refreshingInForeground(this, EventArgs.Empty);
                            }

                            CurrentResultIndex = searchResults.ResultsStartingIndex;
                            // A search starting at record 1000 with TotalAvailable 250 gives an
                            // index of 1000 and a total of 1250.
                            TotalNumberOfSearchResults = searchResults.TotalAvailable + searchResults.ResultsStartingIndex;
                            SetNodeItems(searchResults.Results);

                            if (_showHeaderCount)
                            {
                                UpdateSearchTabHeader(this.TotalNumberOfSearchResults);
                            }

                        }
                    }
                },
                ShowInPageError,
                () =>
                    {
                        // When no queued search took over, this ends the refresh and re-evaluates
                        // selection-dependent state.
                        if (refreshContinuing == false)
                        {
                            IsRefreshing = false;
                            _searchRunning = false;
                            OnSelectedItemsChanged(null);
                        }

                    });
        }

        private void PerformSort(object obj)
        {
            var targetSortCriteria = obj as SortCriteria;

            if (targetSortCriteria == null)
            {
                // Only a SortCriteria is accepted; anything else, including null, throws.
                throw new InvalidOperationException("Sorting must be called with a SortProperties");
            }

            _sortCriteria = targetSortCriteria;
            // Re-runs the last search, which now picks up the new criteria.
            RequestSearch(_lastSearch);
        }

        private void SearchNodeTabViewModelIsSelectedChanged(object sender, EventArgs e)
        {
            // A tab that only fetched a count is fully refreshed when it becomes selected.
            if (IsSelected && _fullRefreshRequired)
            {
                Refresh();
            }
        }

        private void GotoPage(object obj)
        {
            // Page numbers are zero-based: page 0 starts at record 0 and page 3 at record 1500.
            // This requires a prior search, because it changes _lastSearch itself, so later
            // refreshes stay on that page.
            var pageNumber = (int)obj;
            _lastSearch.StartingRecord = pageNumber * NumberOfResultsPerPage;
            RequestSearch(_lastSearch);
        }

        protected sealed override void OnRefresh()
        {
            Dispatcher.VerifyAccess();
            // Repeats the last search. Before any search has run, RequestSearch substitutes a
            // default model.
            RequestSearch(_lastSearch);
        }

        protected override int SelectedItemsDisplayedCount
        {
            get
            {
                if (ListSelectionManager.PerformActionOnAllItems)
                {
                    // In all-items mode, the count shown is the full total rather than the loaded
                    // selection.
                    return GetTotalItemsCount();
                }
                return base.SelectedItemsDisplayedCount;
            }
        }

        protected abstract IList<string> GetRequiredProperties();

        protected abstract IList<string> GetRequestedProperties(IList<ColumnInformation> displayedColumns);

        protected abstract SearchResultModel<TListItem> PerformSearch(SearchRequestModel searchRequestModel);

        protected override void OnSelectedItemsChanged(NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Removing an item from the selection ends the all-items mode. Adds and a null
            // argument keep it.
            if (ListSelectionManager.PerformActionOnAllItems && 
                notifyCollectionChangedEventArgs != null &&
                notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                ListSelectionManager.SetPerformActionOnAllItems(false);
            }
            
            base.OnSelectedItemsChanged(notifyCollectionChangedEventArgs);
        }
    }
}
