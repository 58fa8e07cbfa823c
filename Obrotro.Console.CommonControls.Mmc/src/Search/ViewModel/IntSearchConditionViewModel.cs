/*
 * Search condition for integer fields, offering the Equals, Not Equals, Greater Than and Less Than
 * operators. The entered number lives in SearchValue, stored in the property bag. A handler
 * registered in the constructor copies each change into the integer filter term and then signals
 * that the search values changed. LocalizedValue formats the number for display.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.Unity;
using Obrotro.Console.SearchModels;


namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class IntSearchConditionViewModel : SearchConditionViewModel
    {
        #region Static Fields.

        private static readonly ReadOnlyCollection<SearchOperator> PossibleOperators =
            new ReadOnlyCollection<SearchOperator>(new[]
                                                       {SearchOperator.Equals, SearchOperator.NotEquals,
                                                           SearchOperator.GreaterThan, SearchOperator.LessThan});

        private static readonly IntSearchOperatorLocalizationWrappers IntSearchOperatorStrings =
            new IntSearchOperatorLocalizationWrappers();

        #endregion Static Fields.

        #region Fields

        /// <summary>
        /// The term that the SearchValue handler updates.
        /// </summary>
        private readonly IntSearchFilterTerm _intSearchFilterTerm;

        #endregion Fields

        #region Constructors and Destructors.

        public IntSearchConditionViewModel(IUnityContainer container,
            IntSearchFilterTerm intSearchFilterTerm, bool allowSearchingForNull)
            : base(container, PossibleOperators, intSearchFilterTerm, IntSearchOperatorStrings, allowSearchingForNull)
        {
            _intSearchFilterTerm = intSearchFilterTerm;

            // The term is updated before listeners are told of the change, so a handler reading
            // the term sees the new value.
            RegisterOnPropertyChangedHandler(() => SearchValue, () =>
            {
                _intSearchFilterTerm.Value = SearchValue;

                SearchValuesChanged();
            });
        }

        /// <summary>
        /// Starts from a new, empty IntSearchFilterTerm.
        /// </summary>
        public IntSearchConditionViewModel(IUnityContainer container, bool allowSearchingForNull)
            : this(container, new IntSearchFilterTerm(), allowSearchingForNull)
        {
        }

        #endregion Constructors and Destructors.

        #region Properties
        public int SearchValue
        {
            get
            {
                // The key names the bag entry that the setter below writes, so the two keys must
                // stay identical.
                return PropertyBag.GetAuto<int>("SearchValue");
            }
            set
            {
                PropertyBag.SetAuto(value, "SearchValue");
            }
        }

        protected override string LocalizedValue
        {
            get
            {
                // Formatted with the current culture, because the result is display text.
                return SearchValue.ToString(CultureInfo.CurrentCulture);
            }
        }
        #endregion Properties
    }
}
