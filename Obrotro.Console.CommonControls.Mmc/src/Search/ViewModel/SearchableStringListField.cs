/*
 * Searchable field for properties that hold a list of strings. It produces
 * StringListSearchConditionViewModel instances limited to the operator set this field holds. The
 * constructor accepts any operator set, but the public factory always supplies the default four:
 * Contains, Not Contains, Starts With and Ends With. Like the other fields, each condition carries
 * this field's AllowNone setting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchableStringListField : SearchableFieldViewModel
    {
        #region Static Fields.

        /// <summary>
        /// Shared by every field the factory creates. It is read-only, so no field can change the
        /// set for the others.
        /// </summary>
        private static readonly ReadOnlyCollection<SearchOperator> DefaultStringListSearchOperators =
            new List<SearchOperator>
                {
                    SearchOperator.Contains,
                    SearchOperator.NotContains,
                    SearchOperator.StartsWith,
                    SearchOperator.EndsWith
                }.AsReadOnly();

        #endregion Static Fields.

        #region Fields

        /// <summary>
        /// Handed unchanged to every condition this field creates.
        /// </summary>
        private readonly ReadOnlyCollection<SearchOperator> _possibleSearchOperators;

        #endregion

        #region Constructors and Destructors.

        /// <summary>Initializes a new instance of the SearchableStringListField class.</summary>
        /// <param name="container"></param>
        /// <param name="propertyName">Property name. e.g. Name</param>
        /// <param name="localizedName">Localized name. e.g., 機器 for Machine</param>
        /// <param name="possibleSearchOperators">List of possible search operators for this field</param>
        private SearchableStringListField(IUnityContainer container, string propertyName, string localizedName,
                                          ReadOnlyCollection<SearchOperator> possibleSearchOperators)
            : base(container, propertyName, localizedName)
        {
            // Every condition depends on the operator set, so a null is rejected at construction.
            if (possibleSearchOperators == null)
            {
                throw new ArgumentNullException("possibleSearchOperators");
            }

            _possibleSearchOperators = possibleSearchOperators;
        }

        #endregion Constructors and Destructors.

        #region Methods

        public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
        {
            // Converted with 'as', so a term of another type is passed on as null.
            var stringListSearchFilterTerm = searchFilterTermModel as StringListSearchFilterTerm;
            return new StringListSearchConditionViewModel(Container, stringListSearchFilterTerm,
                                                      _possibleSearchOperators, AllowNone);
        }

        public override SearchConditionViewModel GetDefaultSearchCondition()
        {
            // The default condition gets the same operator set as one built from a term.
            return new StringListSearchConditionViewModel(Container, _possibleSearchOperators,
                                                      AllowNone);
        }

        public static SearchableStringListField ConstructSearchableStringListField<T>(IUnityContainer container,
                                                                                Expression<Func<T, object>> property,
                                                                                string localizedName)
        {
            // This is the only public way to create the field, so fields built here always use the
            // default operators.
            return new SearchableStringListField(container, ReflectionUtilities.GetPropertyName(property), 
                localizedName, DefaultStringListSearchOperators);
        }
        #endregion
    }
}
