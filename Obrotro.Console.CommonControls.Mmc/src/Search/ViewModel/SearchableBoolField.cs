/*
 * Searchable field for boolean properties, producing BoolSearchConditionViewModel instances that
 * use the localized true and false strings given at construction. It can only be created through
 * the static factory, which takes the property name from a lambda expression. Both condition
 * methods pass along this field's AllowNone setting.
 */
using System;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchableBoolField : SearchableFieldViewModel
    {
        /// <summary>
        /// The localized strings handed to every condition this field creates.
        /// </summary>
        private readonly LocalizedWrappers<bool> _localizedBoolStrings;

        #region Constructors and Destructors.

        private SearchableBoolField(IUnityContainer container, string propertyName, string localizedName,
                                    LocalizedWrappers<bool> localizedBoolWrappers)
            : base(container, propertyName, localizedName)
        {
            _localizedBoolStrings = localizedBoolWrappers;
        }

        #endregion Constructors and Destructors.

        #region Methods

        public override SearchConditionViewModel GetDefaultSearchCondition()
        {
            return new BoolSearchConditionViewModel(Container, AllowNone, _localizedBoolStrings);
        }

        public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
        {
            // The term is converted with 'as', so a term of another type reaches the condition as
            // null.
            var boolSearchFilterTerm = searchFilterTermModel as BoolSearchFilterTerm;
            return new BoolSearchConditionViewModel(Container, boolSearchFilterTerm, AllowNone, _localizedBoolStrings);
        }

        public static SearchableBoolField ConstructSearchableBoolField<T>(IUnityContainer container,
                                                                          Expression<Func<T, object>> property,
                                                                          string localizedName,
                                                                          LocalizedWrappers<bool> localizedBoolWrappers)
        {
            // Takes the property name from the expression, so a rename of the property carries
            // through to this field.
            return new SearchableBoolField(container, ReflectionUtilities.GetPropertyName(property), localizedName,
                                           localizedBoolWrappers);
        }

        #endregion
    }
}
