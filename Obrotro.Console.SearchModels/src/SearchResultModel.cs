using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Console.SearchModels
{
    /// <summary>
    /// Represents a search result model
    /// </summary> 
    public sealed class SearchResultModel<T>
    {
        /// <summary>
        /// List of found search results
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public IList<T> Results { get; set; }
        
        /// <summary>
        /// Gets or sets the total number of records available.
        /// </summary>
        public int TotalAvailable { get; set; }

        /// <summary>
        /// Gets or sets the requested starting record number
        /// </summary>
        public int ResultsStartingIndex { get; set; }
    }
}
