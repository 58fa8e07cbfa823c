using System;
using System.Collections.Generic;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Implements the desktop group filter.
    /// </summary>
    public class DesktopGroupFilter : RalveVanFilterBase
    {
        private const string Cmdlet = "Get-BrokerDesktopGroup";
        private const string NameParameter = "Name";

        /// <summary>
        /// Initializes a new instance of the <see cref="DesktopGroupFilter"/> class.
        /// </summary>
        public DesktopGroupFilter(TransactionalPropertyBag propertyBag, RalveVanFilterParameters parameters)
            : base(propertyBag, parameters)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DesktopGroupFilter"/> class.  This constructor is used
        /// for purposes of cloning an existing filter.
        /// </summary>
        public DesktopGroupFilter(TransactionalPropertyBag propertyBag)
            : base(propertyBag)
        {
        }

        /// <summary>
        /// Gets the filter synopsis displayed in the list of existing filters.
        /// </summary>
        public override string Synopsis
        {
            get { return Strings.DesktopGroupSynopsis(this.LocalizedMode, this.FilterValue); }
        }

        /// <summary>
        /// Builds the expression that determines whether the filter applies.
        /// </summary>
        /// <returns>
        /// True when the registered desktop group matches the configured UUID.</returns>
        public override FABoolean Expression()
        {
            // The registry value must hold the GUID in "D" form, as 32 hex digits in
            // hyphen-separated groups (8-4-4-4-12) without braces.
            return Expr.And(
                    Expr.RegistryValueExists("DesktopGroup"),
                    Expr.Equal(
                        (FAString)Uuid.ToString("D"),
                        (FAString)Expr.RegistryValue("DesktopGroup")));
        }

        /// <summary>
        /// Clones the filter.
        /// </summary>
        public override IFilter Clone()
        {
            return new DesktopGroupFilter(CopyPropertyBag());
        }

        protected override string CmdletName
        {
            get { return Cmdlet; }
        }

        protected override string CmdletNameParameter
        {
            get { return NameParameter; }
        }

        protected override string UnknownUuidName(Guid uuid)
        {
            // An empty format string gives the same "D" form used in Expression.
            return Strings.DesktopGroupUnknown(uuid.ToString(string.Empty));
        }

        /// <summary>
        /// Checks the integrity of the filter, throwing an exception if there is a problem.
        /// </summary>
        public override void Validate()
        {
            // Checked before base.Validate so that a missing name is reported ahead of the
            // empty-UUID error.
            if (string.IsNullOrEmpty(FilterValue))
            {
                throw new InvalidOperationException(Strings.DesktopGroupErrorGroupEmpty);
            }
            base.Validate();
        }

        /// <summary>
        /// This also fills the shared name cache for this controller and version, so later name
        /// lookups there need no round trip.
        /// </summary>
        public static IDictionary<Guid, string> ReadAllGroups(string address, string version)
        {
            return ReadAllObjects(address, version, Cmdlet, NameParameter);
        }
    }
}
