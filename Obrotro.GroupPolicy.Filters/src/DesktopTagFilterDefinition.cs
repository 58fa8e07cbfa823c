/*
 * Describes the desktop tag filter to the framework: its parameter class, edit and view controls,
 * phases, persisted properties and collected evidence. GetAttributes and the evidence expression
 * both use the "DesktopTags" multistring registry value. TranslateFilterEvidence turns the
 * collected bytes back into readable text for reports.
 */
using System.Collections.Generic;
using System.Linq;

using Obrotro.GroupPolicy.Filters.AttributeTypes;
using Obrotro.GroupPolicy.Filters.Views;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Defines the desktop tag filter.
    /// </summary>
    [FilterDefinition(typeof(DesktopTagFilter))]
    public class DesktopTagFilterDefinition : FilterDefinition
    {
        private const string SupportedVersionMetadata = "P=XD";
        internal const string RegistryValue = "DesktopTags";

        internal DesktopTagFilterDefinition()
            : base("DesktopTag", SupportedVersionMetadata)
        {
            DynamicParameters = typeof(RalveVanFilterParameters);
            EditControl = typeof(DesktopTagFilterEdit);
            // The same control type is used both for editing and for viewing.
            ViewControl = typeof(DesktopTagFilterEdit);
            Phase = Phase.Both;
            SupportedOn = new System.Version("1.0");

            // FilterValue is not persisted. The tag name is re-resolved from Uuid on deserialize,
            // which is why AdminAddress and AdminVersion are kept alongside it.
            DataProperties = new[] { "Uuid", "AdminAddress", "AdminVersion" }.ToList().AsReadOnly();
            // The evidence is keyed by Name. It is the raw DesktopTags value when that value
            // exists, and an empty byte array otherwise, which TranslateFilterEvidence reports as
            // not set.
            FilterEvidence = new ReadOnlyDictionary<string, FAByteArray>(new Dictionary<string, FAByteArray>
                {
                    {
                        Name,
                        Expr.If(Expr.RegistryValueExists(RegistryValue),
                        Expr.RegistryValue(RegistryValue), FAByteArray.Empty)
                    }
                });
        }

        internal override IEnumerable<IAttribute> GetAttributes(Phase phase)
        {
            return new IAttribute[]
            {
                new RegistryAttributeType(phase, Microsoft.Win32.RegistryValueKind.MultiString,
                    RegistryValue),
            };
        }

        public override KeyValuePair<string, string> TranslateFilterEvidence(KeyValuePair<string, byte[]> evidence)
        {
            // The bytes are decoded as UTF-16 (Encoding.Unicode). The trailing NULs that end the
            // multistring are trimmed, and each remaining NUL separator becomes a newline, so
            // "A\0B\0\0" gives "A\nB".
            string value = evidence.Value.Any()
                ? System.Text.Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0').Replace('\0', '\n')
                : Resources.Strings.RegistryValueNotSet;
            // The key is the localized filter name, not the key the evidence arrived with.
            return new KeyValuePair<string, string>(Resources.Strings.DesktopTagFilterName, value);
        }
    }
}
