using System;
using System.Collections.ObjectModel;
using Obrotro.Console.Common;
using System.Xml.Serialization;


namespace Obrotro.Console.SearchModels
{
    /// <summary>
    /// Model for advanced search filter. Represents a collection of filters corresponding to a search.
    /// </summary>
    public sealed class AdvancedSearchModel : ModelBase, ICloneable
    {
        /// <summary>
        /// A collection of search filters
        /// </summary>
        private readonly ObservableCollection<SearchFilterModel> _filters;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedSearchModel"/> class.
        /// </summary>
        public AdvancedSearchModel()
        {
            // The collection is created once and never replaced, so bindings to Filters stay valid
            // for the life of the model.
            _filters = new ObservableCollection<SearchFilterModel>();
        }

        /// <summary>
        /// A name that can be used to save the search filter or use it for third party criteria.
        /// Serves as a proxy for xaml->model, and, model->xaml communication.
        /// </summary>
        public string SearchName
        {
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Gets the search filter.
        /// </summary>
        /// <value>The search filter.</value>
        public ObservableCollection<SearchFilterModel> Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// Deep clones this instance
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public Object Clone()
        {
            // The name is a string and is simply copied across. Each filter is cloned so the two
            // models can be edited independently.
            var advancedModel = new AdvancedSearchModel { SearchName = SearchName };
            foreach (var filter in Filters)
            {
                // Filters are added in the same order, and the new collection raises its own
                // change notifications.
                advancedModel.Filters.Add((SearchFilterModel)filter.Clone());
            }
            return advancedModel;
        }
    }
}
