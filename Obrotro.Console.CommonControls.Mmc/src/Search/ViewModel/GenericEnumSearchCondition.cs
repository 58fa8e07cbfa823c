/*
 * Supplies the choices for an enum search condition from enum type T, keeping only values that
 * have a localized wrapper and are not an unknown value. The display strings and the enum values
 * are stored in one list, so a selected index maps to both. SelectedEnum converts between that
 * index and the enum value. Enum.GetValues throws ArgumentException when T is not an enum type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;


namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class GenericEnumSearchCondition<T> : EnumSearchConditionBaseViewModel
    {
        /// <summary>
        /// Pairs an enum value with its display string so that one index yields both.
        /// </summary>
        private class LocalizedEnumViewModel
        {
            #region Properties

            public string LocalizedEnumValue { get; set; }

            public Enum EnumValue { get; set; }
            #endregion
        }

        #region Fields

        private readonly IList<LocalizedEnumViewModel> _localizedEnums;
        private readonly ReadOnlyCollection<string> _localizedEnumValues;

        #endregion

        #region Constructors and Destructors.

        public GenericEnumSearchCondition(IUnityContainer container, LocalizedWrappers<T> localizedEnumWrappers)
            : base(container)
        {
            _localizedEnums = new List<LocalizedEnumViewModel>();

            foreach (T item in Enum.GetValues(typeof(T)))
            {
                var localizedEnumWrapper = localizedEnumWrappers.GetLocalizedWrapper(item);

                if (localizedEnumWrapper != null)
                {
                    var enumItem = item as Enum;

                    // Unknown values are left out, so they never appear as choices. Example: for
                    // {Unknown, Low, High}, the choices become [Low, High].
                    if (enumItem != null && !enumItem.IsUnknownValue())
                    {
                        _localizedEnums.Add(
                            new LocalizedEnumViewModel
                                {
                                    EnumValue = enumItem,
                                    LocalizedEnumValue = localizedEnumWrapper.LocalizedString
                                }
                            );
                    }
                }
            }

            // Built once in the same order as _localizedEnums, so a string's position equals the
            // index that SelectedEnum uses.
            _localizedEnumValues = _localizedEnums.Select(x => x.LocalizedEnumValue).ToList().AsReadOnly();
        }

        #endregion Constructors and Destructors.

        #region Properties

        public override Enum SelectedEnum
        {
            // Maps the current index back to its enum value.
            get { return _localizedEnums[SelectedEnumIndex].EnumValue; }

            set
            {
                for (var i = 0; i < _localizedEnums.Count; i++)
                {
                    // Matches by the value's name, not by identity. Setting High in the example
                    // above selects index 1. A value that matches no choice leaves the index
                    // unchanged.
                    if (String.Equals(_localizedEnums[i].EnumValue.ToString(), value.ToString()))
                    {
                        SelectedEnumIndex = i;
                        break;
                    }
                }
            }
        }

        public override ReadOnlyCollection<string> LocalizedEnumValues
        {
            get
            {
                return _localizedEnumValues;
            }
        }

        #endregion Properties
    }
}
