/*
 * Backs a date search condition whose operator is Is Within or Is Not Within and whose value is a
 * date option chosen by list index. The constructor builds two lists in step, the enum values that
 * have a localized wrapper and their display strings, so one index picks the same option in both.
 * It then selects the index that matches the filter term's current option. Only after that does it
 * register a handler that writes later index changes back into the term. LocalizedValue reads the
 * display string at the selected index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    /// <summary>
    /// Search condition for a date field: the operator is one of Is Within/Is Not Within, and the
    /// value is a date option picked by index from the localized option list.
    /// </summary>
    public class DateSearchConditionViewModel : SearchConditionViewModel
    {
        #region Static Fields.

        /// <summary>
        /// Operators offered for dates, handed to the base class together with the matching
        /// localized operator strings.
        /// </summary>
        private static readonly ReadOnlyCollection<SearchOperator>
            PossiblePrepositions = new ReadOnlyCollection<SearchOperator>(new[]
                                                                              {SearchOperator.IsWithin, SearchOperator.IsNotWithin}
                                              );

        private static readonly DateSearchOperatorLocalizationWrappers
            DateSearchOperatorStrings = new DateSearchOperatorLocalizationWrappers();

        private static readonly DateOptionsLocalizationStrings DateOptionsStrings = new DateOptionsLocalizationStrings();

        #endregion Static Fields.

        #region Fields

        /// <summary>
        /// Starts at 0, so the first valid option is selected when the term's option has no
        /// localized wrapper.
        /// </summary>
        private int _selectDateOptionIndex;

        private readonly DateSearchFilterTerm _dateSearchFilterTerm;
        /// <summary>
        /// Enum values that have a localized wrapper, kept in the same order as
        /// LocalizedDateOptionsValues so that one index refers to the same option in both lists.
        /// </summary>
        private readonly IList<SearchDateOption> _validSearchOptions;

        #endregion Fields

        #region Constructors and Destructors.

        public DateSearchConditionViewModel(
            IUnityContainer container, DateSearchFilterTerm dateSearchFilterTerm, bool allowSearchingForNull)
            : base(container, PossiblePrepositions, dateSearchFilterTerm, DateSearchOperatorStrings, allowSearchingForNull)
        {
            _dateSearchFilterTerm = dateSearchFilterTerm;

            // Example: if the enum holds A, B and C and only B lacks a wrapper, this list becomes
            // [A, C] and the strings become [a, c]. A term holding C then selects index 1.
            _validSearchOptions = new List<SearchDateOption>();
            var localizedDateOptionsValues = new List<string>();
            foreach (SearchDateOption searchDateOption in Enum.GetValues(typeof(SearchDateOption)))
            {
                var localizedDateOption = DateOptionsStrings.GetLocalizedWrapper(searchDateOption);

                if (localizedDateOption != null)
                {
                    _validSearchOptions.Add(searchDateOption);
                    localizedDateOptionsValues.Add(localizedDateOption.LocalizedString);

                    // This sets the index during construction, before the handler below exists, so
                    // the term is not written back here. If the match is at index 0, the setter
                    // returns early because the index is already 0.
                    if (searchDateOption == _dateSearchFilterTerm.SearchDateOption)
                    {
                        SelectDateOptionIndex = _validSearchOptions.Count - 1;
                    }
                }
            }

            // The property is static, so every construction replaces the list that all instances
            // read.
            LocalizedDateOptionsValues = localizedDateOptionsValues.AsReadOnly();

            // Registered last so that the initial selection does not write to the term. From here
            // on, each index change stores the option at that index in the term.
            RegisterOnPropertyChangedHandler(() => SelectDateOptionIndex, () =>
            {
                _dateSearchFilterTerm.SearchDateOption = _validSearchOptions[SelectDateOptionIndex];
            });
        }

        public DateSearchConditionViewModel(IUnityContainer container, bool allowSearchingForNull)
            : this(container, new DateSearchFilterTerm(), allowSearchingForNull)
        {
        }

        #endregion Constructors and Destructors.

        #region Properties

        public static ReadOnlyCollection<string> LocalizedDateOptionsValues { get; private set; }

        public int SelectDateOptionIndex
        {
            get
            {
                return _selectDateOptionIndex;
            }
            set
            {
                if (_selectDateOptionIndex == value)
                {
                    return;
                }

                // -1 is not stored; the UI is told to re-read the index later so the selection is
                // restored.
                if (value == -1)
                {
                    // this happens while resetting of LocalizedEnumValues.
                    // inform ui on the index update
                    Dispatcher.BeginInvoke(new Action(() => OnPropertyChanged(() => SelectDateOptionIndex)));
                    return;
                }

                _selectDateOptionIndex = value;
                OnPropertyChanged(() => SelectDateOptionIndex);
            }
        }

        /// <summary>
        /// Works only because the two lists are filled in step. The index is never set to -1, so it
        /// always points into the list.
        /// </summary>
        protected override string LocalizedValue
        {
            get
            {
                return LocalizedDateOptionsValues[SelectDateOptionIndex];
            }
        }
        #endregion Properties
    }
}
