using System;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.Filters.Resources;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Represents a policy filter that, when configured, specifies that policy settings will be applied to one or more computers (identify by computer names).
    /// </summary>
    public class ClientNameFilter : ValueBasedFilter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientNameFilter"/> class.
        /// </summary>
        public ClientNameFilter(TransactionalPropertyBag propertyBag, OptionalStringParameters parameters)
            : base(propertyBag)
        {
            // Stored straight into the bag, bypassing the name check in the setter; Validate
            // checks it later.
            if (!String.IsNullOrEmpty(parameters.FilterValue))
            {
                PropertyBag.Set<string>("FilterValue", parameters.FilterValue);
            }
        }

        /// <summary>Gets a short string indicating the conditions under which the policy will be enforced.</summary>
        public override string Synopsis
        {
            get
            {
                return Strings.ClientNameSynopsis(LocalizedMode, FilterValue);
            }
        }

        /// <summary>Gets an expression that can be evaluated server side to see if the filter matches</summary>
        public override FABoolean Expression()
        {
            // FilterValue is the wildcard pattern and the registry ClientName is the text tested
            // against it.
            return Expr.And(
                Expr.RegistryValueExists(ClientNameFilterDefinition.RegistryValue),
                Expr.WildcardMatch(Expr.LiteralString(FilterValue), Expr.RegistryValue(ClientNameFilterDefinition.RegistryValue)));
        }

        /// <summary>
        /// Gets or sets the filter value.
        /// </summary>
        public override string FilterValue
        {
            get
            {
                return PropertyBag.Get<string>("FilterValue");
            }

            set
            {
                ValidateClientName(value);
                PropertyBag.Set("FilterValue", value);
            }
        }

        /// <summary>
        /// Validates the state of the filter.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            ValidateClientName(FilterValue);
        }

        private static void ValidateClientName(string clientName)
        {
            ClientNameValidation.Validate(clientName);
        }

        /// <summary>
        /// Makes a deep copy of the filter.
        /// </summary>
        public override IFilter Clone()
        {
            return new ClientNameFilter(CopyPropertyBag(), new OptionalStringParameters());
        }

        /// <summary>Returns a boolean indicating whether the current filter corresponds to the input filter.</summary>
        /// <param name="search">The specified filter.</param>
        public override bool Matches(string search)
        {
            // Plain, case-sensitive substring search; wildcards in the search text are not
            // interpreted.
            return FilterValue.Contains(search);
        }

        /// <summary>Returns a boolean indicating whether the current filter overlaps with input filter.</summary>
        /// <param name="other">The specified filter.</param>
        public override bool Overlaps(IFilter other)
        {           
            var otherFilter = other as ClientNameFilter;
            if (otherFilter == null)
            {
                return false;
            }

            // Overlap is only the other value appearing as a substring of this one, so "PC*"
            // overlaps "PC" but not the reverse.
            return this.Matches(otherFilter.FilterValue);
        }
    }
}
