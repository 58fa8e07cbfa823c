/*
 * Searchable field for date properties, producing DateSearchConditionViewModel instances that
 * carry this field's AllowNone setting. It is created only through the static factory, which takes
 * the property name from a lambda expression. A condition can start either from a new default term
 * or from an existing term.
 */
using System;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchableDateField : SearchableFieldViewModel
    {
        #region Constructors and Destructors.

        private SearchableDateField(IUnityContainer container, string propertyName, string localizedName)
            : base(container, propertyName, localizedName)
        {
        }

        #endregion Constructors and Destructors.

        #region Methods

        public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
        {
            // Converted with 'as', so a term of another type is passed on as null.
            var dateSearchFilterTerm = searchFilterTermModel as DateSearchFilterTerm;
            return new DateSearchConditionViewModel(Container, dateSearchFilterTerm, AllowNone);
        }

        public override SearchConditionViewModel GetDefaultSearchCondition()
        {
            return new DateSearchConditionViewModel(Container, AllowNone);
        }

        public static SearchableDateField ConstructSearchableDateField<T>(IUnityContainer container,
                                                                          Expression
                                                                              <
                                                                                  Func
                                                                                  <T, object>> property,
                                                                          string localizedName)
        {
            // Resolves the property name from the expression through ReflectionUtilities.
            return new SearchableDateField(container, ReflectionUtilities.GetPropertyName(property), localizedName);
        }

        #endregion
    }
}
