using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// The settings arranged by their categories: each node is one segment of a category path
    /// ("ICA\Printing" gives the nodes ICA and Printing); the root has no name.
    /// </summary>
    public class CategoryTree
    {
        private readonly IUnityContainer _container;
        private readonly List<CategoryTree> _subcategories = new List<CategoryTree>();
        private readonly List<SettingDefinition> _settings = new List<SettingDefinition>();
        /// <summary>
        /// The "sv" strings of the settings beneath; the union of their tokens is the node's supported versions.
        /// </summary>
        private readonly List<string> _supportedVersionStrings = new List<string>();
        private bool _allVersions;

        public CategoryTree(IUnityContainer container)
            : this(container, null, string.Empty)
        {
        }

        private CategoryTree(IUnityContainer container, string name, string localizedPath)
        {
            _container = container;
            Name = name;
            LocalizedPath = localizedPath;
            LegacySubcategories = new CategoryTree[0];
            LegacySettings = ReadOnlyDictionary<string, SettingDefinition>.Empty;
        }

        /// <summary>
        /// Gets the unlocalized segment of this node, null for the root.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the localized category path down to this node, as a setting's LocalizedCategory.
        /// </summary>
        public string LocalizedPath { get; private set; }

        /// <summary>
        /// Gets the phases of the settings beneath.
        /// </summary>
        public Phase Phase { get; private set; }

        /// <summary>
        /// Gets the versions that any setting beneath supports.
        /// </summary>
        public VersionToken SupportedVersions
        {
            get
            {
                if (_allVersions)
                {
                    var all = new VersionToken();
                    all.EnableAll();
                    return all;
                }
                return _supportedVersionStrings.Select(VersionTokenDecoder.CreateFromString).DefaultIfEmpty().Aggregate((a, b) => a.Union(b));
            }
        }

        public IEnumerable<CategoryTree> Subcategories
        {
            get { return _subcategories; }
        }

        public IEnumerable<SettingDefinition> Settings
        {
            get { return _settings; }
        }

        public IEnumerable<CategoryTree> LegacySubcategories { get; private set; }

        public Phase LegacyPhase { get; private set; }

        public VersionToken LegacySupportedVersions { get; private set; }

        public IDictionary<string, SettingDefinition> LegacySettings { get; private set; }

        /// <summary>
        /// Places a setting under the nodes of its category, creating those that are missing.
        /// </summary>
        public void PlaceNewChild(SettingDefinition definition)
        {
            string[] segments = string.IsNullOrEmpty(definition.Category) ? new string[0] : definition.Category.Split('\\');
            string[] localized = string.IsNullOrEmpty(definition.LocalizedCategory) ? new string[0] : definition.LocalizedCategory.Split('\\');

            CategoryTree node = this;
            node.Include(definition);
            for (int i = 0; i < segments.Length; i++)
            {
                var child = node._subcategories.FirstOrDefault(c => c.Name == segments[i]);
                if (child == null)
                {
                    // A localized path with fewer segments than the category keeps the rest as is.
                    var path = segments.Take(i + 1).Select((s, j) => j < localized.Length ? localized[j] : s).ToArray();
                    child = new CategoryTree(_container, segments[i], JoinCategory(path));
                    node._subcategories.Add(child);
                }
                node = child;
                node.Include(definition);
            }
            node._settings.Add(definition);
        }

        private void Include(SettingDefinition definition)
        {
            Phase |= definition.Phase;
            string supportedVersions = definition.Metadata.ValueOrDefault(SettingDefinition.SupportedVersionMetaData);
            // Settings the model made up for unknown data carry no versions and apply to all.
            if (!definition.InstalledSettingType)
            {
                _allVersions = true;
            }
            else if (supportedVersions != null)
            {
                _supportedVersionStrings.Add(supportedVersions);
            }
        }

        /// <summary>
        /// Copies the nodes; the settings are shared.
        /// </summary>
        public CategoryTree DeepCopy()
        {
            var copy = new CategoryTree(_container, Name, LocalizedPath) { Phase = Phase, _allVersions = _allVersions };
            copy._supportedVersionStrings.AddRange(_supportedVersionStrings);
            copy._settings.AddRange(_settings);
            copy._subcategories.AddRange(_subcategories.Select(c => c.DeepCopy()));
            return copy;
        }

        internal static string JoinCategory(string[] segments)
        {
            return string.Join("\\", segments);
        }

        /// <summary>
        /// The segments of the setting's category, each localized by the "Category_" resource of
        /// the setting's assembly where it has one.
        /// </summary>
        internal static IEnumerable<string> LocalizeCategory(SettingDefinition definition, IExtensionResources resources)
        {
            var managers = resources.ValueOrDefault(definition.SettingType.Assembly);
            return definition.Category.Split('\\')
                .Where(s => s.Length != 0)
                .Select(s => (managers == null ? null : managers.GetString("Category_" + s)) ?? s);
        }
    }
}
