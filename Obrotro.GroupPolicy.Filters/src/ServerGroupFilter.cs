/*
 * Filter on a worker group name. The name is kept in the property bag. Expression checks that the
 * WorkerGroups multistring exists and holds the name as one of its strings, and Matches, Overlaps
 * and Clone serve searching, overlap checks and copying.
 */
using System;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Filter that matches servers of a worker group: the group is one of the server's
    /// "WorkerGroups".
    /// </summary>
    public class ServerGroupFilter : ValueBasedFilter
    {
        private const string RegistryValue = "WorkerGroups";

        public ServerGroupFilter(TransactionalPropertyBag propertyBag, OptionalStringParameters parameters)
            : base(propertyBag)
        {
            // A null or empty parameter leaves the bag untouched, so a filter built on an existing
            // bag keeps its stored value.
            if (!String.IsNullOrEmpty(parameters.FilterValue))
            {
                FilterValue = parameters.FilterValue;
            }
        }

        public override string FilterValue
        {
            get { return PropertyBag.Get<string>("FilterValue"); }
            set { PropertyBag.Set("FilterValue", value); }
        }

        public override string Synopsis
        {
            get { return Strings.ServerGroupSynopsis(LocalizedMode, FilterValue); }
        }

        public override FABoolean Expression()
        {
            return Expr.And(
                Expr.RegistryValueExists(RegistryValue),
                Expr.IsStringInMultistring(Expr.RegistryValue(RegistryValue), Expr.LiteralString(FilterValue), true));
        }

        public override bool Matches(string search)
        {
            // This is a case-sensitive ordinal substring test: "Web" matches "WebFarm", but "web"
            // does not.
            return FilterValue.Contains(search);
        }

        public override bool Overlaps(IFilter other)
        {
            var otherFilter = other as ServerGroupFilter;
            // Only another ServerGroupFilter can overlap, and only when the names are equal
            // ignoring case, as "Web" and "WEB" are.
            return otherFilter != null && String.Equals(FilterValue, otherFilter.FilterValue, StringComparison.OrdinalIgnoreCase);
        }

        public override IFilter Clone()
        {
            // The empty parameters keep the constructor from setting FilterValue, so the value
            // comes solely from the copied bag.
            return new ServerGroupFilter(CopyPropertyBag(), new OptionalStringParameters());
        }
    }
}
