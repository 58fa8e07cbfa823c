/*
 * Searchable field for string properties, producing StringSearchConditionViewModel instances that
 * carry this field's AllowNone setting. It is created only through the static factory, which takes
 * the property name from a lambda expression. Conditions can start either from an existing term or
 * in their default state.
 */
using System;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchableStringField : SearchableFieldViewModel
    {
        #region Constructors and Destructors.

        /// <summary>Initializes a new instance of the SearchableStringField class.</summary>
        /// <param name="container"></param>
        /// <param name="propertyName">Property name. e.g. Name</param>
        /// <param name="localizedName">Localized name. e.g., 機器 for Machine</param>
        private SearchableStringField(IUnityContainer container, string propertyName, string localizedName)
            : base(container, propertyName, localizedName)
        {
        }

        #endregion Constructors and Destructors.

        #region Methods

        public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
        {
            // Converted with 'as', so a term of another type is passed on as null.
            var stringSearchFilterTerm = searchFilterTermModel as StringSearchFilterTerm;
            return new StringSearchConditionViewModel(Container, stringSearchFilterTerm, AllowNone);
        }

        public override SearchConditionViewModel GetDefaultSearchCondition()
        {
            // The default condition receives no term from this field.
            return new StringSearchConditionViewModel(Container, AllowNone);
        }

        public static SearchableStringField ConstructSearchableStringField<T>(IUnityContainer container,
                                                                              Expression<Func<T, object>> property,
                                                                              string localizedName)
        {
            // Resolves the property name from the expression through ReflectionUtilities.
            return new SearchableStringField(container, ReflectionUtilities.GetPropertyName(property), localizedName);
        }

        #endregion
    }
}
