/*
 * Checks that one row of the advanced search panel writes the chosen field, operator and value
 * into its SearchFilterModel and raises SearchFilterChanged for each of those changes. Labels,
 * TextCondition and TextField are the only field, condition and label types the row gets here,
 * built around a container from TestContainer. The test drives the row through its index
 * properties and reads every result back from the one filter term the row fills.
 */
using System.Collections.ObjectModel;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Mmc.Search.ViewModel;
using Obrotro.Console.SearchModels;
using Xunit;

namespace Obrotro.Console.CommonControls.Mmc.Tests
{
    /// <summary>
    /// One row of the advanced search panel. The library's own field types read their operator
    /// labels from the assembly's resources, which Mono cannot open (the assembly carries WPF's
    /// ThemeInfo attribute), so the row is given text fields of the same make.
    /// </summary>
    public class SearchFilterTests
    {
        /// <summary>
        /// Gives a label to each operator a condition may show, including None for fields that
        /// allow an empty check.
        /// </summary>
        private class Labels : LocalizedWrappers<SearchOperator>
        {
            public Labels()
            {
                Add(SearchOperator.Equals, "is");
                Add(SearchOperator.StartsWith, "starts with");
                Add(SearchOperator.None, "is empty");
            }
        }

        /// <summary>
        /// Offers Equals and StartsWith over a StringSearchFilterTerm and keeps the term so Text
        /// can write the value straight into it.
        /// </summary>
        private class TextCondition : SearchConditionViewModel
        {
            private readonly StringSearchFilterTerm _term;

            public TextCondition(IUnityContainer container, StringSearchFilterTerm term, bool allowNone)
                : base(container, new ReadOnlyCollection<SearchOperator>(new[] { SearchOperator.Equals, SearchOperator.StartsWith }), term, new Labels(), allowNone)
            {
                _term = term;
            }

            public string Text
            {
                get { return _term.Value; }
                set
                {
                    _term.Value = value;
                    // After the term holds the value, this reports the change; the test counts the
                    // SearchFilterChanged from setting Text as one of its four.
                    SearchValuesChanged();
                }
            }

            protected override string LocalizedValue
            {
                // Quotes the value so that, after the operator label, the condition reads as
                // "starts with \"web\"".
                get { return "\"" + _term.Value + "\""; }
            }
        }

        /// <summary>
        /// Passes the property name and its lower-case form to the base, with no other set-up.
        /// </summary>
        private class TextField : SearchableFieldViewModel
        {
            public TextField(IUnityContainer container, string propertyName)
                : base(container, propertyName, propertyName.ToLowerInvariant())
            {
            }

            /// <summary>
            /// A new field starts from an empty term, and AllowNone is passed on so the condition
            /// can offer None.
            /// </summary>
            public override SearchConditionViewModel GetDefaultSearchCondition()
            {
                return new TextCondition(Container, new StringSearchFilterTerm(), AllowNone);
            }

            /// <summary>
            /// Wraps a term the row already has; the cast throws InvalidCastException for any term
            /// that is not a StringSearchFilterTerm.
            /// </summary>
            public override SearchConditionViewModel GetSearchCondition(SearchFilterTermModel searchFilterTermModel)
            {
                return new TextCondition(Container, (StringSearchFilterTerm)searchFilterTermModel, AllowNone);
            }
        }

        [Fact]
        public void FilterRow_PutsTheSelectedFieldsOperatorAndValueIntoTheFilter()
        {
            var container = TestContainer.Create();
            var fields = new ReadOnlyCollection<SearchFieldViewModel>(new[]
            {
                new SearchFieldViewModel(container, new TextField(container, "Owner") { AllowNone = true }),
                new SearchFieldViewModel(container, new TextField(container, "Name") { DefaultField = true }),
            });
            var filter = new SearchFilterModel();
            var row = new SearchFilterViewModel(container, fields, filter);
            int changes = 0;
            SearchOperator seen = SearchOperator.Like;
            // Records the operator at each change to show the filter is already updated when the
            // event is raised.
            row.SearchFilterChanged += (s, e) => { changes++; seen = filter.SearchFilterTerm.Operator; };

            // A new term's operator (Like) is not offered, so the first offered one is used.
            var name = (TextCondition)row.SelectedSearchField.SearchCondition;
            // DefaultField makes "Name" the selected field even though it is listed second, at
            // index 1.
            Assert.Equal(1, row.SelectedFieldIndex);
            Assert.Equal("Name", filter.SearchFilterTerm.ParameterName);
            Assert.Equal(SearchOperator.Equals, filter.SearchFilterTerm.Operator);

            name.SelectedPrepositionIndex = 1;
            Assert.Equal(SearchOperator.StartsWith, seen);
            name.Text = "web";
            Assert.Equal(SearchOperator.StartsWith, filter.SearchFilterTerm.Operator);
            Assert.Equal("web", ((StringSearchFilterTerm)filter.SearchFilterTerm).Value);
            Assert.Equal("starts with \"web\"", name.GetConditionAsString());

            // Switching field points the filter term at "Owner" and counts as a change.
            row.SelectedFieldIndex = 0;
            var owner = (TextCondition)row.SelectedSearchField.SearchCondition;
            Assert.Equal("Owner", filter.SearchFilterTerm.ParameterName);
            // Owner was built with AllowNone, so "is empty" follows the two offered operators.
            Assert.Equal(new[] { "is", "starts with", "is empty" }, owner.LocalizedPossiblePrepositions);

            owner.SelectedPrepositionIndex = 2;
            Assert.Equal(SearchOperator.None, filter.SearchFilterTerm.Operator);
            Assert.Equal("is empty", owner.GetConditionAsString());
            // Four changes: the operator, the text, the field switch and the second operator.
            Assert.Equal(4, changes);
        }
    }
}
