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
    /// Filter that determines a match based on the client IP address of the user.
    /// </summary>
    [FilterDefinition(typeof(ClientIPFilter))]
    public class ClientIPFilterDefinition : FilterDefinition
    {
        private const string SupportedVersionMetadata = "P=XA;P=XD";
        internal const string RegistryValue = "ClientIP";

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientIPFilterDefinition"/> class.
        /// </summary>
        internal ClientIPFilterDefinition()
            : base(RegistryValue, SupportedVersionMetadata)
        {
            // String parameters are used when the filter is created from PowerShell.
            DynamicParameters = typeof(OptionalStringParameters);

            EditControl = typeof(ClientIPFilterEdit);
            ViewControl = typeof(ClientIPFilterEdit);

            Phase = Phase.User;
            SupportedOn = new Version("1.0");
            DataProperties = new List<string>(new[] { "FilterValue" }).AsReadOnly();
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
            // An empty evidence array is the marker for a missing ClientIP value.
            var key = Strings.ClientIPFilterName;
            string value;
            // An empty array is the missing-value marker built by the evidence expression.
            if (!evidence.Value.Any())
            {
                value = Strings.RegistryValueNotSet;
            }
            else
            {
                // The registry string is read as UTF-16 and its terminating nulls are removed.
                value = System.Text.Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0');
            }

            return new KeyValuePair<string, string>(key, value);
        }
    }
}
