using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.ListSynchronizer;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    /// <summary>
    /// Represents a ViewModel for the AdvancedSearchFilters widget
    /// </summary>
    public class AdvancedSearchFiltersViewModel : ViewModelBase
    {
        private SynchronizingObservableCollection<SearchFilterModel, SearchFilterViewModel> _writeableFilters;

        /// <summary>
        /// Gets the searchable fields.
        /// </summary>
        /// <value>The searchable fields.</value>
        public ReadOnlyCollection<SearchableFieldViewModel> SearchableFields { get; private set; }

        // bubbled event
        /// <summary>
        /// Occurs when any of the inner advanced search filters changes.
        /// </summary>
        public event EventHandler AdvancedSearchFiltersChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedSearchFiltersViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="searchableFields">The possible fields to search by.</param>
        /// <param name="advanceSearchModel">The advanced search model to initialise the filters with.</param>
        public AdvancedSearchFiltersViewModel(IUnityContainer container, ReadOnlyCollection<SearchableFieldViewModel> searchableFields, AdvancedSearchModel advanceSearchModel)
            : base(container)
        {
            if (advanceSearchModel == null)
                throw new ArgumentNullException("advanceSearchModel");

            if (searchableFields == null)
                throw new ArgumentNullException("searchableFields");

            SearchableFields = searchableFields;

            AdvancedSearchModel = advanceSearchModel;
            SetupFilters();

            // raised when advanced search filters changes
            RegisterOnPropertyChangedHandler(() => SavedSearchName, () =>
            {
                Changed = true;
                UpdateDisplayedSavedSearchName();
            });
            // Any change to Changed is passed on to listeners and also refreshes the displayed
            // name.
            RegisterOnPropertyChangedHandler(() => Changed, () =>
            {
                FireEvent(AdvancedSearchFiltersChanged);
                UpdateDisplayedSavedSearchName();
            });
            // Changes to the model's SearchName are also raised as SavedSearchName changes.
            LinkDependentProperty(() => AdvancedSearchModel.SearchName, () => SavedSearchName);

            // Sets the initial display text, because the handlers above run only on later changes.
            UpdateDisplayedSavedSearchName();
        }

        /// <summary>
        /// Initializes a new instance of the AdvancedSearchFiltersViewModel class.
        /// The model is initialised to a default state of the advanced search model.
        /// The defualt advanced search model is one with a single advanced search
        /// filter with no n values.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="searchableFields">The searchable fields.</param>
        public AdvancedSearchFiltersViewModel(IUnityContainer container, ReadOnlyCollection<SearchableFieldViewModel> searchableFields)
            : this(container, searchableFields, new AdvancedSearchModel())
        {
        }

        /// <summary>
        /// Sets up the filters - called when the viewmodel object gets
        /// constructed
        /// </summary>
        public void SetupFilters()
        {
            // Wraps AdvancedSearchModel.Filters and creates one SearchFilterViewModel per filter
            // model. The selector maps each view model back to its model.
            _writeableFilters = new SynchronizingObservableCollection<SearchFilterModel, SearchFilterViewModel>(
                AdvancedSearchModel.Filters,
                CreateSearchFilterViewModel,
                (SearchFilterViewModel o) => o.SearchFilterModel);

            SearchFilters = new ReadOnlyObservableCollection<SearchFilterViewModel>(_writeableFilters);

            // Keeps the invariant that there is always at least one filter row. When there is only
            // one row, it cannot be removed.
            switch (_writeableFilters.Count)
            {
                case 0:
                    AddSearchFilter(null); //: add at least one SearchFilterViewModel
                    break;
                case 1:
                    // if there is only one searchFilter in the whole collection, it should not be removable
                    _writeableFilters[0].Removable = false;
                    break;
            }
        }

        private SearchFilterViewModel CreateSearchFilterViewModel(SearchFilterModel searchFilterModel)
        {
            // New filter rows in AddSearchFilter repeat this event wiring. Both places must
            // subscribe the same handlers that RemoveSearchFilter and ResetToDefault unsubscribe.
            var searchFilterViewModel = new SearchFilterViewModel(Container, CreateSearchFields(SearchableFields, searchFilterModel), searchFilterModel);
            searchFilterViewModel.AddFilter += SearchFilterAddFilter;
            searchFilterViewModel.RemoveFilter += SearchFilterRemoveFilter;
            searchFilterViewModel.SearchFilterChanged += SearchFilterSearchFilterChanged;
            return searchFilterViewModel;                
        }

        #region Saved search management

        /// <summary>
        /// Gets the name of the saved search.
        /// </summary>
        /// <value>The name of the saved search.</value>
        public string SavedSearchName
        {
            get
            {
                return AdvancedSearchModel.SearchName;
            }
            set
            {
                AdvancedSearchModel.SearchName = value;
            }
        }

        /// <summary>
        /// Gets the displayed name of the saved search that is formatted nicely
        /// </summary>
        /// <value>The displayed name of the saved search.</value>
        public string DisplayedSavedSearchName
        {
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Keeps DisplayedSavedSearchName in sync with SavedSearchName and Changed
        /// </summary>
        private void UpdateDisplayedSavedSearchName()
        {
			// An empty or null name shows the Untitled text. Otherwise, when Changed is true, the
			// name is passed through the Changed format. Otherwise the plain name is shown.
			DisplayedSavedSearchName = string.IsNullOrEmpty(SavedSearchName) ? ControlResources.AdvancedSearchFiltersViewModel_DisplayedSavedSearchName_Untitled : Changed ? ControlResources.AdvancedSearchFiltersViewModel_UpdateDisplayedSavedSearchName_Changed(SavedSearchName) : SavedSearchName;
        }

        #endregion

        #region Add/Remove filters

        private ReadOnlyCollection<SearchFieldViewModel> CreateSearchFields(IEnumerable<SearchableFieldViewModel> searchableFields, SearchFilterModel searchFilterModel)
        {
            var searchFields = new List<SearchFieldViewModel>();
            foreach (var searchableField in searchableFields)
            {
                // Only the field whose PropertyName exactly matches the term's ParameterName
                // (ordinal, case-sensitive) gets the existing term. Every other field gets a fresh
                // one.
                if (searchFilterModel.SearchFilterTerm != null &&
                    string.Equals(searchableField.PropertyName, searchFilterModel.SearchFilterTerm.ParameterName, StringComparison.Ordinal))
                {
                    searchFields.Add(new SearchFieldViewModel(Container, searchableField, searchFilterModel.SearchFilterTerm));
                }
                else
                {
                    searchFields.Add(new SearchFieldViewModel(Container, searchableField));
                }
            }
            return new ReadOnlyCollection<SearchFieldViewModel>(searchFields);
        }

        private void AddSearchFilter(SearchFilterViewModel filterToInsertAfter)
        {
            // add a new search filter to the result list
            var searchFilterModel = new SearchFilterModel();
            // New rows always start from an empty SearchFilterModel.
            var newSearchFilter = new SearchFilterViewModel(Container, CreateSearchFields(SearchableFields, searchFilterModel), searchFilterModel);
            newSearchFilter.AddFilter += SearchFilterAddFilter;
            newSearchFilter.RemoveFilter += SearchFilterRemoveFilter;
            newSearchFilter.SearchFilterChanged += SearchFilterSearchFilterChanged;
            // A null argument inserts at the top. A filter that is not in the list also inserts at
            // the top, because IndexOf returns -1 and -1 + 1 = 0.
            int newFilterIndex = 0;
            if (filterToInsertAfter != null)
            {
                newFilterIndex = _writeableFilters.IndexOf(filterToInsertAfter) + 1;
            }
            _writeableFilters.Insert(newFilterIndex, newSearchFilter);

            // update button state
            switch (_writeableFilters.Count)
            {
                case 1:
                    // if there is only one searchFilter in the whole collection, it should not be removable
                    _writeableFilters[0].Removable = false;
                    break;
                case 2:
                    // everything should be removable from now on
                    _writeableFilters[0].Removable = true;
                    _writeableFilters[1].Removable = true;
                    break;
            }

            Changed = true;
        }

        private void SearchFilterSearchFilterChanged(object sender, EventArgs e)
        {
            Changed = true;
        }

        private void RemoveSearchFilter(SearchFilterViewModel searchFilter)
        {
            // Unsubscribes first, so the removed row no longer raises add, remove or change events
            // into this view model.
            searchFilter.AddFilter -= SearchFilterAddFilter;
            searchFilter.RemoveFilter -= SearchFilterRemoveFilter;
            searchFilter.SearchFilterChanged -= SearchFilterSearchFilterChanged;
            _writeableFilters.Remove(searchFilter);

            // when the last searchFilter is removed, the last remaining one must not be removable
            if (_writeableFilters.Count == 1)
            {
                _writeableFilters[0].Removable = false;
            }

            Changed = true;
        }

        private void SearchFilterRemoveFilter(object sender, EventArgs e)
        {
            // If the sender is not a SearchFilterViewModel, null is passed on.
            RemoveSearchFilter(sender as SearchFilterViewModel);
        }

        private void SearchFilterAddFilter(object sender, EventArgs e)
        {
            AddSearchFilter(sender as SearchFilterViewModel);
        }


        #endregion
        #region Public properties

        /// <summary>
        /// Gets the search filters (for initialising the treeview).
        /// </summary>
        /// <value>The search filters.</value>
        public ReadOnlyObservableCollection<SearchFilterViewModel> SearchFilters { get; private set; }

        /// <summary>
        /// Gets the advanced search model that this viewmodel represents.
        /// </summary>
        /// <value>The advanced search model.</value>
        public AdvancedSearchModel AdvancedSearchModel { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the search has changed since the last Loaded/Saved.
        /// </summary>
        /// <value><c>true</c> if changed; otherwise, <c>false</c>.</value>
        public bool Changed
        {
            get { return PropertyBag.GetAuto<bool>(); }
            set { PropertyBag.SetAuto(value); }
        }

        #endregion

        #region Misc

        /// <summary>
        /// Resets to default - only used internally.
        /// </summary>
        internal void ResetToDefault()
        {
            // AddSearchFilter at the end sets Changed back to true, so after a reset Changed is
            // true.
            Changed = false;
            SavedSearchName = null;
            // Handlers are detached before Clear so that cleared rows stop raising events into
            // this view model.
            foreach (SearchFilterViewModel searchFilter in _writeableFilters)
            {
                searchFilter.AddFilter -= SearchFilterAddFilter;
                searchFilter.RemoveFilter -= SearchFilterRemoveFilter;
                searchFilter.SearchFilterChanged -= SearchFilterSearchFilterChanged;
            }
            _writeableFilters.Clear();
            AddSearchFilter(null);
        }

        /// <summary>
        /// Gets the filters as a list as string - used for logging.
        /// </summary>
        /// <returns></returns>
        public string GetFiltersAsString()
        {
            // Returns null only if there are no filters, which the at-least-one-row invariant
            // normally prevents.
            string filters = null;
            bool atFirst = true;

            foreach (SearchFilterViewModel search in SearchFilters)
            {
                // Each filter renders as "(field condition)". The pieces are joined pairwise
                // through the Filters_Concat resource. For example, "(A x)" and "(B y)" become
                // Concat("(A x)", "(B y)").
                string current = string.Format(System.Globalization.CultureInfo.CurrentUICulture, "({0} {1})", search.SelectedSearchField.SearchableField.LocalizedName, search.SelectedSearchField.SearchCondition.GetConditionAsString());

                if (atFirst)
                {
                    filters = current;
                    atFirst = false;
                }
                else
                {
                    filters = ControlResources.AdvancedSearchFiltersViewModel_Filters_Concat(filters, current);
                }
            }
            return filters;
        }

        #endregion
    }
}
