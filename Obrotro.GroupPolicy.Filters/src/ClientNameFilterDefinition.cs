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
    /// Filter that determines a match based on the computer name of the user.
    /// </summary>
    [FilterDefinition(typeof(ClientNameFilter))]
    public class ClientNameFilterDefinition : FilterDefinition
    {
        private const string SupportedVersionMetadata = "P=XA;P=XD";
        internal const string RegistryValue = "ClientName";

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientNameFilterDefinition"/> class.
        /// </summary>
        internal ClientNameFilterDefinition()
            : base(RegistryValue, SupportedVersionMetadata)
        {
            DynamicParameters = typeof(OptionalStringParameters);

            EditControl = typeof(ClientNameFilterEdit);
            ViewControl = typeof(ClientNameFilterEdit);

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
            var key = Strings.ClientNameFilterName;
            string value;
            // An empty array means the ClientName value did not exist.
            if (!evidence.Value.Any())
            {
                value = Strings.RegistryValueNotSet;
            }
            else
            {
                // The stored name is read as UTF-16 with trailing nulls removed.
                value = System.Text.Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0');
            }

            return new KeyValuePair<string, string>(key, value);
        }
    }
}
