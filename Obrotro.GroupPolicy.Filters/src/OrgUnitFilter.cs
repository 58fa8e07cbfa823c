using System;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Filter that matches objects inside an organizational unit: the object's distinguished name
    /// (evidence "OrgUnit") ends with the unit's.
    /// </summary>
    public class OrgUnitFilter : ValueBasedFilter
    {
        private const string RegistryValue = "OrgUnit";

        private readonly IActiveDirectoryService _activeDirectoryService;

        public OrgUnitFilter(TransactionalPropertyBag propertyBag, OrgUnitParameters parameters, IActiveDirectoryService activeDirectoryService)
            : base(propertyBag)
        {
            _activeDirectoryService = activeDirectoryService;
        }

        /// <summary>
        /// Gets or sets the distinguished name of the unit; the filter value is its name.
        /// </summary>
        public string DN
        {
            get { return PropertyBag.Get<string>("DN"); }
            set
            {
                PropertyBag.Set("DN", value);
                // "OU=Sales,DC=example,DC=com" gives "Sales".
                string first = (value ?? string.Empty).Split(',')[0];
                PropertyBag.Set("FilterValue", first.Substring(first.IndexOf('=') + 1));
            }
        }

        /// <summary>
        /// Gets or sets the unit's name; setting it finds the one unit of that name.
        /// </summary>
        public override string FilterValue
        {
            get { return PropertyBag.Get<string>("FilterValue"); }
            set
            {
                var units = _activeDirectoryService.LookupOrgUnit(value);
                if (units.Count == 0)
                {
                    throw new InvalidOperationException(Strings.NoItemFound(value));
                }

                if (units.Count > 1)
                {
                    throw new InvalidOperationException(Strings.AmbiguousMatch(value));
                }

                DN = units[0];
            }
        }

        public override string Synopsis
        {
            get { return Strings.OrgUnitSynopsis(LocalizedMode, FilterValue); }
        }

        public override FABoolean Expression()
        {
            return Expr.And(
                Expr.RegistryValueExists(RegistryValue),
                Expr.WildcardMatch(Expr.LiteralString("*" + DN), Expr.RegistryValue(RegistryValue)));
        }

        public override bool Matches(string search)
        {
            return DN.IndexOf(search, StringComparison.CurrentCultureIgnoreCase) != -1;
        }

        public override bool Overlaps(IFilter other)
        {
            var otherFilter = other as OrgUnitFilter;
            if (otherFilter == null)
            {
                return false;
            }

            // Nested units overlap: one DN ends with the other.
            return DN.EndsWith(otherFilter.DN, StringComparison.OrdinalIgnoreCase)
                || otherFilter.DN.EndsWith(DN, StringComparison.OrdinalIgnoreCase);
        }

        public override IFilter Clone()
        {
            return new OrgUnitFilter(CopyPropertyBag(), new OrgUnitParameters(), _activeDirectoryService);
        }
    }
}
