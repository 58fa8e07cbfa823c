using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.Filters.AttributeTypes;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Filters.Views;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Filter that determines a match based on a Desktop Group of the user.
    /// </summary>
    [FilterDefinitionAttribute(typeof(DesktopGroupFilter))]
    public class DesktopGroupFilterDefinition : FilterDefinition
    {
        private const string SupportedVersionMetadata = "P=XD";
        internal const string RegistryValue = "DesktopGroup";

        /// <summary>
        /// Initializes a new instance of the <see cref="DesktopGroupFilterDefinition"/> class.
        /// </summary>
        internal DesktopGroupFilterDefinition()
            : base(RegistryValue, SupportedVersionMetadata)
        {
            DynamicParameters = typeof(RalveVanFilterParameters);

            EditControl = typeof(DesktopGroupFilterEdit);
            ViewControl = typeof(DesktopGroupFilterEdit);

            // Unlike the client filters this one is evaluated in both phases, so the
            // evidence path includes the session number.
            Phase = Phase.Both;
            SupportedOn = new Version("1.0");
            // These three properties are what a stored desktop group filter keeps.
            DataProperties = new List<string>(new[] { "Uuid", "AdminAddress", "AdminVersion" }).AsReadOnly();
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
            return new IAttribute[]
                       {
                           new RegistryAttributeType(phase, RegistryValue),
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
            var key = Strings.DesktopGroupFilterName;
            string value;
            // An empty array means the DesktopGroup value did not exist.
            if (!evidence.Value.Any())
            {
                value = Strings.RegistryValueNotSet;
            }
            else
            {
                // The group name is read as UTF-16 with trailing nulls removed.
                value = System.Text.Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0');
            }

            return new KeyValuePair<string, string>(key, value);
        }
    }
}
