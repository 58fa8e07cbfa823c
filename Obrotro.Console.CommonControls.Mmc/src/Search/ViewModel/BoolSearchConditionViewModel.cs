using System.Collections.ObjectModel;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    /// <summary>
    /// Represents a class that allows the selection of bool equality operators, and the selection of a search value
    /// </summary>
    public class BoolSearchConditionViewModel : SearchConditionViewModel
    {
        private readonly LocalizedBoolViewModel _trueBoolViewModel;
        private readonly LocalizedBoolViewModel _falseBoolViewModel;
        /// <summary>
        /// Bool fields support only Equal. The base class appends None when searching for null is
        /// allowed.
        /// </summary>
        private static readonly ReadOnlyCollection<SearchOperator> PossiblePrepositions = new ReadOnlyCollection<SearchOperator>(new[] { SearchOperator.Equals });
        private static readonly BoolSearchOperatorLocalizationWrappers BoolSearchOperatorStrings = new BoolSearchOperatorLocalizationWrappers();

        /// <summary>
        /// Creates a BoolSearchConditionViewModel with a new search filter term
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="allowSearchingForNull">if set to <c>true</c> [allow search condition to equal null].</param>
        /// <param name="localizedBoolStrings">The localized bool strings.</param>
        public BoolSearchConditionViewModel(IUnityContainer container, bool allowSearchingForNull, LocalizedWrappers<bool> localizedBoolStrings)
            : this(container, new BoolSearchFilterTerm(), allowSearchingForNull, localizedBoolStrings)
        {            
        }

        /// <summary>
        /// Create a BoolSearchConditionViewModel with the specified populated SearchFilterTerm.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="boolSearchFilterTerm">The search filter term to populate.</param>
        /// <param name="allowSearchingForNull">if set to <c>true</c> [allow search condition to equal null].</param>
        /// <param name="localizedBoolStrings">The localized bool strings.</param>
        public BoolSearchConditionViewModel(IUnityContainer container, BoolSearchFilterTerm boolSearchFilterTerm, bool allowSearchingForNull, LocalizedWrappers<bool> localizedBoolStrings)
            : base(
                container, 
                PossiblePrepositions, 
                boolSearchFilterTerm, 
                BoolSearchOperatorStrings, 
                allowSearchingForNull)
        {
            _trueBoolViewModel = new LocalizedBoolViewModel(true, localizedBoolStrings.GetLocalizedWrapper(true).ToString());
            _falseBoolViewModel = new LocalizedBoolViewModel(false, localizedBoolStrings.GetLocalizedWrapper(false).ToString());
            SelectBoolValue = boolSearchFilterTerm.Value == false ? 1 : 0;
            boolSearchFilterTerm.Value = BoolValues[SelectBoolValue].Value;

            RegisterOnPropertyChangedHandler(() => SelectBoolValue, () =>
                {                        
                    // Only index 0 (true) or 1 (false) is valid. Other values, such as -1 when the
                    // combo box clears, are reset to 0. The reset is deferred through the
                    // Dispatcher so it is not made inside this change notification.
                    if (SelectBoolValue != 0 && SelectBoolValue != 1)
                    {                        
                        Dispatcher.BeginInvoke((System.Action)(() => SelectBoolValue = 0));
                        return;
                    }
                    // The index maps to the term value through BoolValues, which always lists true
                    // first and false second.
                    boolSearchFilterTerm.Value = BoolValues[SelectBoolValue].Value;
                    SearchValuesChanged();
                });
        }

        /// <summary>
        /// Gets or sets the search parameter.
        /// </summary>
        /// <value>The search parameter.</value>
        public bool SearchParameter { get; set; }

        /// <summary>
        /// Gets the searchable values for the ComboBox
        /// </summary>
        /// <value>The bool values.</value>
        public ReadOnlyCollection<LocalizedBoolViewModel> BoolValues
        {
            // A new collection is built on every read, but the true/false order stays fixed, which
            // SelectBoolValue relies on.
            get { return new ReadOnlyCollection<LocalizedBoolViewModel>(new[] { _trueBoolViewModel, _falseBoolViewModel }); }
        }

        /// <summary>
        /// Gets or sets the selected index of the search value.
        /// </summary>
        /// <value>The index of the selected search value.</value>
        public int SelectBoolValue
        {
            get { return PropertyBag.GetAuto<int>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Gets the localized value to be shown to the user
        /// </summary>
        /// <value>The localized value.</value>
        protected override string LocalizedValue
        {
            get
            {
                // The displayed value follows SelectBoolValue, not the term's stored Value.
                return BoolValues[SelectBoolValue].LocalizedName;
            }
        }
    }
}
