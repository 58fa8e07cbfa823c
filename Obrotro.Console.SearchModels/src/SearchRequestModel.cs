using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using Obrotro.Console.Common;

namespace Obrotro.Console.SearchModels
{
    /// <summary>
    /// Represents a search request model
    /// </summary> 
    [Serializable]
    public class SearchRequestModel : ICloneable
    {
        /// <summary>
        /// Property names that SHOULD be populated in the result set
        /// </summary>
        private HashSet<string> _requestedProperties = new HashSet<string>();

        /// <summary>
        /// Property names that MUST be populated in the result set, results missing
        /// any of these properties will be excluded from the result set
        /// </summary>
        private HashSet<string> _requiredProperties = new HashSet<string>();

        /// <summary>
        /// Identify the property values that must be populated from the root sdk data source
        /// for all requested properties that are not located in the same SDK object as the root object
        /// This is useful when retrieving data involving Poco Adapter properties which interfere with 
        /// the retrieval for other properties.
        /// </summary>
        private HashSet<string> _requiredSdkProperties = new HashSet<string>();

        /// <summary>
        /// Initializes a new instance of SearchRequestModel class
        /// </summary>
        public SearchRequestModel()
        {
            // Int32.MaxValue works as "no limit": a request that does not set a count asks for
            // every record from StartingRecord onward.
            RequiredCount = Int32.MaxValue;
            // The total count is returned by default. Callers that do not need it must turn it off
            // explicitly.
            ReturnTotalRecordCount = true;
        }

        /// <summary>
        /// Initializes a new instance of SearchRequestModel class
        /// </summary>
        /// <param name="searchFilter">Search filter</param>
        public SearchRequestModel(SearchFilter searchFilter) : this()
        {
            SearchFilter = searchFilter;
        }

        /// <summary>
        /// Gets and sets the search filter model
        /// </summary>
        public SearchFilter SearchFilter { get; set; }
        
        /// <summary>
        /// Gets and sets the staring record number
        /// </summary>
        public Int32 StartingRecord { get; set; }
        
        /// <summary>
        /// Gets and sets the required count of records
        /// </summary>
        public int RequiredCount { get; set; }

        /// <summary>
        /// Gets and sets the sort criteria
        /// </summary>
        public SortCriteria SortCriteria { get; set; }

        /// <summary>
        /// Gets the list of property names that SHOULD be populated in the result set
        /// </summary>
        public HashSet<string> RequestedProperties
        {
            get { return _requestedProperties; }
        }

        /// <summary>
        /// Gets the list of property names that MUST be populated in the result set, results missing
        /// any of these properties will be excluded from the result set
        /// </summary>
        public HashSet<string> RequiredProperties
        {
            get { return _requiredProperties; }
        }

        /// <summary>
        /// Gets the list of property names that identify property values that must be populated from the root sdk data source
        /// for all requested properties that are not located in the same SDK object as the root object.
        /// This is useful when retrieving data involving Poco Adapter properties which interfere with 
        /// the retrieval for other properties.
        /// </summary>
        public HashSet<string> RequiredSdkProperties
        {
            get { return _requiredSdkProperties; }
        }

        /// <summary>
        /// Gets and sets the flag whether to return the total record count along with search results
        /// </summary>
        public bool ReturnTotalRecordCount { get; set; }

        /// <summary>
        /// Deep clones this instance
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public Object Clone()
        {
            // MemberwiseClone copies references, so the filter, the sort criteria and the three
            // property sets are still shared at this point. The steps below replace each of them.
            var searchRequestModel = (SearchRequestModel)MemberwiseClone();
            if (SearchFilter != null)
            {
                // A null filter stays null in the copy, as it does in the original.
                searchRequestModel.SearchFilter = (SearchFilter)SearchFilter.Clone();
            }

            if (SortCriteria != null)
            {
                searchRequestModel.SortCriteria = (SortCriteria) SortCriteria.Clone();
            }

            // The private fields are assigned directly because the public properties have getters
            // only.
            searchRequestModel._requestedProperties = _requestedProperties.DeepClone();
            searchRequestModel._requiredProperties = _requiredProperties.DeepClone();
            searchRequestModel._requiredSdkProperties = _requiredSdkProperties.DeepClone();

            return searchRequestModel;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The invariant culture keeps numbers in this text the same whatever culture the
            // machine uses.
            return String.Format(CultureInfo.InvariantCulture, "RequestedProperties: {0}, RequiredProperties: {1}, SearchFilter: ({2}), StartingRecord: {3}, RequiredCount: {4}, SortCriteria: {5}, ReturnTotalRecordCount: {6}", ListUtilities.ValuesAsString(RequestedProperties), ListUtilities.ValuesAsString(RequiredProperties), SearchFilter, StartingRecord, RequiredCount, SortCriteria, ReturnTotalRecordCount);
        }
    }

    /// <summary>
    /// Request model for search and helpers for filling it
    /// </summary>
    public sealed class SearchRequestModel<T> : SearchRequestModel
    {
        /// <summary>
        /// Initializes a new instance of SearchRequestModel&lt;T&gt; class
        /// </summary>
        /// <param name="searchFilter">Search filter</param>
        public SearchRequestModel(SearchFilter searchFilter)
            : this()
        {
            // Chaining to this() runs the base parameterless constructor, so the default count and
            // total-count flag apply here too.
            SearchFilter = searchFilter;
        }
        
        /// <summary>
        /// Initializes a new instance of SearchRequestModel&lt;T&gt; class
        /// </summary>
        public SearchRequestModel()
        {
        }

        /// <summary>
        /// Adds a property referenced by name to the list of RequestedPropertyNames
        /// </summary>
        /// <param name="property">Property by object and its path</param>
        public void AddRequestedProperty(Expression<Func<T, object>> property)
        {
            // Property names are held in a set, so adding the same property twice leaves a single
            // entry.
            RequestedProperties.Add(ReflectionUtilities.GetPropertyName(property));
        }

        /// <summary>
        /// Adds a property referenced by name to the list of RequiredPropertyNames
        /// </summary>
        /// <param name="property">Property by object and its path</param>
        public void AddRequiredProperty(Expression<Func<T, object>> property)
        {
            // Each required property also drops any result that lacks a value for it. Adding
            // properties here can therefore shrink the result set.
            RequiredProperties.Add(ReflectionUtilities.GetPropertyName(property));
        }
    }
}
