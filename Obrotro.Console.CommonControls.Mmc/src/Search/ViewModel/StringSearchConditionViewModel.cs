/*
 * Search condition for a plain string property, offering the fixed operators Contains, Equals,
 * StartsWith and EndsWith, in that order. SearchString passes straight through to the Value of the
 * wrapped StringSearchFilterTerm, so the term is the only storage. A change to SearchString calls
 * SearchValuesChanged.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Obrotro.Console.CommonControls.Mmc.Properties;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    using Obrotro.Console.SearchModels;

    using Microsoft.Practices.Unity;

    public class StringSearchConditionViewModel : SearchConditionViewModel
    {
        /// <summary>
        /// A static list, so every instance offers the same operators; SearchOperator.None is not
        /// among them.
        /// </summary>
        private static readonly ReadOnlyCollection<SearchOperator> PossibleOperators
            = new ReadOnlyCollection<SearchOperator>( new []{ SearchOperator.Contains, SearchOperator.Equals, SearchOperator.StartsWith, SearchOperator.EndsWith});

        private static readonly StringSearchOperatorLocalizationWrappers StringSearchOperatorStrings 
            = new StringSearchOperatorLocalizationWrappers();

        public StringSearchFilterTerm StringSearchFilterTerm { get; private set; }

        public StringSearchConditionViewModel(IUnityContainer container, StringSearchFilterTerm stringSearchFilterTerm, bool allowSearchingForNull)
            : base(
                container,
                PossibleOperators,
                stringSearchFilterTerm,
                StringSearchOperatorStrings,
                allowSearchingForNull
                )
        {
            StringSearchFilterTerm = stringSearchFilterTerm;

            RegisterOnPropertyChangedHandler(() => SearchString, SearchValuesChanged);

            // the view is bound against StringSearchFilterTerm.Value
            // to make it bind we ned to inform that StrinsSearchFilterTerm.Value are
            // changed when SearchString changes
            LinkDependentProperty(() => StringSearchFilterTerm.Value, () => SearchString);

        }

        public StringSearchConditionViewModel(IUnityContainer container, bool allowSearchingForNull) : this(container, new StringSearchFilterTerm(), allowSearchingForNull)
        {
        }

        public string SearchString
        {
            get { return StringSearchFilterTerm.Value; } 
            set { StringSearchFilterTerm.Value = value; }
        }

        protected override string LocalizedValue
        {
            // Same quoting as the string-list condition: abc displays as "abc", and a null value
            // as a pair of empty quotes.
            get { return string.Format(CultureInfo.CurrentUICulture, "\"{0}\"", SearchString); }
        }
    }
}
