using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    /// <summary>
    /// Represents a bool that will be displayed in the UI
    /// </summary>
    public class LocalizedBoolViewModel
    {
        /// <summary>
        /// Initializes a new instance of the LocalizedBoolViewModel class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="localizedName">The localized name.</param>
        public LocalizedBoolViewModel(bool value, string localizedName)
        {
            Value = value;
            LocalizedName = localizedName;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public bool Value { get; private set; }

        /// <summary>
        /// Gets or sets the name of the localized.
        /// </summary>
        /// <value>The name of the localized.</value>
        public string LocalizedName { get; private set; }
    }

    /// <summary>
    /// Represents the options for dates in the UI
    /// </summary>
    public class DateOptionsLocalizationStrings : LocalizedWrappers<SearchDateOption>
    {
        /// <summary>
        /// Initializes a new instance of the DateOptionsLocalizationStrings class.
        /// </summary>
        public DateOptionsLocalizationStrings()
        {
            Add(SearchDateOption.LastMinute, ControlResources.DateOptionsLocalizationStrings_Last_Minute);
            Add(SearchDateOption.Last5Minutes, ControlResources.DateOptionsLocalizationStrings_Last_5_Minutes);
            Add(SearchDateOption.Last30Minutes, ControlResources.DateOptionsLocalizationStrings_Last_30_Minutes);
            Add(SearchDateOption.LastHour, ControlResources.DateOptionsLocalizationStrings_Last_Hour);
            Add(SearchDateOption.Last12Hours, ControlResources.DateOptionsLocalizationStrings_Last_12_Hours);
            Add(SearchDateOption.Last24Hours, ControlResources.DateOptionsLocalizationStrings_Last_24_Hours);
            Add(SearchDateOption.Today, ControlResources.DateOptionsLocalizationStrings_Today);
            Add(SearchDateOption.Yesterday, ControlResources.DateOptionsLocalizationStrings_Yesterday);
            Add(SearchDateOption.Last7Days, ControlResources.DateOptionsLocalizationStrings_Last_Week);
            Add(SearchDateOption.LastMonth, ControlResources.DateOptionsLocalizationStrings_Last_Month);
        }
    }

    /// <summary>
    /// Represents the base viewmodel for search conditions
    /// </summary>
    public abstract class SearchConditionViewModel : ViewModelBase
    {
        private int _selectedSearchOperatorIndex;
        private readonly LocalizedWrappers<SearchOperator> _localizedSearchOperators;

        /// <summary>
        /// Gets the possible prepositions for this viewmodel.
        /// </summary>
        /// <value>The possible prepositions.</value>
        public ReadOnlyCollection<SearchOperator> PossibleSearchOperators { get; private set; }

        /// <summary>
        /// Occurs when the SearchValue OR SearchValuePreposition ("=", ">")
        /// has changed
        /// </summary>
        public event EventHandler SearchConditionChanged;

        /// <summary>
        /// Gets the search filter term.
        /// </summary>
        /// <value>The search filter term.</value>
        public SearchFilterTermModel SearchFilterTerm { get; private set; }

        /// <summary>
        /// Initializes a new instance of the SearchConditionViewModel class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="searchFilterTerm">The search filter term that we are mutating.</param>
        /// <param name="localizedSearchOperators">The localized search operators.</param>
        protected SearchConditionViewModel(IUnityContainer container, ReadOnlyCollection<SearchOperator> possibleSearchOperators, SearchFilterTermModel searchFilterTerm,
            LocalizedWrappers<SearchOperator> localizedSearchOperators, bool allowSearchingForNull)
            : base(container)
        {
            _localizedSearchOperators = localizedSearchOperators;
            PossibleSearchOperators = GetAllowedSearchOperators(possibleSearchOperators, allowSearchingForNull);
            SearchFilterTerm = searchFilterTerm;
            RegisterOnPropertyChangedHandler(() => SelectedPrepositionIndex, () =>
            {
                SelectedPrepositionIndexChanged(searchFilterTerm);
            });

            // An operator the field does not support falls back to the first supported one, and
            // that choice is written back to the term. possibleSearchOperators must therefore not
            // be empty.
            int newOperatorIndex = PossibleSearchOperators.IndexOf(searchFilterTerm.Operator);
            if (newOperatorIndex != -1)
            {
                // Setting the index runs the handler registered above, which writes the operator
                // back to the term and raises SearchConditionChanged.
                SelectedPrepositionIndex = newOperatorIndex;
            }
            else
            {
                searchFilterTerm.Operator = possibleSearchOperators[0];
                SelectedPrepositionIndex = 0;
            }
        }

        private void SelectedPrepositionIndexChanged(SearchFilterTermModel searchFilterTerm)
        {
            searchFilterTerm.Operator = PossibleSearchOperators[SelectedPrepositionIndex];            
            OnPropertyChanged(() => SearchOperator);
            FireEvent(SearchConditionChanged);
        }

        /// <summary>
        /// Searches the values changed.
        /// </summary>
        protected void SearchValuesChanged()
        {
            FireEvent(SearchConditionChanged);
        }

        /// <summary>
        /// Gets the possible prepositions as localized strings.
        /// </summary>
        /// <value>The localized possible prepositions.</value>
        public ReadOnlyCollection<string> LocalizedPossiblePrepositions
        {
            get
            {
                return PossibleSearchOperators.Select(
                    possiblePreposition =>
                    {
                        var localized = _localizedSearchOperators.GetLocalizedWrapper(possiblePreposition);
                        // An operator with no localized text shows as an empty string, so the list
                        // still lines up with PossibleSearchOperators by index.
                        return localized == null ? String.Empty : localized.ToString();
                    }).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// Gets a value indicating whether there is only one prepositions available.
        /// </summary>
        /// <value><c>true</c> if there is only one prepositions available; otherwise, <c>false</c>.</value>
        public bool OnlyOnePrepositionsAvailable
        {
            get { return PossibleSearchOperators.Count == 1; }
        }

        /// <summary>
        /// Gets the currently selected search preposition.
        /// </summary>
        /// <value>The search preposition.</value>
        public SearchOperator SearchOperator
        {
            get
            {
                return PossibleSearchOperators[SelectedPrepositionIndex];
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected preposition.
        /// </summary>
        /// <value>The index of the selected preposition.</value>
        public int SelectedPrepositionIndex
        {
            get
            {
                // An index past the end of the list is clamped to 0. The notification is queued so
                // bindings do not see the value change while they are still reading it.
                if (PossibleSearchOperators.Count != 0 && _selectedSearchOperatorIndex >= PossibleSearchOperators.Count)
                {
                    // The Preposition was not found, just select the first one
                    _selectedSearchOperatorIndex = 0;

                    // Queue an action so that the new value is not found mid-resolution
                    Dispatcher.BeginInvoke((System.Action)(() =>
                        OnPropertyChanged(() => SelectedPrepositionIndex)));
                }
                return _selectedSearchOperatorIndex;
            }
            set
            {
                // This is done to ensure that nothing is selected if the selected preposition
                // cannot be found in the possible prepositions
                if (PossibleSearchOperators.Count != 0 && _selectedSearchOperatorIndex >= PossibleSearchOperators.Count)
                {
                    _selectedSearchOperatorIndex = 0;

                    // Queue an action so that the new value is not found mid-resolution
                    Dispatcher.BeginInvoke((System.Action)(() =>
                        OnPropertyChanged(() => SelectedPrepositionIndex)));
                    return;
                }

                // Assigning the same index raises nothing.
                if (_selectedSearchOperatorIndex == value)
                    return;

                // A value of -1 (the UI clearing the selection) keeps the previous index and
                // re-raises the property so the UI shows that index again.
                if (value == -1)
                {
                    // No item should be selected even though there are possible values
                    // Queue an action so that the new value is not to be found mid-resolution
                    Dispatcher.BeginInvoke((System.Action)(() =>
                        OnPropertyChanged(() => SelectedPrepositionIndex)));
                    return;
                }
                _selectedSearchOperatorIndex = value;
                OnPropertyChanged(() => SelectedPrepositionIndex);
            }
        }

        /// <summary>
        /// Gets all the allowed search operators.
        /// </summary>
        /// <param name="operators">The operators supported by the type.</param>
        /// <param name="allowNone">if set to <c>true</c>, then search by null values is allowed.</param>
        /// <returns></returns>
        private static ReadOnlyCollection<SearchOperator> GetAllowedSearchOperators(IEnumerable<SearchOperator> operators, bool allowNone)
        {
            var searchOperators = operators.ToList();
            // None is appended last, so the indexes of the type's own operators do not move when
            // null searching is allowed.
            if(allowNone)searchOperators.Add(SearchOperator.None);
            return searchOperators.AsReadOnly();
        }

        /// <summary>
        /// Gets the condition as string and is used in the treenode rendering.
        /// </summary>
        /// <returns></returns>
        public string GetConditionAsString()
        {
            string localizedOperator = LocalizedPossiblePrepositions[SelectedPrepositionIndex];
            // Unary operators show only the operator text. All others add the localized value, for
            // example "= true".
            return PossibleSearchOperators[SelectedPrepositionIndex].IsUnary() ? localizedOperator : localizedOperator + " " + LocalizedValue;
        }

        /// <summary>
        /// Gets the localized value.
        /// </summary>
        /// <value>The localized value.</value>
        protected abstract string LocalizedValue { get; }
    }
}
