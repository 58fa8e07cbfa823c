/*
 * Search condition for enum fields, offering the Equals and Not Equals operators. It wraps an
 * EnumSearchConditionBaseViewModel that owns the list of choices and the selection. It keeps the
 * filter term in step with that selection by listening to EnumValueChanged. The term's value is
 * pushed into the selection once at construction, and later changes flow only from the selection
 * to the term.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class EnumSearchConditionViewModel : SearchConditionViewModel
    {
        #region Static Fields.

        private static readonly ReadOnlyCollection<SearchOperator> PossibleOperators =
            new ReadOnlyCollection<SearchOperator>(new[]
                                                       {SearchOperator.Equals, SearchOperator.NotEquals});

        private static readonly EnumSearchOperatorLocalizationWrappers EnumSearchOperatorStrings =
            new EnumSearchOperatorLocalizationWrappers();

        #endregion Static Fields.

        #region Constructors and Destructors.

        public EnumSearchConditionViewModel(
            IUnityContainer container, EnumSearchConditionBaseViewModel condition,
            EnumSearchFilterTerm enumSearchFilterTerm, bool allowSearchingForNull)
            : base(container, PossibleOperators, enumSearchFilterTerm, EnumSearchOperatorStrings, allowSearchingForNull)
        {
            EnumCondition = condition;

            // A null term value leaves the wrapped condition at its current selection.
            if (enumSearchFilterTerm.Value != null)
            {
                // This assignment happens before the handler below is attached, so any
                // EnumValueChanged it raises does not write back to the term or call
                // SearchValuesChanged.
                EnumCondition.SelectedEnum = enumSearchFilterTerm.Value;
            }

            // Each later selection change copies the chosen enum into the term and then notifies
            // the base class that the search values changed.
            EnumCondition.EnumValueChanged += (s, e) =>
                                                  {
                                                      // Hook up to the event, to propagate the new value to the term
                                                      enumSearchFilterTerm.Value = EnumCondition.SelectedEnum;
                                                      SearchValuesChanged();
                                                  };
        }

        /// <summary>
        /// The new term starts with the wrapped condition's current selection, so the term and the
        /// selection agree from the start.
        /// </summary>
        public EnumSearchConditionViewModel(
            IUnityContainer container, EnumSearchConditionBaseViewModel condition,
            bool allowSearchingForNull)
            : this(container, condition, new EnumSearchFilterTerm(condition.SelectedEnum), allowSearchingForNull)
        {
        }

        #endregion Constructors and Destructors.

        #region Properties

        /// <summary>
        /// Its setter is public, but the handler attached in the constructor reads this property.
        /// After the property is replaced, that handler reads the new object while staying attached
        /// only to the old object's event.
        /// </summary>
        public EnumSearchConditionBaseViewModel EnumCondition { get; set; }

        protected override string LocalizedValue
        {
            get
            {
                // Reads the display string at the wrapped condition's selected index.
                return EnumCondition.LocalizedEnumValues[EnumCondition.SelectedEnumIndex];
            }
        }

        #endregion Properties
    }
}
