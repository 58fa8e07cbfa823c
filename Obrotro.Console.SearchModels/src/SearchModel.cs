using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Obrotro.Console.Common;

namespace Obrotro.Console.SearchModels
{
    /// <summary>
    /// Represents the relational operation between two search terms.
    /// </summary>
    public enum SearchGroupType
    {
        // The order of these is significant. Any new entries should
        // be added at the end.

        /// <summary>
        /// Represents a logical OR of two terms.
        /// </summary>
        Or,

        /// <summary>
        /// Represents a logical AND of two terms.
        /// </summary>
        And
    }

    /// <summary>
    /// Represents a list search restricted by date.
    /// </summary>
    public enum SearchDateOption
    {
        // The order here is significant. Additions to this enum
        // should be added at the END of the enum. Values can
        // be serialized to XML for storage.

        /// <summary>
        /// Represents the last minute of data.
        /// </summary>
        LastMinute,

        /// <summary>
        /// Represents the last 5 minutes of data.
        /// </summary>
        Last5Minutes,

        /// <summary>
        /// Represents the last 30 minutes of data.
        /// </summary>
        Last30Minutes,

        /// <summary>
        /// Represents the last hour of data.
        /// </summary>
        LastHour,

        /// <summary>
        /// Represents the last 12 hours of data.
        /// </summary>
        Last12Hours,

        /// <summary>
        /// Represents the last 24 hours of data.
        /// </summary>
        Last24Hours,

        /// <summary>
        /// Represents the last day of data.
        /// </summary>
        Today,

        /// <summary>
        /// Represents the previous day of data.
        /// </summary>
        Yesterday,

        /// <summary>
        /// Represents the last month of data.
        /// </summary>
        LastMonth,

        /// <summary>
        /// Represents the last six months of data.
        /// </summary>
        LastSixMonths,

        /// <summary>
        /// Represents the last three months of data.
        /// </summary>
        LastThreeMonths,

        /// <summary>
        /// Represents the last twenty eight days of data.
        /// </summary>
        Last28Days,

        /// <summary>
        /// Represents the last seven days of data.
        /// </summary>
        Last7Days
    }

    /// <summary>
    /// Represents possible search operation values.
    /// </summary>
    public enum SearchOperator
    {
        // The order of these is significant. Any new entries should
        // be added at the end.

        /// <summary>
        /// Represents equality comparison.
        /// </summary>
        Equals,

        /// <summary>
        /// Represents non-equal comparison.
        /// </summary>
        NotEquals,

        /// <summary>
        /// Represents strictly less than comparison.
        /// </summary>
        LessThan,

        /// <summary>
        /// Represents strictly more than comparison.
        /// </summary>
        GreaterThan,

        /// <summary>
        /// Represents a match for a contiguous sequency of elements or individual letters.
        /// </summary>
        /// <example>
        /// To match all cat in catacombs place * on both sides of the string as *cat*.
        /// </example>
        Like,

        /// <summary>
        /// Represents a non-match for a contiguous sequency of elements or individual letters.
        /// </summary>
        NotLike,

        /// <summary>
        /// Represents a match at the begining.
        /// </summary>
        StartsWith,

        /// <summary>
        /// Represents a match at the end.
        /// </summary>
        EndsWith,

        /// <summary>
        /// Represents set has no elements.
        /// </summary>
        None,

        /// <summary>
        /// Represents set has atleast one element.
        /// </summary>
        Any,

        /// <summary>
        /// Represents list search to see if any one element matches exactly.
        /// </summary>
        Contains,

        /// <summary>
        /// Represents list search to see if any one element matches as a contiguous sequency of elements or individual letters.
        /// </summary>
        ContainsLike,

        /// <summary>
        /// Represents list search to see if any one element matches at the beginning.
        /// </summary>
        ContainsStartsWith,

        /// <summary>
        /// Represents list search to see if any one element matches at the end.
        /// </summary>
        ContainsEndsWith,

        /// <summary>
        /// Represents no element matches exactly.
        /// </summary>
        NotContains,

        /// <summary>
        /// Represents match is in the search values.
        /// </summary>
        In,

