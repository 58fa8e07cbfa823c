/*
 * Search condition for a property that holds a list of strings, edited as a single SearchString
 * that reads and writes the Value of a StringListSearchFilterTerm. The caller supplies the
 * operator list, unlike the fixed list in the plain string condition, and the shorter constructor
 * starts from a new term. A change to SearchString calls SearchValuesChanged, and the term's Value
 * is linked to SearchString for change notification.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Obrotro.Console.CommonControls.Mmc.Properties;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    using Obrotro.Console.SearchModels;

    using Microsoft.Practices.Unity;

    public class StringListSearchConditionViewModel : SearchConditionViewModel
    {
        private static readonly StringListSearchOperatorLocalizationWrappers StringListSearchOperatorStrings = new StringListSearchOperatorLocalizationWrappers();
        public StringListSearchFilterTerm StringListSearchFilterTerm { get; private set; }

        public StringListSearchConditionViewModel(IUnityContainer container, StringListSearchFilterTerm stringSearchFilterTerm, ReadOnlyCollection<SearchOperator> possibleOperators, bool allowSearchingForNull )
            : base(
                container,
                possibleOperators,
                stringSearchFilterTerm,
                StringListSearchOperatorStrings,
                allowSearchingForNull
                )
        {
            StringListSearchFilterTerm = stringSearchFilterTerm;
            
            RegisterOnPropertyChangedHandler( ()=> SearchString, SearchValuesChanged);

            LinkDependentProperty(()=>StringListSearchFilterTerm.Value, ()=>SearchString);
        }

        public StringListSearchConditionViewModel(IUnityContainer container, ReadOnlyCollection<SearchOperator> possibleOperators, bool allowSearchingForNull ) : this(container, new StringListSearchFilterTerm(), possibleOperators, allowSearchingForNull)
        {
        }

        public string SearchString
        {
            get { return StringListSearchFilterTerm.Value; } 
            set { StringListSearchFilterTerm.Value = value; }
        }

        protected override string LocalizedValue
        {
            // Displayed in quotes: a SearchString of abc gives "abc", and a null SearchString
            // formats as two quotes with nothing between them.
            get { return string.Format(CultureInfo.CurrentUICulture, "\"{0}\"", SearchString); }
        }
    }
}
