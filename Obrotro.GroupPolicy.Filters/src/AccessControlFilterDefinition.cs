/*
 * Describes the access-control filter to the policy engine. The constructor sets its edit and view
 * controls, user phase, help file and three data properties, and maps three registry values to
 * evidence expressions. GetAttributes declares the same three values with their registry kinds, so
 * the base CreateAttributes can add any that a document lacks. When a report shows evidence,
 * TranslateFilterEvidence turns each raw byte array back into a localized label and readable text.
 */
namespace Obrotro.GroupPolicy.Filters
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Obrotro.GroupPolicy.Filters.AttributeTypes;
    using Obrotro.GroupPolicy.Filters.Resources;
    using Obrotro.GroupPolicy.Filters.Views;
    using Obrotro.GroupPolicy.Utilities;
    using Microsoft.Win32;

    /// <summary>
    /// The FilterDefinition for the AccessControlFilter
    /// </summary>
    [FilterDefinition(typeof(AccessControlFilter))]
    public class AccessControlFilterDefinition : FilterDefinition
    {
        private const string SupportedVersionMetadata = "P=XA;P=XD";
        internal const string InUseValue = "AGInUse";
        internal const string FarmValue = "AGFarm";
        internal const string ConditionValue = "AGTags";


        /// <summary>
        /// The name "AccessControl" also forms the resource keys the base class looks up, such as
        /// "AccessControlFilterName".
        /// </summary>
        internal AccessControlFilterDefinition() : base("AccessControl", "P=XA;P=XD")
        {
            this.DynamicParameters = typeof(AccessControlParameters);
            this.EditControl = typeof(AccessControlFilterEdit);
            this.ViewControl = typeof(AccessControlFilterEdit);
            this.Phase = Phase.User;
            this.SupportedOn = new System.Version("1.0");
            this.HelpFileName = "New-Item-AccessControlFilter.xml";
            // FilterBase looks these names up by reflection on the filter type for Serialize and
            // IsSameAs, so each must match a property name there.
            this.DataProperties = new[] { "ConnectionType", "AccessGatewayFarm", "AccessCondition" }.ToList().AsReadOnly();

            // A value missing from the registry yields an empty array, which
            // TranslateFilterEvidence shows as not set.
            this.FilterEvidence =
                new ReadOnlyDictionary<string, FAByteArray>(new Dictionary<string, FAByteArray>()
                {
                    {InUseValue, Expr.If(Expr.RegistryValueExists(InUseValue), Expr.RegistryValue(InUseValue), FAByteArray.Empty)},
                    {FarmValue, Expr.If(Expr.RegistryValueExists(FarmValue), Expr.RegistryValue(FarmValue), FAByteArray.Empty)},
                    {ConditionValue, Expr.If(Expr.RegistryValueExists(ConditionValue), Expr.RegistryValue(ConditionValue), FAByteArray.Empty)},
                });
        }

        internal override System.Collections.Generic.IEnumerable<IAttribute> GetAttributes(Phase phase)
        {
            // Each name here must match a FilterEvidence key so the engine can find the evidence
            // by attribute name.
            yield return new RegistryAttributeType (phase, RegistryValueKind.DWord, InUseValue);
            yield return new RegistryAttributeType (phase, RegistryValueKind.String, FarmValue);
            yield return new RegistryAttributeType (phase, RegistryValueKind.MultiString, ConditionValue);
        }

        /// <summary>
        /// Translates filter evidence into something more readable.
        /// </summary>
        /// <param name="evidence">The evidence to translate.</param>
        /// <returns>The translated evidence.</returns>
        public override KeyValuePair<string, string> TranslateFilterEvidence(KeyValuePair<string, byte[]> evidence)
        {
            switch (evidence.Key)
            {
                case InUseValue:
                    // Any non-zero byte selects the first result; an empty or all-zero value
                    // selects the second.
                    return new KeyValuePair<string, string>(
                        Strings.AccessControlFilterName,
                        evidence.Value.Any(b => b != 0)
                            ? Strings.AccessControlWithoutFalseReportResult
                            : Strings.AccessControlWithoutTrueReportResult);
                case FarmValue:
                    // The value is UTF-16 text, so trailing nulls are trimmed; for example the
                    // bytes 41 00 42 00 00 00 become "AB".
                    return new KeyValuePair<string, string>(
                        Strings.AccessControlFarm,
                        evidence.Value.Any() ? Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0') : Strings.RegistryValueNotSet);
                case ConditionValue:
                    // A multi-string is null-separated and ends in two nulls, so "x\0y\0\0" trims
                    // to "x\0y" and then shows as "x" and "y" on separate lines.
                    return new KeyValuePair<string, string>(
                        Strings.AccessControlConditions,
                        evidence.Value.Any() ? Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0').Replace('\0','\n') : Strings.RegistryValueNotSet);
                default:
                    // Unlike the cases above, an empty value here decodes to an empty string
                    // instead of the not-set text.
                    return new KeyValuePair<string, string>(evidence.Key, Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0'));
            }
        }
    }
}