        /// <summary>
        ///Represents no element matches exactly.
        /// </summary>
        NotIn,

        /// <summary>
        /// Represents a PowerShell Variable matches in the filter.
        /// </summary>
        IsWithin,

        /// <summary>
        /// Represents a PowerShell Variable does not match in the filter.
        /// </summary>
        IsNotWithin,

        /// <summary>
        /// Represents list search to see if the list has any member at all.
        /// </summary>
        AnyMember
    }

    /// <summary>
    /// Extension methods for search operators.
    /// </summary>
    public static class SearchOperatorExtensions
    {
        /// <summary>
        /// Determines whether this search operator is unary (i.e. does not operate on a particular value).
        /// </summary>
        /// <param name="searchOp">The search operator.</param>
        /// <returns>True if this search operator is unary, false otherwise.</returns>
        public static bool IsUnary(this SearchOperator searchOp)
        {
            // Only Any and None take no value. Every other operator, including In and IsWithin,
            // expects a value to be compared against.
            return searchOp == SearchOperator.Any || searchOp == SearchOperator.None;
        }
    }

    /// <summary>
    /// Represents a filter for a particular query.
    /// </summary>
    public abstract class SearchFilter : ICloneable
    {
        /// <summary>
        /// Deep clones this instance
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public abstract object Clone();
    }

    /// <summary>
    /// Represents a collection of queries grouped using a logical operator such as AND or OR.
    /// </summary>
    public sealed class SearchFilterGroup : SearchFilter
    {
        /// <summary>
        /// Represents the type of query grouping.
        /// </summary>
        public SearchGroupType SearchType { get; private set; }

        // List of child search filters
        private readonly IList<SearchFilter> _children;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchFilterGroup"/> class.
        /// </summary>
        /// <param name="searchType">The search type.</param>
        /// <param name="children">The children.</param>
        public SearchFilterGroup(SearchGroupType searchType, IEnumerable<SearchFilter> children)
            : this(searchType)
        {
            // This check runs after the chained constructor has created the empty list, so a null
            // argument is rejected before anything is added.
            if (children == null)
            {
                throw new ArgumentNullException("children");
            }

            // The children are copied into the group's own list. Later changes to the caller's
            // sequence do not reach this group.
            _children.AddRange(children);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchFilterGroup"/> class.
        /// </summary>
        /// <param name="searchType">Type of the search.</param>
        public SearchFilterGroup(SearchGroupType searchType)
        {
            // The group type is fixed at construction because the setter is private. Clone reuses
            // it so the copy combines its children the same way.
            SearchType = searchType;
            _children = new List<SearchFilter>();
        }

        /// <summary>
        /// Deep clones this instance
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public override Object Clone()
        {
            // Each child is cloned, so nested groups are cloned recursively. The copy shares no
            // filter objects with the original.
            var searchFilter = new SearchFilterGroup(SearchType);
            // GetChildren returns a snapshot of the list. Adding to the new group while iterating
            // cannot disturb this loop.
            foreach (var child in GetChildren())
            {
                searchFilter.AddFilter((SearchFilter)child.Clone());
            }
            return searchFilter;
        }

        /// <summary>
        /// Adds a child filter.
        /// </summary>
        /// <param name="searchFilter">The search filter.</param>
        public void AddFilter(SearchFilter searchFilter)
        {
            // Nothing is checked here, so null or duplicate filters are accepted and kept in
            // insertion order.
            _children.Add(searchFilter);
        }

        /// <summary>
        /// Gets the child filters.
        /// </summary>
        /// <returns>List of child filters.</returns>
        public IList<SearchFilter> GetChildren()
        {
            // A new list is returned on every call. Callers can reorder or remove items from it
            // without changing the group; only AddFilter changes the children.
            return _children.ToList();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The operator name is the separator and no spaces are added. Two children give
            // "(A)Or(B)", one child gives "(A)", and an empty group gives an empty string.
            return String.Join(SearchType.ToString(), _children.Select(x => "(" + x.ToString() + ")").ToArray());
        }
    }

