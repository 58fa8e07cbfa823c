/*
 * Searchable field for user properties, producing UserSearchConditionViewModel instances that
 * carry this field's AllowNone setting. It is created only through the static factory, which takes
 * the property name from a lambda expression. Unlike the sibling fields, it converts the incoming
 * term with a direct cast.
 */
using System;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;


namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchableUserField : SearchableFieldViewModel
    {
        #region Constructors and Destructors.

        /// <summary>Initializes a new instance of the SearchableUserField class.</summary>
        /// <param name="container"></param>
        /// <param name="propertyName">Property name. e.g. Name</param>
        /// <param name="localizedName">Localized name. e.g., 機器 for Machine</param>
        private SearchableUserField(IUnityContainer container, string propertyName, string localizedName)
            : base(container, propertyName, localizedName)
        {
        }

        #endregion Constructors and Destructors.

        #region Methods

        public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
        {
            // The direct cast throws InvalidCastException for a term of another type. A null term
            // is passed through as null.
            return new UserSearchConditionViewModel(Container, (UserSearchFilterTerm)searchFilterTermModel, AllowNone);
        }

        public override SearchConditionViewModel GetDefaultSearchCondition()
        {
            // The default condition receives no term from this field.
            return new UserSearchConditionViewModel(Container, AllowNone);
        }

        public static SearchableUserField ConstructField<T>(IUnityContainer container,
                                                            Expression<Func<T, object>> property,
                                                            string localizedName)
        {
            // Resolves the property name from the expression through ReflectionUtilities.
            return new SearchableUserField(container, ReflectionUtilities.GetPropertyName(property), localizedName);
        }

        #endregion
    }
}
