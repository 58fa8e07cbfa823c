using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.Filters.AttributeTypes;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Filters.Views;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Win32;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Filter that determines if the current machine is being accessed over a network with Riverbed WAN equipment (branch repeater).
    /// </summary>
    [FilterDefinition(typeof(BranchRepeaterFilter))]
    public class BranchRepeaterFilterDefinition : FilterDefinition
    {
        /// <summary>
        /// Passed to the base constructor with the definition name.
        /// </summary>
        private const string SupportedVersionMetadata = "P=XD,5.2;P=XA,6.5";
        internal const string RegistryValue = "WanScalersPresent";

        /// <summary>
        /// Initializes a new instance of the <see cref="BranchRepeaterFilterDefinition"/> class.
        /// </summary>
        internal BranchRepeaterFilterDefinition()
            : base("BranchRepeater", SupportedVersionMetadata)
        {
            DynamicParameters = typeof(OptionalBooleanParameters);

            EditControl = typeof(BranchRepeaterFilterEdit);
            ViewControl = typeof(BranchRepeaterFilterEdit);

            Phase = Phase.User;
            SupportedOn = new Version("1.0");
            DataProperties = new List<string>().AsReadOnly();
            // Only one filter of this kind is expected per policy, as it carries no value.
            IsSingletonFilter = true;
            // A missing registry value yields an empty byte array as evidence rather than failing.
            FilterEvidence = new ReadOnlyDictionary<string, FAByteArray>(new Dictionary<string, FAByteArray>
                                                                         {
                                                                             {
                                                                                 Name, Expr.If(Expr.RegistryValueExists(RegistryValue), Expr.RegistryValue(RegistryValue),
                                                                                               FAByteArray.Empty)
                                                                             }
                                                                         });
        }

        internal override IEnumerable<IAttribute> GetAttributes(Phase phase)
        {
            // The value is read as a DWord, unlike the string-valued filters.
            return new IAttribute[]
                       {
                           new RegistryAttributeType(phase, RegistryValueKind.DWord, RegistryValue),
                       };
        }

        /// <summary>
        /// Translates the evidence of the filter if any to an string.
        /// </summary>
        /// <param name="evidence">The evidence to be translated.</param>
        /// <returns>
        /// A key value pair where the key is evidence identifier and the value is the string representation of the
        /// evidence identifier.
        /// </returns>
        public override KeyValuePair<string, string> TranslateFilterEvidence(KeyValuePair<string, byte[]> evidence)
        {
            // Any non-zero byte counts as present, so an empty array (value missing) and a zero
            // DWord both report as absent.
            return new KeyValuePair<string, string>(
                Strings.BranchRepeaterFilterName,
                evidence.Value.Any(b => b != 0)
                    ? Strings.BranchRepeaterWithTrueReportResult
                    : Strings.BranchRepeaterWithoutFalseReportResult);
        }
    }
}
