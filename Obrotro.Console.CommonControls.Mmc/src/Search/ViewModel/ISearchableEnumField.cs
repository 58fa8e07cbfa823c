using System;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    /// <summary>
    /// An enum field the basic search can match by the localized name of a value.
    /// </summary>
    public interface ISearchableEnumField
    {
        /// <summary>
        /// The value with this localized name, or null.
        /// </summary>
        Enum GetEnumForLocalizedName(string localizedName);
    }
}
