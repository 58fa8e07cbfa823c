/*
 * Orders searchable fields by their localized display name, using current-culture string
 * comparison.
 */
using System;
using System.Collections.Generic;
using Obrotro.Console.SearchModels;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class SearchFieldComparer : IComparer<SearchableFieldViewModel>
    {
        public int Compare(SearchableFieldViewModel x, SearchableFieldViewModel y)
        {
            return String.Compare(x.LocalizedName, y.LocalizedName, StringComparison.CurrentCulture);
        }
    }
}
