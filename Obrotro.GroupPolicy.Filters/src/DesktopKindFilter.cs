using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using Obrotro.GroupPolicy.Filters.AttributeTypes;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Filters.Views;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Defines the desktop kind filter.
    /// </summary>
    [FilterDefinition(typeof(DesktopKindFilter))]
    public class DesktopKindFilterDefinition : FilterDefinition
    {
        private const string SupportedVersionMetadata = "P=XD";
        internal const string RegistryValue = "DesktopKind";

        internal DesktopKindFilterDefinition()
            : base(RegistryValue, SupportedVersionMetadata)
        {
            DynamicParameters = typeof(DesktopKindParameters);
            EditControl = typeof(DesktopKindFilterEdit);
            ViewControl = typeof(DesktopKindFilterEdit);
            Phase = Phase.Both;
            SupportedOn = new Version("1.0");
            // Only Kind is persisted; FilterValue is derived from it.
            DataProperties = new[] { "Kind" }.ToList().AsReadOnly();
            FilterEvidence = new ReadOnlyDictionary<string, FAByteArray>(new Dictionary<string, FAByteArray>
                {
                    {
                        Name,
                        Expr.If(Expr.RegistryValueExists(RegistryValue),
                        Expr.RegistryValue(RegistryValue),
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

        public override KeyValuePair<string, string> TranslateFilterEvidence(KeyValuePair<string, byte[]> evidence)
        {
            // Empty evidence means the registry value was absent, because the evidence expression
            // yields FAByteArray.Empty in that case.
            if (!evidence.Value.Any())
            {
                return new KeyValuePair<string, string>(Strings.DesktopKindFilterName,
                    Strings.RegistryValueNotSet);
            }
            try
            {
                return new KeyValuePair<string, string>(Strings.DesktopKindFilterName,
                    Strings.ResourceManager.GetString(RegistryValue + System.Text.Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0'),
                    Strings.Culture));
            }
            catch (Exception)
            {
                // Falls back to the raw registry text if the localized lookup throws.
                return new KeyValuePair<string, string>(Strings.DesktopKindFilterName,
                    System.Text.Encoding.Unicode.GetString(evidence.Value).TrimEnd('\0'));
            }
        }
    }

    /// <summary>
    /// Implements the desktop kind filter.
    /// </summary>
    public class DesktopKindFilter : ValueBasedFilter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DesktopKindFilter"/> class.
        /// </summary>
        public DesktopKindFilter(TransactionalPropertyBag propertyBag, DesktopKindParameters parameters)
            : base(propertyBag)
        {
            PropertyBag.Set("Kind", parameters.FilterValue);
            // Stored for the property bag's benefit, even though the getter derives FilterValue
            // from Kind.
            PropertyBag.Set("FilterValue", parameters.FilterValue.ToString());
        }

        /// <summary>
        /// Gets or sets the desktop kind.
        /// </summary>
        public DesktopKind Kind
        {
            get { return PropertyBag.Get<DesktopKind>("Kind"); }
            set { PropertyBag.Set("Kind", value); PropertyBag.Set("FilterValue", value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the filter's string representation for storage within an XML document.
        /// </summary>
        public override string FilterValue
        {
            get { return Kind.ToString(); }
            // Parsing ignores case and also accepts numeric strings. An unknown name throws
            // ArgumentException and leaves Kind unchanged.
            set { Kind = (DesktopKind)Enum.Parse(typeof(DesktopKind), value, true); }
        }

        /// <summary>
        /// Gets the filter synopsis displayed in the list of existing filters.
        /// </summary>
        public override string Synopsis
        {
            get { return Strings.DesktopKindSynopsis(this.LocalizedMode, this.LocalizedKind); }
        }

        /// <summary>
        /// Builds the expression that determines whether the filter applies.
        /// </summary>
        /// <returns>
        /// True when the registered desktop kind matches the configured kind.</returns>
        public override FABoolean Expression()
        {
            return Expr.And(
                    Expr.RegistryValueExists("DesktopKind"),
                    Expr.Equal(
                        (FAString)Expr.RegistryValue("DesktopKind"),
                        (FAString)FilterValue));
        }

        public override string DescriptionToken()
        {
            return FilterStringTable.Tokenize("DesktopKindDescription",
                ModeToken, LocalizedKind);
        }

        public override string GpoReportDescription
        {
            get
            {
                string allow = Strings.DesktopKindReportingAllow(LocalizedKind);
                string deny = Strings.DesktopKindReportingDeny(LocalizedKind);

                if (Mode == Mode.Allow)
                {
                    return allow;
                }

                return deny;
            }
        }

        protected override IEnumerable<string> ResultTokenArguments()
        {
            yield return LocalizedKind;
        }

        /// <summary>
        /// Determines whether the filter value or the localized kind contains the search string.
        /// </summary>
        /// <param name="search">The string sought.</param>
        /// <returns>Whether or not the search string was found.</returns>
        public override bool Matches(string search)
        {
            return StringContains(FilterValue, search) || StringContains(LocalizedKind, search);
        }

        /// <summary>
        /// Determines whether this filter refers to the same desktop kind as another filter.
        /// </summary>
        /// <param name="other">The other filter.</param>
        /// <returns>True if both filters refer to the same desktop kind.</returns>
        public override bool Overlaps(IFilter other)
        {
            var o = other as DesktopKindFilter;
            if (o == null)
            {
                return false;
            }

            return Kind == o.Kind;
        }

        /// <summary>
        /// Clones the filter.
        /// </summary>
        public override IFilter Clone()
        {
            // Passing the current Kind makes the constructor rewrite the same two values into the
            // copied bag.
            return new DesktopKindFilter(CopyPropertyBag(), new DesktopKindParameters { FilterValue = Kind });
        }

        private string LocalizedKind { get { return Strings.ResourceManager.GetString("DesktopKind" + Kind, Strings.Culture); } }

        private static bool StringContains(string lhs, string rhs)
        {
            // Case-insensitive under the current culture, unlike the base-class filters.
            return lhs.IndexOf(rhs, StringComparison.CurrentCultureIgnoreCase) != -1;
        }
    }

    public class DesktopKindParameters
    {
        [FilterValueParameter]
        [Parameter(Mandatory = false, Position = 10)]
        public DesktopKind FilterValue { get; set; }
    }
}
