/*
 * Base for a field that a user can search on. It pairs the property name with its localized
 * display name and holds flags for basic search, default field and searching for None. Each
 * subclass produces the matching search condition view model, either as a fresh default or from an
 * existing filter term. ToString lists all five values for diagnostics.
 */
using System;
using System.Globalization;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public abstract class SearchableFieldViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// The private setter means the name is fixed once the constructor runs.
        /// </summary>
        public string PropertyName { get; private set; }

        public string LocalizedName { get; private set; }

        /// <summary>
        /// Settable after construction. Subclasses pass AllowNone to every condition they create,
        /// so set it before asking for conditions.
        /// </summary>
        public bool PartOfBasicSearch { get; set; }

        public bool DefaultField { get; set; }

        /// <summary>
        ///     AllowNone indicates if a user will have the ability to
        ///     do a search for None on this field
        /// </summary>
        public bool AllowNone { get; set; }
        #endregion

        #region Constructors and Destructors.

        protected SearchableFieldViewModel(IUnityContainer container, string propertyName, string localizedName)
            : base(container)
        {
            PropertyName = propertyName;
            LocalizedName = localizedName;
        }

        #endregion Constructors and Destructors.

        #region Methods

        public override string ToString()
        {
            // Formatted with the current culture, so the flags appear as the culture renders
            // booleans.
            return String.Format(CultureInfo.CurrentCulture, "PropertyName: {0}, LocalizedName: {1}, "
                                 + "PartOfBasicSearch: {2}, DefaultField: {3}, AllowNone: {4}",
                                 PropertyName, LocalizedName, PartOfBasicSearch, DefaultField, AllowNone);
        }

        /// <summary>
        /// Returns a new condition in its default state.
        /// </summary>
        public abstract SearchConditionViewModel GetDefaultSearchCondition();

        /// <summary>
        /// Returns a new condition that starts from the given term.
        /// </summary>
        public abstract SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel);

        #endregion
    }
}
