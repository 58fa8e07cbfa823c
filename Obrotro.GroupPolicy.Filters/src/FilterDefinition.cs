namespace Obrotro.GroupPolicy.Filters
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Security.Permissions;
    using ScriptingLib;
    using Obrotro.GroupPolicy.Filters.AttributeTypes;
    using Obrotro.GroupPolicy.Filters.Resources;
    using Obrotro.GroupPolicy.Utilities;

    /// <summary>
    /// A static definition for a filter.
    /// </summary>
    public abstract class FilterDefinition
    {
        /// <summary>
        /// Built once, on the first read of FilterDefinitions, and reused afterwards. Until then it
        /// is null.
        /// </summary>
        private static Obrotro.GroupPolicy.Utilities.ReadOnlyDictionary<System.Type, FilterDefinition> filterDefinitions = null;
        private readonly string localizedNameToken;
        private readonly string shortExplanationToken;

        /// <summary>
        /// A constructor for a base filter definition
        /// </summary>
        /// <param name="name">The name of the filter.</param>
        /// <param name="supportedVersionMetadata">A string containing application name tokens and versions indicating the supported platforms.</param>
        protected FilterDefinition (string name, string supportedVersionMetadata)
        {
            this.Name = name;
            // SupportedVersions must be set before the next line, because the GpEdit string is
            // derived from it.
            this.SupportedVersions = VersionTokenDecoder.CreateFromString(supportedVersionMetadata);
            this.AppliesToVersionForGpEdit = VersionTokenDecoder.AppliesToStringFromToken(this.SupportedVersions);
            // The resource property names are derived from the filter name. "AccessControl" gives
            // "AccessControlFilterName" and "AccessControlFilterExplanation".
            this.localizedNameToken = name + "FilterName";
            this.shortExplanationToken = name + "FilterExplanation";
        }

        /// <summary>
        /// Gets the full list of supported filter data property names.
        /// </summary>
        public ReadOnlyCollection<string> DataProperties { get; protected set; }

        /// <summary>
        /// Gets a token indicating platform support versions.
        /// </summary>
        public VersionToken SupportedVersions { get; protected set; }

        /// <summary>
        /// Gets the name of the filter.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the localized name of the filter.
        /// </summary>
        public string LocalizedName
        {
            get
            {
                var token = this.localizedNameToken;
                // Looks up a static property of that exact name on the generated resource class.
                // GetProperty returns null when no such resource exists, and the next line then
                // throws.
                var property = typeof(Resources.Strings.Raw).GetProperty(token);
                return (string) property.GetValue(null, null);
            }
        }

        /// <summary>
        /// Gets the explanation for this filter.
        /// </summary>
        public string LocalizedExplanation
        {
            get
            {
                // Combines the shared platform text, the GpEdit version string and this filter's
                // short explanation into one localized text.
                return Resources.Strings.LocalizedExplanation(this.AppliesTo, this.AppliesToVersionForGpEdit, this.ShortExplanation);
            }
        }

        /// <summary>
        /// Gets the short explanation for this filter.
        /// </summary>
        public string ShortExplanation
        {
            get
            {
                var token = this.shortExplanationToken;
                var property = typeof(Resources.Strings.Raw).GetProperty(token);
                return (string)property.GetValue(null, null);
            }
        }

        /// <summary>
        /// Gets a string indicating platform support. EG "XenApp and Windows 7"
        /// </summary>
        public string AppliesTo
        {
            get
            {
                return Resources.Strings.AppliesTo;
            }
        }

        /// <summary>
        /// Gets a string indicating GPOEditor support. EG "XenApp 6.0"
        /// </summary>
        public string AppliesToVersionForGpEdit { get; protected set; }

        /// <summary>
        /// Gets the dynamic parameter object used in PowerShell.
        /// </summary>
        public System.Type DynamicParameters { get; protected set; }

        /// <summary>
        /// Gets the control to use for editing this filter type.
        /// </summary>
        public System.Type EditControl { get; protected set; }

        /// <summary>
        /// Gets the control to use for viewing this filter type.
        /// </summary>
        public System.Type ViewControl { get; protected set; }

        /// <summary>
        /// Gets the phase at which this filter applies.
        /// </summary>
        public Phase Phase { get; protected set; }

        /// <summary>
        /// Gets the earliest version of Windows on which this filter type is supported.
        /// </summary>
        public System.Version SupportedOn { get; protected set; }

        /// <summary>
        /// Gets if the filter is a singleton.
        /// </summary>
        public bool IsSingletonFilter { get; protected set; }

        /// <summary>
        /// Gets the file name of the help for this filter type.
        /// </summary>
        public string HelpFileName { get; protected set; }

        /// <summary>
        /// Gets the evidence for the filter.
        /// </summary>
        public Obrotro.GroupPolicy.Utilities.ReadOnlyDictionary<string, FAByteArray> FilterEvidence { get; protected set; }

        /// <summary>
        /// Gets the attributes this filter needs for the given phase.
        /// </summary>
        /// <param name="phase">The given phase of the filter.</param>
        /// <returns>The attributes of the filter.</returns>
        internal abstract IEnumerable<IAttribute> GetAttributes(Phase phase);

        /// <summary>
        /// Gets the names of the attributes this filter reads; the policy engine looks up the
        /// filter evidence it is given by these names.
        /// </summary>
        public IEnumerable<string> AttributeNames
        {
            get { return GetAttributes(this.Phase).Select(attribute => attribute.AttributeName); }
        }

        /// <summary>
        /// Translates filter evidence into something more readable.
        /// </summary>
        /// <param name="evidence">The evidence to translate.</param>
        /// <returns>The translated evidence.</returns>
        public abstract KeyValuePair<string, string> TranslateFilterEvidence(KeyValuePair<string, byte[]> evidence);

        /// <summary>
        /// Loads help from a file
        /// </summary>
        /// <param name="helpItemName">Which help is asked to be loaded. Only loads help for new-item</param>
        /// <returns>String containing the maml for help, or null if no help is found/is for the wrong command.</returns>
        public string GetHelpMaml(string helpItemName)
        {
            // Help exists only for the "New-Item" command. The comparison is ordinal and
            // case-sensitive, so "new-item" gets null.
            if (string.IsNullOrEmpty(this.HelpFileName) ||
                helpItemName != "New-Item")
            {
                return null;
            }

            // The manifest resource name is the fixed namespace prefix plus HelpFileName.
            // GetManifestResourceStream returns null for an unknown name, and the StreamReader
            // constructor then throws.
            return new System.IO.StreamReader(
                this.GetType().Assembly.GetManifestResourceStream("Obrotro.GroupPolicy.Filters.Help." + this.HelpFileName)).ReadToEnd();
        }

        /// <summary>
        /// The standard implementation of CreateAttributes which all filters (over time) should migrate to.
        /// </summary>
        /// <param name="attrTypes">The dictionary of attribute types on the machine.</param>
        /// <param name="phase">The given phase of the filter.</param>
        /// <param name="doc">The document containing the filter.</param>
        public void CreateAttributes(IDictionary<string, IGPFObjectType> attrTypes, Phase phase, IGPFDocument doc)
        {
            // Every COM object obtained below is registered with the disposer, so all of them are
            // released when the using block ends.
            using (var com = new ComDisposer())
            {
             
                var attributes = com.Add(doc.Attributes);

                foreach (var expectedAttribute in GetAttributes(phase))
                {
         
                    // An attribute is created only when the document does not already have one of
                    // that name, so calling this again leaves existing attributes alone.
                    if (com.Add(attributes[expectedAttribute.AttributeName]) == null)
                    {
                        IGPFObjectType objType;

                        // When the machine has no object type for the attribute, that attribute is
                        // skipped and the rest are still created.
                        if (!attrTypes.TryGetValue(expectedAttribute.AttributeType, out objType))
                        {
                            //// this is bad, but not exceptional.
                            System.Diagnostics.Trace.WriteLine ("No attribute type found for " + expectedAttribute.AttributeName);
                            continue;
                        }
                        // The attribute is created in the document first, and then the attribute
                        // type writes its settings into it.
                        expectedAttribute.SaveAttribute(com.Add(doc.CreateAttribute(expectedAttribute.AttributeName, objType)));
                    }
                }
            
            }
        }

        /// <summary>
        /// Gets all the filter definitions that we know about.
        /// </summary>
        public static IDictionary<System.Type, FilterDefinition> FilterDefinitions
        {
            get
            {
                // Every exported type carrying FilterDefinitionAttribute is instantiated through
                // its non-public parameterless constructor. Each instance is keyed by the filter
                // type named in the attribute. If two definitions name the same filter type,
                // ToDictionary throws. This lazy initialization has no lock.
                return filterDefinitions ?? (filterDefinitions = new Obrotro.GroupPolicy.Utilities.ReadOnlyDictionary<System.Type, FilterDefinition>(
                    typeof(FilterDefinition).Assembly.GetExportedTypes()
                        .SelectMany(type => type.GetCustomAttributes(typeof(FilterDefinitionAttribute), false).Cast<FilterDefinitionAttribute>(),
                            (type, attribute) => new {type, attribute})
                        .Select(a => new {a, definition = (FilterDefinition) a.type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(null)})
                        .Select(b => new {FilterType = b.a.attribute.FilterType, definition = b.definition})
                        .ToDictionary(f => f.FilterType, f => f.definition)
                ));
            }
        }

        /// <summary>
        /// Provides a human readable representation for the filter definition.
        /// </summary>
        /// <returns>A human readable representation for the filter definition.</returns>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
