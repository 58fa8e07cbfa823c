/*
 * Searchable field for integer properties, producing IntSearchConditionViewModel instances that
 * carry this field's AllowNone setting. It is created only through the static factory, which takes
 * the property name from a lambda expression. Conditions can start from an existing term or from a
 * new default term.
 */
using System;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchableIntField : SearchableFieldViewModel
    {
        #region Constructors and Destructors.

        /// <summary>Initializes a new instance of the SearchableIntField class.</summary>
        /// <param name="container"></param>
        /// <param name="propertyName">Property name. e.g. Name</param>
        /// <param name="localizedName">Localized name. e.g., 機器 for Machine</param>
        private SearchableIntField(IUnityContainer container, string propertyName, string localizedName)
            : base(container, propertyName, localizedName)
        {
        }

        #endregion Constructors and Destructors.

        #region Methods

        public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
        {
            // Converted with 'as', so a term of another type is passed on as null.
            var intSearchFilterTerm = searchFilterTermModel as IntSearchFilterTerm;
            return new IntSearchConditionViewModel(Container, intSearchFilterTerm, AllowNone);
        }

        public override SearchConditionViewModel GetDefaultSearchCondition()
        {
            // The default condition builds its own new IntSearchFilterTerm.
            return new IntSearchConditionViewModel(Container, AllowNone);
        }

        public static SearchableIntField ConstructSearchableIntField<T>(IUnityContainer container,
                                                                              Expression<Func<T, object>> property,
                                                                              string localizedName)
        {
            // Resolves the property name from the expression through ReflectionUtilities.
            return new SearchableIntField(container, ReflectionUtilities.GetPropertyName(property), localizedName);
        }

        #endregion
    }
}
