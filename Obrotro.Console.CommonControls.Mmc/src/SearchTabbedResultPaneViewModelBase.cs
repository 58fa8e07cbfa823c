namespace Obrotro.Console.CommonControls.Mmc
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Xml.Serialization;

    using Obrotro.Console.Common;
    using Obrotro.Console.Common.Services;
    using Obrotro.Console.CommonControls.Commands;
    using Obrotro.Console.CommonControls.ListSynchronizer;
    using Obrotro.Console.CommonControls.Mmc.Search.Dialogs;
    using Obrotro.Console.CommonControls.Mmc.Search.ViewModel;
    using Obrotro.Console.CommonControls.Mmc.Properties;
    using Obrotro.Console.SearchModels;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Base viewmodel for TabbedResultPane viewmodels that have search abilities.
    /// </summary>
    public abstract class SearchTabbedResultPaneViewModelBase : TabbedResultPaneViewModelBase
    {
        /// <summary>
        /// User saved searches.
        /// </summary>
        private readonly ObservableCollection<AdvancedSearchModel> _savedAdvancedSearchs;

        /// <summary>
        /// Prevents the setting of StartAdvancedSearchCommand when it is true.
        /// </summary>
        private bool _doNotSearch;

        /// <summary>
        /// The previous search filter.
        /// </summary>
        private AdvancedSearchFiltersViewModel _previousAdvancedSearchFilters;

        /// <summary>
        /// Whether the saved searches have been loaded from disk yet.
        /// </summary>
        private bool _savedSearchesLoaded;

        /// <summary>
        /// delete advanced search command.
        /// </summary>
        private readonly SimpleCommand _deleteAdvancedSearchCommand;

        /// <summary>
        /// The save advanced search command.
        /// </summary>
        private readonly SimpleCommand _saveAdvancedSearchCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchTabbedResultPaneViewModelBase"/> class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        /// <param name="searchableProperties">
        /// Information about the fields that can be searched in this pane.
        /// </param>
        protected SearchTabbedResultPaneViewModelBase(IUnityContainer container, SearchableProperties searchableProperties)
            : base(container)
        {
            // -1 means no saved search is selected. It is set before the change handler is
            // registered below, so it neither runs a search nor changes the command states.
            SelectedSavedToExecuteSearchIndex = -1;
            SearchableFields = searchableProperties;
            RegisterOnPropertyChangedHandler(() => AdvancedSearchDetailsVisible, HandleAdvancedSearchDetailsVisibleChanged);
            RegisterOnPropertyChangedHandler(() => SelectedSavedToExecuteSearchIndex, SelectedSavedToExecuteSearchIndexChanged);
            LinkDependentProperty(() => InAdvancedMode, () => AdvancedSearchModeVisibility, () => BasicSearchModeVisibility);
            // This handler is registered before CurrentAdvancedSearchFilters is first assigned, so
            // that first assignment already subscribes to AdvancedSearchFiltersChanged. Moving it
            // after the assignment would leave the initial filters unwatched.
            RegisterOnPropertyChangedHandler(() => CurrentAdvancedSearchFilters, CurrentAdvancedSearchFiltersChanged);
            _saveAdvancedSearchCommand = NewSimpleCommand(SaveAdvancedSearch);
            // Save and delete start disabled. Selecting a saved search enables both, and editing
            // named filters can also enable save.
            _saveAdvancedSearchCommand.CanExecute = false;
            SaveAsAdvancedSearchCommand = NewSimpleCommand(SaveAsAdvancedSearch);
            _deleteAdvancedSearchCommand = NewSimpleCommand(DeleteAdvancedSearch);
            _deleteAdvancedSearchCommand.CanExecute = false;
            ClearSearchCommand = NewSimpleCommand(ClearSearch);
            StartAdvancedSearchCommand = NewSimpleCommand(StartAdvancedSearchInternal);
            StartBasicSearchCommand = NewSimpleCommand(StartBasicSearchInternal);
            CloseSearchCommand = NewSimpleCommand(CloseSearch);
            //// Construct a list of search view models that each contain search filter models.
            _savedAdvancedSearchs = new ObservableCollection<AdvancedSearchModel>();
            // Each saved model gets its own filters view model, so SavedSearches follows
            // _savedAdvancedSearchs. The code indexes both lists with
            // SelectedSavedToExecuteSearchIndex, so the two must keep the same order.
            var vms = new SynchronizingObservableCollection<AdvancedSearchModel, AdvancedSearchFiltersViewModel>(_savedAdvancedSearchs, x => new AdvancedSearchFiltersViewModel(Container, SearchableFields.ReadOnlyFields, x), vm => vm.AdvancedSearchModel);
            SavedSearches = new ReadOnlyObservableCollection<AdvancedSearchFiltersViewModel>(vms);
            // This starts with empty filters. Because of the handler registered above, this
            // assignment runs CurrentAdvancedSearchFiltersChanged and subscribes to them.
            CurrentAdvancedSearchFilters = new AdvancedSearchFiltersViewModel(Container, SearchableFields.ReadOnlyFields, new AdvancedSearchModel());
            ////Initialize whether search is enabled for the selected tab
            RegisterOnPropertyChangedHandler(() => SelectedTab, UpdateSearchEnabled);
            // SearchDetailsVisible is computed, so it needs a change notification whenever
            // SearchEnabled changes.
            LinkDependentProperty(() => SearchEnabled, () => SearchDetailsVisible);
            // The SelectedTab handler fires only on later changes, so the initial tab is evaluated
            // here.
            UpdateSearchEnabled();
        }

        /// <summary>
        /// Gets BasicSearchParameter.
        /// </summary>
        public string BasicSearchParameter
        {
            get
            {
                return PropertyBag.GetAuto<string>("BasicSearchParameter");
            }
            set
            {
                PropertyBag.SetAuto<string>(value, "BasicSearchParameter");
            }
        }

        /// <summary>
        /// Gets SaveAdvancedSearchCommand.
        /// </summary>
        public ICommand SaveAdvancedSearchCommand
        {
            get { return _saveAdvancedSearchCommand; }
        }

        /// <summary>
        /// Gets SaveAsAdvancedSearchCommand.
        /// </summary>
        public ICommand SaveAsAdvancedSearchCommand { get; private set; }

        /// <summary>
        /// Gets DeleteAdvancedSearchCommand.
        /// </summary>
        public ICommand DeleteAdvancedSearchCommand
        {
            get { return _deleteAdvancedSearchCommand; }
        }

        /// <summary>
        /// Gets ClearSearchCommand.
        /// </summary>
        public ICommand ClearSearchCommand { get; private set; }

        /// <summary>
        /// Gets StartAdvancedSearchCommand.
        /// </summary>
        public ICommand StartAdvancedSearchCommand { get; private set; }

        /// <summary>
        /// Gets StartBasicSearchCommand.
        /// </summary>
        public ICommand StartBasicSearchCommand { get; private set; }

        /// <summary>
        /// Gets CloseSearchCommand.
        /// </summary>
        public ICommand CloseSearchCommand { get; private set; }

        /// <summary>
        /// Gets CurrentAdvancedSearchFilters.
        /// </summary>
        public AdvancedSearchFiltersViewModel CurrentAdvancedSearchFilters
        {
            get
            {
                return PropertyBag.GetAuto<AdvancedSearchFiltersViewModel>("CurrentAdvancedSearchFilters");
            }
            set
            {
                PropertyBag.SetAuto<AdvancedSearchFiltersViewModel>(value, "CurrentAdvancedSearchFilters");
            }
        }

        /// <summary>
        /// Gets SavedSearches.
        /// </summary>
        public ReadOnlyObservableCollection<AdvancedSearchFiltersViewModel> SavedSearches { get; private set; }

        /// <summary>
        /// Gets or sets SearchableFields.
        /// </summary>
        private SearchableProperties SearchableFields { get; set; }

        /// <summary>
        /// Gets or sets SelectedSavedToExecuteSearchIndex.
        /// </summary>
        public int SelectedSavedToExecuteSearchIndex
        {
            get
            {
                return PropertyBag.GetAuto<int>("SelectedSavedToExecuteSearchIndex");
            }
            set
            {
                PropertyBag.SetAuto<int>(value, "SelectedSavedToExecuteSearchIndex");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the results pane is in Advanced Search mode.
        /// </summary>
        public bool InAdvancedMode
        {
            get
            {
                return PropertyBag.GetAuto<bool>("InAdvancedMode");
            }
            set
            {
                PropertyBag.SetAuto<bool>(value, "InAdvancedMode");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Search details area is visible.
        /// </summary>
        public bool SearchDetailsVisible
        {
            get { return SearchEnabled && InAdvancedMode && AdvancedSearchDetailsVisible; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Advanced search criteria are visible.
        /// </summary>
        public bool AdvancedSearchDetailsVisible
        {
            get 
            {
                return PropertyBag.GetAuto<bool>("AdvancedSearchDetailsVisible");
            }
            set
            {
                PropertyBag.SetAuto<bool>(value, "AdvancedSearchDetailsVisible");
            }
        }

        /// <summary>
        /// Gets visibility of the advanced search mode.
        /// </summary>
        public Visibility AdvancedSearchModeVisibility
        {
            get { return InAdvancedMode ? Visibility.Visible : Visibility.Hidden; }
        }

        /// <summary>
        /// Gets visibility of the basic search mode.
        /// </summary>
        public Visibility BasicSearchModeVisibility
        {
            get { return InAdvancedMode ? Visibility.Hidden : Visibility.Visible; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selected node support search.
        /// </summary>
        public bool SearchEnabled
        {
            get
            {
                return PropertyBag.GetAuto<bool>("SearchEnabled");
            }
            set
            {
                PropertyBag.SetAuto<bool>(value, "SearchEnabled");
            }
        }

        /// <summary>
        /// Gets StatusBarContent.
        /// </summary>
        public object StatusBarContent
        {
            get
            {
                return PropertyBag.GetAuto<object>("StatusBarContent");
            }

            private set
            {
                PropertyBag.SetAuto<object>(value, "StatusBarContent");
            }
        }

        /// <summary>
        /// Gets StatusBarRightHandContent.
        /// </summary>
        public object StatusBarRightHandContent
        {
            get
            {
                return PropertyBag.GetAuto<object>("StatusBarRightHandContent");
            }

            set
            {
                PropertyBag.SetAuto<object>(value, "StatusBarRightHandContent");
            }
        }

        /// <summary>
        /// Gets SavedSearchFileName.
        /// </summary>
        private string SavedSearchFileName
        {
            get
            {
                // The file is named after the concrete derived type, so each pane type keeps its
                // own file; a pane class named X uses X.xml in the folder below. Only the short
                // name is used, so same-named types in different namespaces share one file.
                return Path.Combine(SavedSearchFolderLocation, GetType().Name + ".xml");
            }
        }

        /// <summary>
        /// Gets SavedSearchFolderLocation.
        /// </summary>
        private static string SavedSearchFolderLocation
        {
            get
            {
                // This is per-user local application data, so each Windows user has separate saved
                // searches.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obrotro\\DesktopStudio");
            }
        }

        /// <summary>
        /// The refresh.
        /// </summary>
        protected override void Refresh()
        {
            if (null == SelectedTab)
            {
                return;
            }

            // This makes sure the selected tab is marked selected. All tabs are then refreshed,
            // not only the selected one.
            if (!SelectedTab.IsSelected)
            {
                SelectedTab.IsSelected = true;
            }

            foreach (var tab in Tabs)
            {
                tab.Refresh();
            }
        }

        /// <summary>
        /// When the node is shown, load the saved searches from disk.
        /// </summary>
        protected override void NodeShown()
        {
            // Saved searches load only on the first showing. The flag is set even when the file is
            // missing or unreadable, so a failed load is not retried while this instance lives.
            if (!_savedSearchesLoaded)
            {
                var desktopRolesFromDisk = GetSavedSearchesFromDisk();
                if (null != desktopRolesFromDisk)
                {
                    // Adding to the backing list lets the synchronized SavedSearches create a view
                    // model for each entry.
                    foreach (var category in desktopRolesFromDisk)
                    {
                        _savedAdvancedSearchs.Add(category);
                    }
                }

                _savedSearchesLoaded = true;
            }

            base.NodeShown();
        }

        /// <summary>
        /// Creates the saved search folder if it does not exist.
        /// </summary>
        private static void EnsureDirectoryExists()
        {
            if (!Directory.Exists(SavedSearchFolderLocation))
            {
                Directory.CreateDirectory(SavedSearchFolderLocation);
            }
        }

        /// <summary>
        /// UpdateSearchEnabled method.
        /// </summary>
        private void UpdateSearchEnabled()
        {
            // Only tabs implementing ISearchTabNode support search; any other tab, or no tab,
            // disables it.
            SearchEnabled = SelectedTab is ISearchTabNode;
        }

        /// <summary>
        /// Start a search given <paramref name="searchRequestModel"/>.
        /// </summary>
        /// <param name="searchRequestModel">
        /// The search request model - see SearchRequestModel for details.
        /// </param>
        private void StartSearch(SearchRequestModel searchRequestModel)
        {
            // The request goes to every searchable tab, not only the selected one.
            foreach (var searchableTab in Tabs.OfType<ISearchTabNode>())
            {
                searchableTab.RequestSearch(searchRequestModel);
            }

            Container.Resolve<IAnalyticsService>().EventHit("search", GetType().ToString());
        }

        /// <summary>
        /// Get Basic search request.
        /// </summary>
        /// <param name="basicSearchParameter">
        ///  The basic search.
        /// </param>
        /// <returns>
        /// The <see cref="SearchRequestModel"/>.
        /// </returns>
        private SearchRequestModel GetBasicSearch(string basicSearchParameter)
        {
            // An empty parameter yields a request with no filter, starting at record 0.
            if (string.IsNullOrEmpty(BasicSearchParameter))
            {
                return new SearchRequestModel { StartingRecord = 0 };
            }

            // This is an Or group: a record matches when any basic-search field matches.
            var filters = new SearchFilterGroup(SearchGroupType.Or);

            var searchRequest = new SearchRequestModel { SearchFilter = filters };
            var basicSearchFilters = SearchableFields.ReadOnlyFields.Where(x => x.PartOfBasicSearch);

            foreach (var filter in basicSearchFilters)
            {
                var stringField = filter as SearchableStringField;
                var enumField = filter as ISearchableEnumField;

                if (stringField != null)
                {
                    // String fields match by prefix; for example, the text "adm" matches a value
                    // "Admin".
                    var filterModel = SearchFilterModel.CreateStringSearchFilter(filter.PropertyName, SearchOperator.StartsWith, BasicSearchParameter);
                    filters.AddFilter(filterModel);
                }

                // Finding enum value from its attribute LocalizedNames. 
                // Since the Basic search string is a search for the user visible form of the enum.
                var basicSearchInEnum = enumField;
                // Enum fields are compared through their localized names. When no enum value
                // corresponds to the text, that field adds no filter.
                if (basicSearchInEnum != null)
                {
                    var enumValue = basicSearchInEnum.GetEnumForLocalizedName(basicSearchParameter);
                    if (enumValue != null)
                    {
                        var filterModel = SearchFilterModel.CreateEnumSearchFilter(filter.PropertyName, SearchOperator.Equals, enumValue);
                        filters.AddFilter(filterModel);
                    }
                }
            }

            return searchRequest;
        }

        /// <summary>
        /// StartBasicSearchInternal method.
        /// </summary>
        private void StartBasicSearchInternal()
        {
            var searchRequest = GetBasicSearch(BasicSearchParameter);

            // An empty search shows no status text.
            StatusBarContent = string.IsNullOrEmpty(BasicSearchParameter)
                ? null
                : ControlResources.Header_SearchResultsFor(BasicSearchParameter);

            StartSearch(searchRequest);
        }

        /// <summary>
        /// HandleAdvancedSearchDetailsVisibleChanged method.
        /// </summary>
        private void HandleAdvancedSearchDetailsVisibleChanged()
        {
            // Showing the details switches to advanced mode; hiding them leaves the mode
            // unchanged.
            if (AdvancedSearchDetailsVisible)
            {
                InAdvancedMode = true;
            }

            // SearchDetailsVisible is computed and depends on this property, so its change is
            // raised by hand.
            OnPropertyChanged(() => SearchDetailsVisible);
        }

        /// <summary>
        /// SelectedSavedToExecuteSearchIndexChanged method.
        /// </summary>
        private void SelectedSavedToExecuteSearchIndexChanged()
        {
            // Both commands follow the selection even while _doNotSearch is set, so selecting an
            // entry after a save still enables them.
            _deleteAdvancedSearchCommand.CanExecute = SelectedSavedToExecuteSearchIndex != -1;
            _saveAdvancedSearchCommand.CanExecute = SelectedSavedToExecuteSearchIndex != -1;
            // A selection made through SetSavedSearchWithoutSearching, or a cleared selection
            // (-1), stops here without searching.
            if (_doNotSearch || SelectedSavedToExecuteSearchIndex < 0)
            {
                return;
            }

            var item = SavedSearches[SelectedSavedToExecuteSearchIndex];
            // The clone keeps edits to the current filters from changing the stored saved search
            // until it is saved again.
            var clone = (AdvancedSearchModel)item.AdvancedSearchModel.Clone();
            // Replacing the view model moves the AdvancedSearchFiltersChanged subscription to the
            // new one.
            CurrentAdvancedSearchFilters = new AdvancedSearchFiltersViewModel(Container, SearchableFields.ReadOnlyFields, clone);
            StartSearch(CreateSearchRequestModel(clone));
            InAdvancedMode = true;
        }

        /// <summary>
        /// CreateSearchRequestModel method.
        /// </summary>
        /// <param name="advancedSearchModel">
        /// The advanced search model.
        /// </param>
        /// <returns>
        /// The <see cref="SearchRequestModel"/>.
        /// </returns>
        private static SearchRequestModel CreateSearchRequestModel(AdvancedSearchModel advancedSearchModel)
        {
            // This is an And group: a record must match every filter of the saved search.
            var filters = new SearchFilterGroup(SearchGroupType.And);

            foreach (var filter in advancedSearchModel.Filters)
            {
                filters.AddFilter(filter);
            }

            return new SearchRequestModel(filters);
        }

        /// <summary>
        /// CloseSearch method.
        /// </summary>
        private void CloseSearch()
        {
            // The order matters: leave advanced mode, clear everything, then run a basic search
            // with the now empty text. That sends an unfiltered request and clears the status bar.
            InAdvancedMode = false;
            AdvancedSearchDetailsVisible = false;
            ClearSearch();
            StartBasicSearchInternal();
        }
        
        /// <summary>
        /// CurrentAdvancedSearchFilters changed event handler.
        /// </summary>
        private void CurrentAdvancedSearchFiltersChanged()
        {
            // Unsubscribing from the replaced filters stops them from driving the save command.
            if (_previousAdvancedSearchFilters != null)
            {
                _previousAdvancedSearchFilters.AdvancedSearchFiltersChanged -= CurrentAdvancedSearchFiltersAdvancedSearchFiltersChanged;
            }

            _previousAdvancedSearchFilters = CurrentAdvancedSearchFilters;

            if (CurrentAdvancedSearchFilters != null)
            {
                CurrentAdvancedSearchFilters.AdvancedSearchFiltersChanged += CurrentAdvancedSearchFiltersAdvancedSearchFiltersChanged;
            }
        }

        /// <summary>
        /// CurrentAdvancedSearchFiltersAdvancedSearchFiltersChanged method.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void CurrentAdvancedSearchFiltersAdvancedSearchFiltersChanged(object sender, EventArgs e)
        {
            // Save is enabled only for filters that carry a saved name and have unsaved edits.
            _saveAdvancedSearchCommand.CanExecute = !string.IsNullOrEmpty(CurrentAdvancedSearchFilters.SavedSearchName) && CurrentAdvancedSearchFilters.Changed;
        }

        /// <summary>
        /// SaveAsAdvancedSearch method.
        /// </summary>
        private void SaveAsAdvancedSearch()
        {
            var vm = new SearchSaveAsViewModel(Container, CurrentAdvancedSearchFilters.SavedSearchName, _savedAdvancedSearchs);
            // Cancelling the dialog leaves the filters and the saved list unchanged.
            if (!MessageDialog.Show(DialogHost, vm))
            {
                return;
            }

            // The current filters take the chosen name and are marked unchanged before a copy of
            // their model is taken and saved.
            CurrentAdvancedSearchFilters.SavedSearchName = vm.SavedSearchName;
            CurrentAdvancedSearchFilters.Changed = false;
            var advancedSearchModel = CurrentAdvancedSearchFilters.AdvancedSearchModel.Clone() as AdvancedSearchModel;
            if (advancedSearchModel == null)
            {
                // Clone must return an AdvancedSearchModel; anything else stops here before the
                // saved list or the file is touched.
                throw new InvalidOperationException("advancedSearchModel can not be null");
            }

            SaveSearch(advancedSearchModel);
        }

        /// <summary>
        /// SaveAdvancedSearch method.
        /// </summary>
        private void SaveAdvancedSearch()
        {
            // SaveSearch stores a clone, so the current filters remain a separate object from the
            // saved entry.
            SaveSearch(CurrentAdvancedSearchFilters.AdvancedSearchModel);
            CurrentAdvancedSearchFilters.Changed = false;
        }

        /// <summary>
        /// The perform search.
        /// </summary>
        /// <param name="property">
        /// The property.
        /// </param>
        /// <param name="searchValue">
        /// The search value.
        /// </param>
        /// <typeparam name="T">
        /// Type of T.
        /// </typeparam>
        protected void PerformSearch<T>(System.Linq.Expressions.Expression<Func<T, object>> property, string searchValue)
        {
            // VerifyAccess throws when called from any thread other than the dispatcher's.
            Dispatcher.VerifyAccess();
            var propertyName = ReflectionUtilities.GetPropertyName(property);
            var advancedSearchModel = new AdvancedSearchModel();
            // This builds a single exact-match (Equals) string filter on the named property.
            advancedSearchModel.Filters.Add(SearchFilterModel.CreateStringSearchFilter(propertyName, SearchOperator.Equals, searchValue));
            SetAdvancedSearch(advancedSearchModel);
            // Running through the command updates the status bar and the tabs as for a
            // user-started advanced search.
            StartAdvancedSearchCommand.Execute(null);        
        }

        /// <summary>
        /// The perform search.
        /// </summary>
        /// <param name="searchFilterModel">
        /// The search filter model.
        /// </param>
        protected void PerformSearch(IList<SearchFilterModel> searchFilterModel)
        {
            Dispatcher.VerifyAccess();
            var advSearchModel = new AdvancedSearchModel();
            // Filters are added in the given order to a fresh model; an empty list gives a search
            // with no filters.
            ListUtilities.ForEach(searchFilterModel, o => advSearchModel.Filters.Add(o));
            SetAdvancedSearch(advSearchModel);
            StartAdvancedSearchCommand.Execute(null);
        }

        /// <summary>
        /// The save search.
        /// </summary>
        /// <param name="advancedSearchModel">
        /// The advanced search model.
        /// </param>
        private void SaveSearch(AdvancedSearchModel advancedSearchModel)
        {
            // Saved searches are matched by SearchName with an ordinal, case-sensitive comparison,
            // and only the first match is replaced.
            var searchExists = false;
            for (var i = 0; i < _savedAdvancedSearchs.Count; i++)
            {
                if (string.Equals(advancedSearchModel.SearchName, _savedAdvancedSearchs[i].SearchName))
                {
                    // Replacing at the same index keeps the entry's position, so the selection
                    // index set below points at it.
                    _savedAdvancedSearchs.RemoveAt(i);
                    _savedAdvancedSearchs.Insert(i, (AdvancedSearchModel)advancedSearchModel.Clone());
                    // This selects the saved entry without running its search again.
                    SetSavedSearchWithoutSearching(i);
                    searchExists = true;
                    break;
                }
            }

            if (!searchExists)
            {
                // A search with a new name is appended and selected.
                _savedAdvancedSearchs.Add(advancedSearchModel.Clone() as AdvancedSearchModel);
                SetSavedSearchWithoutSearching(_savedAdvancedSearchs.Count - 1);
            }

            // The whole list is written after every save. If the write fails, the in-memory list
            // keeps the change.
            SaveSearchsToDisk();
        }

        /// <summary>
        /// The save searchs to disk.
        /// </summary>
        private void SaveSearchsToDisk()
        {
            EnsureDirectoryExists();
            // The runtime type here is ObservableCollection<AdvancedSearchModel>, the same type
            // GetSavedSearchesFromDisk reads back.
            var xmlSerializer = new XmlSerializer(_savedAdvancedSearchs.GetType());
            try
            {
                // StreamWriter replaces any existing file content.
                using (TextWriter writer = new StreamWriter(SavedSearchFileName))
                {
                    xmlSerializer.Serialize(writer, _savedAdvancedSearchs);
                }

                Container.Resolve<IAnalyticsService>().EventHit("search", "save");
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than thrown. The analytics event is sent
                // only after a successful write.
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// The get saved searches from disk.
        /// </summary>
        /// <returns>
        /// The <see cref="ObservableCollection{T}"/>.
        /// </returns>
        private ObservableCollection<AdvancedSearchModel> GetSavedSearchesFromDisk()
        {
            ObservableCollection<AdvancedSearchModel> advancedSearchModels = null;
            // This returns null when no file exists or it cannot be read; read errors are shown,
            // not thrown.
            if (File.Exists(SavedSearchFileName))
            {
                try
                {
                    var xmlSerializer = new XmlSerializer(typeof(ObservableCollection<AdvancedSearchModel>));
                    using (TextReader reader = new StreamReader(SavedSearchFileName))
                    {
                        advancedSearchModels = (ObservableCollection<AdvancedSearchModel>)xmlSerializer.Deserialize(reader);
                    }
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex);
                }
            }

            return advancedSearchModels;
        }

        /// <summary>
        /// Sets the saved search.
        /// Selects the saved search without executing the search itself.
        /// </summary>
        /// <param name="index">
        /// The index.
        /// </param>
        private void SetSavedSearchWithoutSearching(int index)
        {
            // The finally resets the flag even if a change handler throws, so later selections
            // still search.
            _doNotSearch = true;
            try
            {
                SelectedSavedToExecuteSearchIndex = index;
            }
            finally
            {
                _doNotSearch = false;
            }
        }

        /// <summary>
        /// DeleteAdvancedSearch method.
        /// </summary>
        private void DeleteAdvancedSearch()
        {
            // This relies on a valid selection; the delete command is enabled only while the index
            // is not -1.
            if (!ShowQuestionMessage(ControlResources.SearchNodeResultPageViewModel_DeleteAdvancedSearch_DeleteSearchWarning(_savedAdvancedSearchs[SelectedSavedToExecuteSearchIndex].SearchName)))
            {
                return;
            }

            var advancedSearchModel = _savedAdvancedSearchs[SelectedSavedToExecuteSearchIndex];
            // The entry is removed by reference. ClearSearch then sets the index to -1, which
            // disables save and delete again.
            _savedAdvancedSearchs.Remove(advancedSearchModel);
            ClearSearch();
            // The remaining list is written back so the deletion persists.
            SaveSearchsToDisk();
        }

        /// <summary>
        /// ClearSearch method.
        /// </summary>
        private void ClearSearch()
        {
            // Resetting the index first disables save and delete and skips any search. The filters
            // are reset in place, so their change subscription stays.
            SelectedSavedToExecuteSearchIndex = -1;
            CurrentAdvancedSearchFilters.ResetToDefault();
            BasicSearchParameter = string.Empty;
        }

        /// <summary>
        /// SetAdvancedSearch method.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        private void SetAdvancedSearch(AdvancedSearchModel model)
        {
            // The model is used as given, without cloning.
            SelectedSavedToExecuteSearchIndex = -1;
            CurrentAdvancedSearchFilters = new AdvancedSearchFiltersViewModel(Container, SearchableFields.ReadOnlyFields, model);
            InAdvancedMode = true;
        }

        /// <summary>
        /// StartAdvancedSearchInternal method.
        /// </summary>
        private void StartAdvancedSearchInternal()
        {
            // This is the same And group as CreateSearchRequestModel, built from the filters
            // currently being edited.
            var filters = new SearchFilterGroup(SearchGroupType.And);
            var searchRequest = new SearchRequestModel(filters);
            foreach (var filter in CurrentAdvancedSearchFilters.AdvancedSearchModel.Filters)
            {
                filters.AddFilter(filter);
            }

            // The status bar lists the active filters as text.
            StatusBarContent = ControlResources.Header_SearchResultsFor(CurrentAdvancedSearchFilters.GetFiltersAsString());
            StartSearch(searchRequest);
        }
    }
}
