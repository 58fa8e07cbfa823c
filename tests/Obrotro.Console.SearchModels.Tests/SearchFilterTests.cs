/*
 * Tests the search-model layer. It covers filter trees built from typed property lambdas and their
 * printed form, deep cloning of search requests, and an XML round trip of a saved advanced search
 * with enum and bool terms. The round-trip test registers the assembly declaring PolicyState with
 * EnumSearchFilterTerm before it serializes.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Obrotro.Console.SearchModels;
using Xunit;

namespace Obrotro.Console.SearchModels.Tests
{
    public class SearchFilterTests
    {
        public enum PolicyState
        {
            Enabled,
            Disabled
        }

        /// <summary>
        /// Only a source of property names and types for the filter lambdas; no instance is ever
        /// created.
        /// </summary>
        public class Policy
        {
            public string Name { get; set; }

            public bool Enabled { get; set; }

            public int Priority { get; set; }

            public PolicyState State { get; set; }
        }

        [Fact]
        public void FilterTreePrintsTermsAndGroups()
        {
            // A two-value string Or filter prints as its own parenthesized group joined by Or, and
            // the group's children are joined by And with no spaces.
            var filter = new SearchFilterGroup(SearchGroupType.And, new[]
            {
                SearchFilterModel.CreateStringOrSearchFilter<Policy>(p => p.Name, SearchOperator.Like, "a*", "b*"),
                SearchFilterModel.CreateIntSearchFilter<Policy>(p => p.Priority, SearchOperator.GreaterThan, 5),
                SearchFilterModel.CreateEnumSearchFilter<Policy>(p => p.State, SearchOperator.Equals, PolicyState.Disabled)
            });

            Assert.Equal("((Name Like a*)Or(Name Like b*))And(Priority GreaterThan 5)And(State Equals Disabled)", filter.ToString());
        }

        [Fact]
        public void RequestCloneSharesNothingWithTheOriginal()
        {
            var request = new SearchRequestModel<Policy>(SearchFilterModel.CreateStringOrSearchFilter<Policy>(p => p.Name, SearchOperator.Equals, "a"));
            request.AddRequestedProperty(p => p.Enabled);

            // After the clone gains Priority and its term changes to "b", the original still
            // prints Enabled and "a", with StartingRecord 0 and RequiredCount 2147483647 as
            // defaults.
            var clone = (SearchRequestModel<Policy>)request.Clone();
            clone.AddRequestedProperty(p => p.Priority);
            // The single-value Or filter is still a SearchFilterGroup, so its one term is reached
            // as child 0.
            var term = (StringSearchFilterTerm)((SearchFilterModel)((SearchFilterGroup)clone.SearchFilter).GetChildren()[0]).SearchFilterTerm;
            term.Value = "b";

            Assert.Equal("RequestedProperties: Enabled, RequiredProperties: , SearchFilter: ((Name Equals a)), StartingRecord: 0, RequiredCount: 2147483647, SortCriteria: , ReturnTotalRecordCount: True", request.ToString());
            Assert.Equal("(Name Equals b)", clone.SearchFilter.ToString());
            Assert.Equal(new[] { "Enabled", "Priority" }, clone.RequestedProperties.OrderBy(x => x));
        }

        [Fact]
        public void SavedSearchReadsBackWithItsEnumValues()
        {
            EnumSearchFilterTerm.RegisterEnumAssembly(typeof(PolicyState).Assembly);
            var search = new AdvancedSearchModel { SearchName = "Disabled policies" };
            search.Filters.Add(SearchFilterModel.CreateEnumSearchFilter<Policy>(p => p.State, SearchOperator.NotEquals, PolicyState.Disabled));
            search.Filters.Add(SearchFilterModel.CreateBoolSearchFilter<Policy>(p => p.Enabled, SearchOperator.Equals, true));
            var serializer = new XmlSerializer(typeof(AdvancedSearchModel));
            var text = new StringWriter();

            // A clone is serialized, so the round trip also checks that Clone keeps both filters,
            // and the enum term reads back as PolicyState.Disabled, not only its name.
            serializer.Serialize(text, search.Clone());
            var read = (AdvancedSearchModel)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal("Disabled policies", read.SearchName);
            Assert.Equal(new[] { "State NotEquals Disabled", "Enabled Equals True" }, read.Filters.Select(f => f.ToString()));
            Assert.Equal(PolicyState.Disabled, ((EnumSearchFilterTerm)read.Filters[0].SearchFilterTerm).Value);
        }
    }
}
