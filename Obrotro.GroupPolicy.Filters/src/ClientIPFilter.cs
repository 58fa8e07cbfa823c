using System;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.Filters.Resources;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Represents a policy filter that, when configured, specifies that policy settings will be applied to a computer with a specific IP address.
    /// </summary>
    public sealed class ClientIPFilter : ValueBasedFilter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientIPFilter"/> class.
        /// </summary>
        public ClientIPFilter(TransactionalPropertyBag propertyBag, OptionalStringParameters parameters)
            : base(propertyBag)
        {
            // A blank parameter leaves the value unset, so Validate reports it instead of the
            // parser throwing here.
            if (!String.IsNullOrEmpty(parameters.FilterValue))
            {
                FilterValue = parameters.FilterValue;
            }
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
                // Parsing first means an invalid range throws before the bag changes and keeps
                // Start and End in step with the text.
                ValidateRange(value, true);
                PropertyBag.Set("FilterValue", value);
            }
        }

        /// <summary>
        /// Validates the state of the filter.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            try
            {
                // The parsed bounds are not saved here, and parse failures are turned into
                // InvalidOperationException for callers of Validate.
                ValidateRange(FilterValue, false);
            }
            catch (FormatException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
        }

        /// <summary>Gets a short string indicating the conditions under which the policy will be enforced.</summary>
        public override string Synopsis
        {
            get
            {
                return Strings.ClientIPSynopsis(LocalizedMode, FilterValue);
            }
        }

        /// <summary>Gets an expression that can be evaluated server side to see if the filter matches</summary>
        public override FABoolean Expression()
        {
            // A bag restored without Start (e.g. from a copy) has them rebuilt from the text
            // before building the expression.
            if (Start == null)
            {
                // The Range must have been set to get here...
                ValidateRange(FilterValue, true);
            }

            return Expr.And(
                Expr.RegistryValueExists(ClientIPFilterDefinition.RegistryValue),
                Expr.IsIpInRange(Expr.RegistryValue(ClientIPFilterDefinition.RegistryValue), Start, End));
        }

        /// <summary>Returns a boolean indicating whether the current filter corresponds to the input filter.</summary>
        /// <param name="search">The specified filter.</param>
        public override bool Matches(string search)
        {
            try
            {
                // If the search text parses as a range, it matches when its range touches this
                // one; otherwise it falls back to substring search.
                return Overlaps(new ClientIPFilter(new TransactionalPropertyBag(), new OptionalStringParameters()) { FilterValue = search });
            }
            catch
            {
                return FilterValue.Contains(search);
            }
        }

        /// <summary>Returns a boolean indicating whether the current filter overlaps with input filter. </summary>
        /// <param name="other">The specified filter.</param>
        public override bool Overlaps(IFilter other)
        {
            var otherFilter = other as ClientIPFilter;
            if (otherFilter == null)
            {
                return false;
            }

            // Find out if the start or the end for the range of the other is within this, or this start is within the other
            return Contains(otherFilter.Start) || Contains(otherFilter.End) || otherFilter.Contains(Start);
        }

        /// <summary>
        /// Makes a deep copy of the filter.
        /// </summary>
        public override IFilter Clone()
        {
            return new ClientIPFilter(CopyPropertyBag(), new OptionalStringParameters());
        }

        private bool Contains(byte[] address)
        {
            return LessThanOrEqual(Start, address) && LessThanOrEqual(address, End);
        }

        private static bool LessThanOrEqual(byte[] lhs, byte[] rhs)
        {
            // A longer left side is never less or equal, so addresses of different lengths do not
            // compare as ordered.
            if (lhs.Length > rhs.Length)
            {
                return false;
            }

            if (rhs.Length < lhs.Length)
            {
                return true;
            }

            for (var i = 0; i < lhs.Length; i++)
            {
                if (lhs[i] == rhs[i])
                {
                    continue;
                }

                return lhs[i] < rhs[i];
            }

            return true;
        }

        private void ValidateRange(string range, bool saveValues)
        {
            byte[] start = null, end = null;
            try
            {
                // The finally block stores bounds only when both were parsed, and the exception
                // still reaches the caller.
                IPRange.Parse(range, out start, out end);
            }
            finally
            {
                // Validation passes false so checking does not overwrite stored bounds.
                if (saveValues && start != null && end != null)
                {
                    Start = start;
                    End = end;
                }
            }
        }

        private byte[] Start
        {
            get { return PropertyBag.Get<byte[]>("Start"); }
            set { PropertyBag.Set<byte[]>("Start", value); }
        }

        private byte[] End
        {
            get { return PropertyBag.Get<byte[]>("End"); }
            set { PropertyBag.Set<byte[]>("End", value); }
        }
    }
}
