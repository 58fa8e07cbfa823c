using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Defines a filter that acts on desktop tags.
    /// </summary>
    public class DesktopTagFilter : RalveVanFilterBase
    {
        private const string Cmdlet =        "Get-BrokerTag";
        private const string NameParameter = "Name";

        public DesktopTagFilter(TransactionalPropertyBag propertyBag, RalveVanFilterParameters parameters)
            : base(propertyBag, parameters)
        {
        }

        public DesktopTagFilter(TransactionalPropertyBag propertyBag)
            : base(propertyBag)
        {
        }

        public override string Synopsis
        {
            get 
            {
                return Strings.DesktopTagSynopsis(LocalizedMode, FilterValue); 
            }
        }

        /// <summary>
        /// The filter returns true if the value of the DesktopTags registry value is a multistring
        /// containing the UUID of the tag as one of its elements. 
        /// </summary>
        /// <returns></returns>
        public override FABoolean Expression()
        {
            // Matches only when the DesktopTags value exists and one of its strings equals the tag
            // UUID in "D" form (hyphenated, no braces), so stored values must use that same form.
            return Expr.And(
                Expr.RegistryValueExists("DesktopTags"),
                Expr.IsStringInMultistring(Expr.RegistryValue("DesktopTags"), Uuid.ToString("D")));
        }

        public override IFilter Clone()
        {
            return new DesktopTagFilter(CopyPropertyBag());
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
            return Strings.DesktopTagUnknown(uuid.ToString(String.Empty)); 
        }

        public override void Validate()
        {
            // An empty tag is rejected before the base checks run, so this message takes
            // precedence over any the base class raises.
            if (String.IsNullOrEmpty(FilterValue))
            {
                throw new InvalidOperationException(Strings.DesktopTagErrorTagEmpty);
            }

            base.Validate();
        }

        /// <summary>
        /// Gets all tags.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="version">The version.</param>
        /// <returns></returns>
        public static IDictionary<Guid, String> ReadAllTags(string address, string version)
        {
            // Uses the same cmdlet and name parameter as the instance lookups, so names read here
            // match the ones the filter resolves.
            return ReadAllObjects(address, version, Cmdlet, NameParameter);
        }
    }
}
