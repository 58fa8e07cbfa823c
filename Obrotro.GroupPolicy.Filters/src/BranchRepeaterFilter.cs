using System;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.Filters.Resources;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Filter that determines if the current machine is being accessed over a network with Riverbed WAN equipment (branch repeater).
    /// </summary>
    public class BranchRepeaterFilter : FilterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BranchRepeaterFilter"/> class.
        /// </summary>
        /// <param name="bag">The bag.</param>
        public BranchRepeaterFilter(TransactionalPropertyBag bag)
            : base(bag)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BranchRepeaterFilter"/> class.
        /// </summary>
        /// <param name="bag">The bag.</param>
        /// <param name="unused">The parameter unused.</param>
        public BranchRepeaterFilter(TransactionalPropertyBag bag, OptionalBooleanParameters unused)
            : base(bag)
        {
        }

        /// <summary>
        /// Gets a short string indicating the conditions under which the policy will be enforced.
        /// </summary>
        public override string Synopsis
        {
            // The filter carries no value; the Allow or Deny mode alone decides the wording.
            get
            {
                if (Mode == Mode.Allow)
                    return Strings.BranchRepeaterWithBR;
                return Strings.BranchRepeaterWithoutBR;
            }
        }

        /// <summary>
        /// Gets the description token.
        /// </summary>
        /// <returns>String to be used to tokenize the filter.</returns>
        public override string DescriptionToken()
        {
            return FilterStringTable.Tokenize(Mode == Mode.Allow ? "BranchRepeaterWithBR" : "BranchRepeaterWithoutBR");
        }

        ///<summary>Gets description of the filter for GPO reporting.</summary>
        public override string GpoReportDescription
        {
            get
            {
                if (Mode == Mode.Allow)
                    return Strings.BranchRepeaterReportingWith;
                return Strings.BranchRepeaterReportingWithout;
            }
        }

        /// <summary>
        /// Gets the result token modifier tokenized.
        /// </summary>
        /// <returns>The modifier to the result token.</returns>
        protected override string ResultTokenModifier()
        {
            if (Mode == Mode.Allow)
            {
                return "With";
            }
            return "Without";
        }

        /// <summary>
        /// Returns the built-in server side filter expression to be used on the server when evaluating a client.
        /// </summary>
        public override FABoolean Expression()
        {
            // Both Allow and Deny use this expression; a missing value or a zero fails it.
            return Expr.And(Expr.RegistryValueExists(BranchRepeaterFilterDefinition.RegistryValue),
                            Expr.NotEqual(Expr.RegistryValue(BranchRepeaterFilterDefinition.RegistryValue), (FAInteger)0));
        }

        /// <summary>Returns a boolean indicating whether the current filter corresponds to the input filter.</summary>
        /// <param name="search">The specified filter.</param>
        public override bool Matches(string search)
        {
            // No value exists to search, so a search never matches this filter.
            return false;
        }

        /// <summary>Returns a boolean indicating whether the current filter overlaps with input filter. </summary>
        /// <param name="other">The specified filter.</param>
        public override bool Overlaps(IFilter other)
        {
            // Any two filters of this kind overlap, since they share one condition.
            return other as BranchRepeaterFilter != null;
        }

        /// <summary>
        /// Makes a deep copy of the filter.
        /// </summary>
        public override IFilter Clone()
        {
            return new BranchRepeaterFilter(CopyPropertyBag());
        }
    }
    /// <summary>
    /// The parameter classes are used by PowerShell when a new filter is asked for. While the backup/restoration
    ///  does not use these, they are expected to exist, since we do strive to keep the filter strictly server
    ///  side. See the <c>DynamicParameters</c> property in <see cref="FilterDefinition" />.
    /// </summary>
    public class OptionalBooleanParameters
    {
    }
}
