/*
 * Common base for enum-valued search conditions, which hold the selection as an index into
 * LocalizedEnumValues. Subclasses map that index to an enum value through SelectedEnum. Each
 * stored index change raises EnumValueChanged, which is how owners learn of a new selection.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public abstract class EnumSearchConditionBaseViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Defaults to 0, the first localized value.
        /// </summary>
        private int _selectedEnumIndex;

        #endregion

        public abstract Enum SelectedEnum { get; set; }

        public abstract ReadOnlyCollection<string> LocalizedEnumValues { get; }

        public event EventHandler EnumValueChanged;

        #region Constructors and Destructors.

        protected EnumSearchConditionBaseViewModel(IUnityContainer container) : base(container)
        {
            // Each stored change of the index raises EnumValueChanged. Attempts to set -1 are not
            // stored and do not raise it.
            RegisterOnPropertyChangedHandler(() => SelectedEnumIndex, () => FireEvent(EnumValueChanged));
        }

        #endregion

        #region Properties

        public int SelectedEnumIndex
        {
            get
            {
                return _selectedEnumIndex;
            }
            set
            {
                if (_selectedEnumIndex == value)
                {
                    return;
                }

                if (value == -1)
                {
                    // this happens while resetting of LocalizedEnumValues.
                    // inform ui on the index update
                    Dispatcher.BeginInvoke(new Action(() => OnPropertyChanged(() => SelectedEnumIndex)));
                    return;
                }

                _selectedEnumIndex = value;
                OnPropertyChanged(() => SelectedEnumIndex);
            }
        }

        #endregion
    }
}