    /// <summary>
    /// Represents a single search filter sub query (e.g. Name -Like "abc*")
    /// </summary>
    [Serializable]
    public sealed class SearchFilterModel : SearchFilter
    {
        /// <summary>
        /// Gets sets the parameter that makes up this filter.
        /// </summary>
        public SearchFilterTermModel SearchFilterTerm { get; set; }

        #region Factory Methods

        /// <summary>
        /// Creates a filter segment for string search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A string search filter segment.</returns>
        public static SearchFilterModel CreateStringSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, string>> property,
            SearchOperator searchOperator,
            string value)
        {
            // The property name comes from the expression, so renaming the property keeps the
            // filter in step at compile time.
            return new SearchFilterModel
            {
                SearchFilterTerm = new StringSearchFilterTerm(value)
                {
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for string list search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A string search filter segment.</returns>
        public static SearchFilterModel CreateStringListSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, string[]>> property,
            SearchOperator searchOperator,
            string value)
        {
            // The list property is typed as an array, but the term carries a single string. That
            // string is matched against the elements according to the operator.
            return new SearchFilterModel
            {
                SearchFilterTerm = new StringListSearchFilterTerm(value)
                {
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for string list search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A string search filter segment.</returns>
        public static SearchFilterModel CreateStringListSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, IList<string>>> property,
            SearchOperator searchOperator,
            string value)
        {
            // This overload accepts list-typed properties and builds the same term as the array
            // overload.
            return new SearchFilterModel
            {
                SearchFilterTerm = new StringListSearchFilterTerm(value)
                {
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for GUID search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>a GUID search filter segment.</returns>
        public static SearchFilterModel CreateGuidSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, Guid>> property,
            SearchOperator searchOperator,
            Guid value)
        {
            // The GUID is stored as text in a string term. Its default format is used, so
            // comparisons see lowercase hyphenated digits.
            return new SearchFilterModel
            {
                SearchFilterTerm = new StringSearchFilterTerm(value.ToString())
                {
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter for a set of GUID values.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="values">The values.</param>
        /// <returns>A GUID search filter.</returns>
        public static SearchFilter CreateGuidOrSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, Guid>> property,
            SearchOperator searchOperator,
            params Guid[] values)
        {
            // Each value becomes its own child under an OR group. Passing no values yields an
            // empty group.
            var searchFilter = new SearchFilterGroup(SearchGroupType.Or);
            foreach (var value in values)
            {
                // The same operator is applied to every value. With NotEquals, the OR of the terms
                // matches almost everything when more than one value is given.
                searchFilter.AddFilter(CreateGuidSearchFilter(property, searchOperator, value));
            }

            return searchFilter;
        }

        /// <summary>
        /// Creates a filter segment for date search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A data search filter segment.</returns>
        public static SearchFilterModel CreateDateSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            SearchDateOption value)
        {
            // The date term stores a relative range rather than a point in time. The actual bounds
            // are worked out wherever the term is evaluated.
            return new SearchFilterModel
            {
                SearchFilterTerm = new DateSearchFilterTerm(value)
                {
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for string search.
        /// </summary>
        /// <param name="propertyName">The name of the property to search.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A string search filter segment.</returns>
        public static SearchFilterModel CreateStringSearchFilter(
            string propertyName,
            SearchOperator searchOperator,
            string value)
        {
            return new SearchFilterModel
            {
                SearchFilterTerm = new StringSearchFilterTerm(value)
                {
                    ParameterName = propertyName,
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for enum search.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// An enum search filter segment.
        /// </returns>
        public static SearchFilterModel CreateEnumSearchFilter(
            string parameterName,
            SearchOperator searchOperator,
            Enum value)
        {
            // The Value setter records the enum's type name and literal as strings. This lets the
            // term be written to XML and read back.
            return new SearchFilterModel
            {
                SearchFilterTerm = new EnumSearchFilterTerm(value)
                {
                    ParameterName = parameterName,
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for enum search.
        /// </summary>
        /// <typeparam name="T">The target object</typeparam>
        /// <param name="property">The property.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// An enum search filter segment.
        /// </returns>
        public static SearchFilterModel CreateEnumSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            Enum value)
        {
            return new SearchFilterModel
            {
                SearchFilterTerm = new EnumSearchFilterTerm(value)
                {
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for Poshvariable search.
        /// </summary>
        /// <typeparam name="T">The target object</typeparam>
        /// <param name="attributeName">The name of the attribute that corresponds to the powershell variable.</param>
        /// <param name="property">The property.</param>
        /// <returns>
        /// An PowerShell variable search filter segment.
        /// </returns>
        public static SearchFilterModel CreatePoshVarSearchFilter<T>(string attributeName, 
            System.Linq.Expressions.Expression<Func<T, object>> property)
        {
            // No operator is set here, so the term keeps In, the default given by its constructor.
            return new SearchFilterModel
            {
                SearchFilterTerm = new PowerShellVariableSearchFilterTerm(attributeName)
                {
                    ParameterName = ReflectionUtilities.GetPropertyName(property)
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for integer search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>An integer search filter segment.</returns>
        public static SearchFilterModel CreateIntSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            Int32 value)
        {
            // The operator set here replaces the Like default given by the term's constructor.
            return new SearchFilterModel
            {
                SearchFilterTerm = new IntSearchFilterTerm
                {
                    Value = value,
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for long search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A long search filter segment.</returns>
        public static SearchFilterModel CreateLongSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            Int64 value)
        {
            // As with the int term, the caller's operator replaces the constructor's Like default.
            return new SearchFilterModel
            {
                SearchFilterTerm = new LongSearchFilterTerm
                {
                    Value = value,
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter segment for bool search.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="value">The value.</param>
        /// <returns>A bool search filter segment.</returns>
        public static SearchFilterModel CreateBoolSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            bool value)
        {
            return new SearchFilterModel
            {
                SearchFilterTerm = new BoolSearchFilterTerm
                {
                    Value = value,
                    ParameterName = ReflectionUtilities.GetPropertyName(property),
                    Operator = searchOperator
                }
            };
        }

        /// <summary>
        /// Creates a filter for a set of enum values.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="values">The values.</param>
        /// <returns>An enum search filter.</returns>
        public static SearchFilter CreateEnumOrSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            params Enum[] values)
        {
            // Every value becomes an Equals-style child joined by OR. An empty value list produces
            // an empty group.
            var searchFilter = new SearchFilterGroup(SearchGroupType.Or);
            foreach (var value in values)
            {
                searchFilter.AddFilter(CreateEnumSearchFilter(property, searchOperator, value));
            }

            return searchFilter;
        }

        /// <summary>
        /// Creates a filter for a set of enum values.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="values">The values.</param>
        /// <returns>An enum search filter.</returns>
        public static SearchFilter CreateEnumAndSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            params Enum[] values)
        {
            // With Equals on a single-valued property, an AND of two or more different values
            // cannot match any item.
            var searchFilter = new SearchFilterGroup(SearchGroupType.And);
            foreach (var value in values)
            {
                searchFilter.AddFilter(CreateEnumSearchFilter(property, searchOperator, value));
            }

            return searchFilter;
        }

        /// <summary>
        /// Creates a filter for a set of string values.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="values">The values.</param>
        /// <returns>An string search filter.</returns>
        public static SearchFilter CreateStringOrSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, string>> property,
            SearchOperator searchOperator,
            params string[] values)
        {
            // A null element in values creates a term whose Value is null rather than being
            // skipped.
            var searchFilter = new SearchFilterGroup(SearchGroupType.Or);
            foreach (var value in values)
            {
                searchFilter.AddFilter(CreateStringSearchFilter(property, searchOperator, value));
            }

            return searchFilter;
        }

        /// <summary>
        /// Creates a filter for a set of int values.
        /// </summary>
        /// <typeparam name="T">The target datatype</typeparam>
        /// <param name="property">The property name to be searched on.</param>
        /// <param name="searchOperator">The search operator.</param>
        /// <param name="values">The values.</param>
        /// <returns>An int search filter.</returns>
        public static SearchFilter CreateIntOrSearchFilter<T>(
            System.Linq.Expressions.Expression<Func<T, object>> property,
            SearchOperator searchOperator,
            params int[] values)
        {
            // Each int creates its own term, and the terms are tried in the order given.
            var searchFilter = new SearchFilterGroup(SearchGroupType.Or);
            foreach (var value in values)
            {
                searchFilter.AddFilter(CreateIntSearchFilter(property, searchOperator, value));
            }

            return searchFilter;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deep clones this instance
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public override Object Clone()
        {
            // The term is cloned as well, so editing the copy's term leaves this filter unchanged.
            var searchFilter = new SearchFilterModel
            {
                SearchFilterTerm = SearchFilterTerm.Clone() as SearchFilterTermModel
            };
            return searchFilter;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // The text comes entirely from the term. A group uses it inside parentheses.
            return SearchFilterTerm.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Model object for the filter for a particular column
    /// </summary>
    public class SearchFilterOperator
    {
        /// <summary>
        /// A enumeration name that specifies the filter operator
        /// The Xaml is bound to this name to determine the 
        /// current selection.
        /// Serves as a proxy for xaml->model, and 
        /// model->xaml communication
        /// </summary>
        public SearchOperator Operator { get; set; }
    }

    /// <summary>
    /// Represent the search filter sub query (e.g. Name -Like "abc*")
    /// </summary> 
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(DateSearchFilterTerm))]
    [System.Xml.Serialization.XmlInclude(typeof(LongSearchFilterTerm))]
    [System.Xml.Serialization.XmlInclude(typeof(StringListSearchFilterTerm))]
    [System.Xml.Serialization.XmlInclude(typeof(IntSearchFilterTerm))]
    [System.Xml.Serialization.XmlInclude(typeof(BoolSearchFilterTerm))]
    [System.Xml.Serialization.XmlInclude(typeof(StringSearchFilterTerm))]
    [System.Xml.Serialization.XmlInclude(typeof(EnumSearchFilterTerm))]
    public abstract class SearchFilterTermModel : ModelBase, ICloneable
    {
        /// <summary>
        /// Parameter name (e.g. Name)
        /// </summary>
        public string ParameterName
        {
            // Values are held in the property bag inherited from ModelBase, keyed by property
            // name. Clone copies through that bag.
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Filter Operator (e.g. -Like "abc*")
        /// </summary>
        /// <value></value>
        /// <returns>The filter operator</returns>
        public SearchOperator Operator
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<SearchOperator>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Deep clones this instance
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public virtual Object Clone()
        {
            // Subclasses that keep state in fields outside the property bag must override this
            // method, or the copy will miss that state.
            return CloneObjectWithPropertyBag();
        }
    }

    /// <summary>
    /// This class represents a boolean search filter of the form (e.g. Controller -Eq $true)
    /// </summary>
    [Serializable]
    public sealed class BoolSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// The boolean value.
        /// </summary>
        public bool Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<bool>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The output has the form "Name Equals True". The operator's enum name is used, not a
            // script-style operator token.
            return ParameterName + " " + Operator + " " + Value;
        }
    }

    /// <summary>
    /// This class represents a date search filter of the form (e.g. BirthDate -LastMonth)
    /// </summary>
    [Serializable]
    public sealed class DateSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// Gets or sets the search date option.
        /// </summary>
        public SearchDateOption SearchDateOption
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<SearchDateOption>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DateSearchFilterTerm"/> class.
        /// </summary>
        public DateSearchFilterTerm()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DateSearchFilterTerm"/> class.
        /// </summary>
        /// <param name="searchDateOption">The search date option.</param>
        public DateSearchFilterTerm(SearchDateOption searchDateOption)
        {
            // This sets the only state a date term adds. ParameterName and Operator are set
            // afterwards by the factory's initializer.
            SearchDateOption = searchDateOption;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ParameterName + " " + Operator + " " + SearchDateOption;
        }
    }

    /// <summary>
    /// This class represents a enumeration search filter of the form (e.g. Status -Eq Enabled (0))
    /// </summary>
    [Serializable]
    public sealed class EnumSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// This set is shared by the whole process. Every assembly that defines enums used in
        /// filters must be registered before such a term is read back from strings.
        /// </summary>
        private static HashSet<System.Reflection.Assembly> _enumAssemblies = new HashSet<System.Reflection.Assembly>();

        private Enum _value;

        private string _enumTypeName;

        /// <summary>
        /// This flag is true while the Value setter fills the two string properties. It stops those
        /// setters from looking the value up again through the registered assemblies.
        /// </summary>
        private bool _updatingValue = false;

        /// <summary>
        /// The string value of the enumeration literal.
        /// </summary>
        private string _enumStringValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumSearchFilterTerm"/> class.
        /// </summary>
        public EnumSearchFilterTerm()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumSearchFilterTerm"/> class.
        /// </summary>
        /// <param name="value">The enumeration literal to search against.</param>
        public EnumSearchFilterTerm(Enum value)
        {
            // After this call, Value, EnumTypeName and EnumStringValue all describe the same
            // literal.
            Value = value;
        }

        /// <summary>
        /// Registers an assembly that contains enumerations for search filters.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        public static void RegisterEnumAssembly(System.Reflection.Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            // Adding the same assembly twice has no effect because the collection is a set.
            _enumAssemblies.Add(assembly);
        }

        /// <summary>
        /// Gets or sets the value that represents this filter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Enum Value
        {
            get
            {
                return _value;
            }

            set
            {
                // The enum object is stored before the strings are derived, so UpdateValue has
                // nothing to resolve at this point.
                _value = value;
                _updatingValue = true;
                // The full type name is used because it is what Assembly.GetType needs to find the
                // type again.
                EnumTypeName = _value.GetType().FullName; 
                EnumStringValue = _value.ToString();
                _updatingValue = false;
            }
        }

        /// <summary>
        /// Gets or sets the name of the enum type.
        /// </summary>
        /// <value>The name of the enum type.</value>
        public string EnumTypeName
        { 
            get 
            { 
                return _enumTypeName; 
            } 

            set 
            {
                _enumTypeName = value;
                // When the term is read back from XML, the type name and literal arrive in
                // separate setters. A lookup happens only once both are present, so their order
                // does not matter.
                UpdateValue();
            } 
        }

        /// <summary>
        /// Gets or sets the string value of the enumeration literal.
        /// </summary>
        public string EnumStringValue
        {
            get
            {
                return _enumStringValue;
            }

            set
            {
                _enumStringValue = value;
                UpdateValue();
            }
        }

        /// <summary>
        /// Updates the value.
        /// </summary>
        public void UpdateValue()
        {
            // An early return leaves the current _value as it is. Until both strings are set,
            // Value may still be null or stale.
            if (_updatingValue || string.IsNullOrEmpty(_enumTypeName) || string.IsNullOrEmpty(_enumStringValue))
            {
                return;
            }

            // Registered assemblies are searched in the set's enumeration order and the first
            // match is taken. An unregistered assembly causes the exception below.
            var enumType = _enumAssemblies.Select(a => a.GetType(_enumTypeName, false)).FirstOrDefault(t => t != null);
            if (enumType == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Type {0} could not be found", _enumTypeName));
            }

            // The literal is compared by its name, with case and culture both significant. If no
            // name matches, _value is left unchanged.
            var values = Enum.GetValues(enumType);
            foreach (var val in values)
            {
                if (string.Equals(val.ToString(), EnumStringValue))
                {
                    // The loop does not stop at a match. When several members share the same
                    // underlying value, the last match is the one kept.
                    _value = val as Enum;
                }
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Value appears by literal name here, for example "Status Equals Enabled".
            return ParameterName + " " + Operator + " " + Value;
        }
    }

    /// <summary>
    /// This class represents a integer search filter of the form (e.g. Id -LT 50)
    /// </summary>
    public sealed class IntSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntSearchFilterTerm"/> class.
        /// </summary>
        public IntSearchFilterTerm()
        {
            // Like is only the default. The factory methods always overwrite it with the caller's
            // operator.
            Operator = SearchOperator.Like;
        }

        /// <summary>
        /// Gets or sets the int value.
        /// </summary>
        public int Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<Int32>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ParameterName + " " + Operator + " " + Value;
        }
    }

    /// <summary>
    /// This class represents a long search filter of the form (e.g. Id -LT 50)
    /// </summary>
    public sealed class LongSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LongSearchFilterTerm"/> class.
        /// </summary>
        public LongSearchFilterTerm()
        {
            // As with the int term, this default holds only until a factory sets the operator.
            Operator = SearchOperator.Like;
        }

        /// <summary>
        /// Gets or sets the long value.
        /// </summary>
        public long Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<Int64>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ParameterName + " " + Operator + " " + Value;
        }
    }

    /// <summary>
    /// This class represents a Powershell variable search filter of the form (e.g. FunctionalLevel -IsWithin "$foo")
    /// </summary>
    public sealed class PowerShellVariableSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerShellVariableSearchFilterTerm"/> class.
        /// </summary>
        public PowerShellVariableSearchFilterTerm()
        {
            // A script-variable term defaults to In because the factory method does not set an
            // operator.
            Operator = SearchOperator.In;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerShellVariableSearchFilterTerm"/> class.
        /// </summary>
        /// <param name="attributeName">AttributeName is the attribute name of the script cmdlets that corresponds to the powershell variable.</param>
        public PowerShellVariableSearchFilterTerm(string attributeName) : this()
        {
            // Chaining to the parameterless constructor ensures the In default is applied before
            // the attribute name is stored.
            AttributeName = attributeName;
        }

        /// <summary>
        /// Gets or sets the attribute name of the script cmdlets that corresponds to the powershell variable.
        /// </summary>
        /// <value></value>
        /// <returns>The attribute name of the script cmdlets that corresponds to the powershell variable.</returns>
        public string AttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }        
    }

    /// <summary>
    /// This class represents a string list search filter of the form (e.g. Names -Like "abc")
    /// </summary>
    public sealed class StringListSearchFilterTerm : SearchFilterTermModel
    {                        
        /// <summary>
        /// Initializes a new instance of the <see cref="StringListSearchFilterTerm"/> class.
        /// </summary>
        public StringListSearchFilterTerm()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="StringListSearchFilterTerm"/> class.
        /// </summary>
        /// <param name="value">The string value against which to search.</param>
        public StringListSearchFilterTerm(string value)
        {
            // This constructor does not set an operator. The factory methods assign one right
            // after construction.
            Value = value;
        }

        /// <summary>
        /// Gets or sets the string value.
        /// </summary>
        public string Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ParameterName + " " + Operator + " " + Value;
        }
    }

    /// <summary>
    /// This class represents a string search filter of the form (e.g. Name -Like "abc")
    /// </summary>
    [Serializable]
    public sealed class StringSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringSearchFilterTerm"/> class.
        /// </summary>
        public StringSearchFilterTerm()
        {
            Operator = SearchOperator.Like;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="StringSearchFilterTerm"/> class.
        /// </summary>
        /// <param name="value">The string value against which to search.</param>
        public StringSearchFilterTerm(string value)
        {
            // Unlike the parameterless constructor, this one does not call this(). The operator
            // therefore stays at the property bag's default until a caller sets it.
            Value = value;
        }

        /// <summary>
        /// Gets or sets the string value.
        /// </summary>
        public string Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ParameterName + " " + Operator + " " + Value;
        }
    }

    /// <summary>
    /// This class represents a user SID search
    /// </summary>
    [Serializable]
    public sealed class UserSearchFilterTerm : SearchFilterTermModel
    {
        /// <summary>
        /// User name
        /// </summary>
        public string UserName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<string>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// A flag indicating whether the search should include group members
        /// </summary>
        public bool IncludeGroups
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PropertyBag.GetAuto<bool>(); }
            set { PropertyBag.SetAuto(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The suffix is added only when IncludeGroups is true. Otherwise the text ends with
            // the user name.
            return ParameterName + " " + Operator + " " + UserName + (IncludeGroups ? " (Include groups)" : string.Empty);
        }
    }
}
