/*
 * Searchable field for enum properties of type T, holding the localized wrappers for that enum.
 * Each call for a condition builds a new GenericEnumSearchCondition<T> from those wrappers and
 * wraps it in an EnumSearchConditionViewModel, so conditions never share a selection. The static
 * factory takes the property name from an expression over a separate source type, TProperty, while
 * T stays the enum type. The ISearchableEnumField members give a lookup from a localized name back
 * to its enum value and a count of the wrappers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchableEnumField<T> : SearchableFieldViewModel, ISearchableEnumField
    {
        #region Fields

        private readonly LocalizedWrappers<T> _localizedEnumStrings;

        #endregion

        #region Constructors and Destructors.

        private SearchableEnumField(IUnityContainer container, string propertyName, string localizedName,
                                    LocalizedWrappers<T> localizedEnumStrings)
            : base(container, propertyName, localizedName)
        {
            // The wrappers are used by every method below, so a null is rejected at construction.
            if (localizedEnumStrings == null)
            {
                throw new ArgumentNullException("localizedEnumStrings");
            }

            _localizedEnumStrings = localizedEnumStrings;
        }

        #endregion Constructors and Destructors.

        #region Methods

        /// <summary>
        /// The condition starts at the first choice, because the default term is built from the new
        /// selection.
        /// </summary>
        public override SearchConditionViewModel GetDefaultSearchCondition()
        {
            return new EnumSearchConditionViewModel(
                Container,
                new GenericEnumSearchCondition<T>(Container, _localizedEnumStrings),
                AllowNone);
        }

        public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
        {
            // Converted with 'as', so a term of another type is passed on as null.
            var enumSearchFilterTerm = searchFilterTermModel as EnumSearchFilterTerm;
            return new EnumSearchConditionViewModel(
                Container,
                new GenericEnumSearchCondition<T>(Container, _localizedEnumStrings),
                enumSearchFilterTerm,
                AllowNone);
        }

        [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes",
            Justification = "Needed to force type safety")]
        public static SearchableEnumField<T> ConstructSearchableEnumField<TProperty>(IUnityContainer container,
                                                                                     Expression
                                                                                         <
                                                                                             Func
                                                                                             <TProperty, object>>
                                                                                         property,
                                                                                     string localizedName,
                                                                                     LocalizedWrappers<T>
                                                                                         localizedEnumStrings)
        {
            // T comes from the wrappers argument, so the enum type and its localized strings
            // cannot disagree.
            return new SearchableEnumField<T>(container,
                                              ReflectionUtilities.GetPropertyName(property),
                                              localizedName,
                                              localizedEnumStrings);
        }

        /// <summary>
        /// Reverse lookup from a display string to its enum value. It returns null when no wrapper
        /// has that localized name, or when the wrapper's value is not an Enum.
        /// </summary>
        public Enum GetEnumForLocalizedName(string localizedName)
        {
            var wrapper = _localizedEnumStrings.GetLocalizedWrapperForLocalizedName(localizedName);
            if (wrapper != null)
            {
                return wrapper.Value as Enum;
            }

            return null;
        }

        public int GetLocalizedEnumCount()
        {
            // The count comes from the wrappers, not from the filtered choice list that
            // GenericEnumSearchCondition builds.
            return _localizedEnumStrings.LocalizedWrapperCount();
        }

        #endregion
    }
}
