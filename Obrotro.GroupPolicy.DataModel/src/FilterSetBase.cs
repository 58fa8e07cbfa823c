using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// Base for a named policy group tied to one phase. Each instance owns a child container in
    /// which it registers itself and a read-only view of its filters, so services resolved from it
    /// see this set.
    /// </summary>
    public abstract class FilterSetBase : INotifyPropertyChanged
    {
        private readonly IUnityContainer _container;
        private readonly TransactionalPropertyBag _propertyBag;

        protected FilterSetBase(IUnityContainer container, Phase phase)
        {
            // The property bag is created first because the Phase setter below reads the bag
            // before it writes it.
            _propertyBag = new TransactionalPropertyBag(this);
            _container = container.CreateChildContainer();

            // Registered before any resolve, so SettingDefinitions, FilterCollection and
            // SettingInstance can take this set as a dependency.
            _container.RegisterInstance(this);

            Phase = phase;

            var defs = _container.Resolve<SettingDefinitions>();
            // Only definitions whose phase flags overlap this set's phase get an instance. A
            // definition whose flags are Phase.None is never included.
            Settings = new ReadOnlyDictionary<SettingDefinition, SettingInstance>(defs
                .Where(d => (d.Phase & phase) != Phase.None)
                .ToDictionary(d => d, d => new SettingInstance(Container, d)));

            var filters = _container.Resolve<FilterCollection>();
            Filters = filters;

            _container.RegisterInstance(new ReadOnlyFilterCollection(filters));
        }

        /// <summary>
        /// Gets or sets the name of the filter set, by which it can be uniquely referenced.
        /// </summary>
        /// <value>The name of the filter set.</value>
        public virtual string Name
        {
            get
            {
                return _propertyBag.Get<string>();
            }
            set
            {
                // A change of case only is ignored, so renaming "Alpha" to "ALPHA" neither
                // validates nor fires a change.
                if (String.Equals(Name, value, StringComparison.OrdinalIgnoreCase))
                    return;

                ValidateName(value);

                var filterSets = _container.Resolve<FilterSetCollection<FilterSet>>();
                // Uniqueness is checked across the live collection with current-culture
                // case-insensitive comparison. The set's own current name has already been ruled
                // out by the check above.
                if (filterSets.Select(fs => fs.Name).Contains(value, StringComparer.CurrentCultureIgnoreCase))
                    throw new InvalidOperationException(Strings.DuplicateName(value));

                // Read before Set, so the old name is still known when deciding whether to update
                // LocalizedName.
                var oldValue = Name;

                _propertyBag.Set(value);

                // LocalizedName follows Name while it is unset or still equal to the old Name.
                // Once it differs, a rename leaves it alone.
                if ((oldValue == null) || (_propertyBag.Get("LocalizedName", (string)null) == oldValue))
                    _propertyBag.Set("LocalizedName", value);
            }
        }

        /// <summary>
        /// Gets or sets the localized name of the filter set, used for display.
        /// </summary>
        /// <value>The name of the localized filter set.</value>
        public virtual string LocalizedName
        {
            get { return _propertyBag.Get<string>(); }
            set { _propertyBag.Set(value); }
        }

        /// <summary>
        /// Gets or sets a description for the filter set.
        /// </summary>
        /// <value>The description for the filter set.</value>
        public virtual string Description
        {
            get { return _propertyBag.Get<string>(); }
            set { _propertyBag.Set(value); }
        }

        /// <summary>
        /// Gets the filters which make up this FilterSet.
        /// </summary>
        public FilterCollection Filters { get; private set; }

        /// <summary>
        /// Gets the CategoryTree in use for this filter set.
        /// If no CategoryTree is in use, indicating that the filter set has no
        /// filter settings, a new level 2 CategoryTree is <see cref="FilterSetBase.ResolveTree">resolved</see>
        /// for this filter set's phase.
        /// </summary>
        /// <remarks>This treatment seems odd at first, since the filter set has no filter settings,
        /// but it saves any downstream code the trouble of having to check for null.</remarks>
        public CategoryTree CategoryTree
        {
            // An unset tree falls back to a fresh tree for the phase on every read. That fallback
            // is never stored, so edits to it are lost.
            get { return _propertyBag.Get<CategoryTree>() ?? ResolveTree(); }
            set { _propertyBag.Set(value); }
        }

        private CategoryTree ResolveTree()
        {
            var categoryTrees = _container.Resolve<CategoryTrees>();
            return categoryTrees.GetTree(Phase);
        }

        /// <summary>
        /// Gets a list of all policy <see cref="FilterSetBase.Settings"/> for this filter set.
        /// </summary>
        public ReadOnlyDictionary<SettingDefinition, SettingInstance> Settings
        {
            get { return _propertyBag.Get<ReadOnlyDictionary<SettingDefinition, SettingInstance>>(); }
            private set { _propertyBag.Set(value); }
        }

        /// <summary>
        /// Gets the <see cref="Phase"/> the filter set belongs to.
        /// </summary>
        public Phase Phase
        {
            get { return _propertyBag.Get<Phase>(); }
            private set
            {
                // Phase may be assigned once, from its default value. Any later assignment throws.
                if (Phase != default(Phase))
                    throw new InvalidOperationException("Phase changed after initialized");

                _propertyBag.Set(value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this filter set has no filters.
        /// </summary>
        /// <value><c>true</c> if this instance has no filters; otherwise, <c>false</c>.</value>
        public virtual bool IsUnfiltered
        {
            get { return true; }
        }

        public abstract void Commit();

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Validates proposed Name prior to assignment. Derived classes may override to enforce their own rules.
        /// </summary>
        /// <param name="value">The proposed new name.</param>
        protected virtual void ValidateName(string value)
        {
            // Trim is called before the null check, so a null name throws NullReferenceException
            // rather than the localized error.
            if (String.IsNullOrEmpty(value.Trim()))
                throw new InvalidOperationException(Strings.ErrorFilterGroupNameEmpty);

            // Check for invalid characters
            if (value.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                throw new InvalidOperationException(Strings.ErrorFilterGroupNamePathChars(new string(Path.GetInvalidFileNameChars().Where(c => !Char.IsControl(c)).ToArray())));
        }

        /// <summary>
        /// Copies the configuration from another filter set into this instance.
        /// </summary>
        /// <param name="other">The filter set from which to copy.</param>
        public virtual void CopyFrom(FilterSetBase other)
        {
            CopyFrom(other, other.Name, true);
        }

        /// <summary>
        /// Copies the configuration from another filter set into this instance, assigning a new name.
        /// </summary>
        /// <param name="other">The filter set from which to copy.</param>
        /// <param name="newName">The new name to assign.</param>
        public virtual void CopyFrom(FilterSetBase other, string newName)
        {
            CopyFrom(other, newName, false);
        }

        /// <summary>
        /// includeUnavailable true keeps settings whose version or phase does not match and ingests
        /// unknown ones. False drops them and starts from a fresh tree for this phase.
        /// </summary>
        internal void CopyFrom(FilterSetBase other, string newName, bool includeUnavailable)
        {
            // The two phases must share at least one flag.
            if ((other.Phase & Phase) == Phase.None)
                throw new ArgumentException(Strings.ErrorInvalidPhase, "other");

            LocalizedName = other.LocalizedName;
            Description = other.Description;
            // Derived properties are copied before Name is assigned, so the rename is validated
            // after priority and similar values are in place.
            CopyPropertiesFrom(other);
            Name = newName;

            if (!includeUnavailable)
            {
                // Create a level 2 definition tree to track any new settings we may ingest in ReplaceSettings.
                var categoryTrees = _container.Resolve<CategoryTrees>();
                CategoryTree = categoryTrees.GetTree(Phase);
            }

            // An unfiltered set never carries filters, whatever the source holds.
            if (IsUnfiltered)
                Filters.Clear();
            else
                Filters.CopyFrom(other.Filters, includeUnavailable);

            ReplaceSettings(other.SerializedSettings, includeUnavailable);
        }

        /// <summary>
        /// Copies implementation-specific properties from another filter set into this instance.
        /// </summary>
        /// <param name="other">The filter set from which to copy.</param>
        protected abstract void CopyPropertiesFrom(FilterSetBase other);

        internal SerializedSetting[] SerializedSettings
        {
            // Only configured settings are serialized. Unconfigured ones are restored as null by
            // ReplaceSettings.
            get { return Settings.Values.Where(si => si.Configured).Select(si => si.Serialized).ToArray(); }
        }

        internal void ReplaceSettings(IEnumerable<SerializedSetting> settings, bool includeUnavailable)
        {
            // The setting list is joined on registry path with a left outer join. Entries with no
            // matching instance keep a null instance and are treated as unknown below.
            var versionToken = _container.Resolve<VersionToken>();

            var serializedSettings = settings.GroupJoin(Settings.Values, serialized => serialized.RegistryPath, instance => instance.Definition.RegistryPath, (serialized, g) => new { serialized, g })
                .SelectMany(a => a.g.DefaultIfEmpty(), (a, instance) => new { a, instance, })
                .Select(a => new { a, isVersionMatch = (a.instance != null) && versionToken.Match(a.instance.Definition.SupportedVersions), })
                .Select(a => new { a, isPhaseMatch = (a.a.instance != null) && ((Phase & a.a.instance.Definition.Phase) != Phase.None), })
                .Where(a => includeUnavailable || (a.a.isVersionMatch && a.isPhaseMatch))
                .Select(a => new
                {
                    instance = a.a.a.instance,
                    serialized = a.a.a.a.serialized,
                })
                .ToArray();

            // Matched entries overwrite their instance.
            foreach (var pair in serializedSettings.Where(s => s.instance != null))
            {
                pair.instance.Serialized = pair.serialized;
            }

            // Every instance not matched by the input is cleared, so ReplaceSettings with an empty
            // list clears all settings.
            foreach (var setting in Settings.Values.Except(serializedSettings.Select(s => s.instance)))
            {
                setting.Serialized = null;
            }

            // Ingest settings that Admin.dll is unaware of. We do this so that GroupPolicy.dll can be aware of settings
            // created in newer versions and perform the ADM->ADMX migration tasks
            var unknownSettings = serializedSettings.Where(s => (s.instance == null)).ToArray();
            if (unknownSettings.Any())
            {
                var newSettings = new Dictionary<SettingDefinition, SettingInstance>(Settings);

                // The stored tree is read directly. Reading through the CategoryTree property
                // would return a shared resolved tree, and a new child must not be placed in that.
                CategoryTree cat = PropertyBag.Get<CategoryTree>("CategoryTree");
                if (cat == null)
                {
                    // The deep copy is stored so that placeholders for unknown settings go into
                    // this set's own tree.
                    cat = CategoryTree.DeepCopy();
                    CategoryTree = cat;
                }

                foreach (var newSetting in unknownSettings)
                {
                    var def = SettingDefinition.CreateNullDefinition(newSetting.serialized, Phase);
                    var instance = new SettingInstance(_container, def) { Serialized = newSetting.serialized };
                    cat.PlaceNewChild(def);
                    newSettings[def] = instance;
                }

                // The dictionary is rebuilt rather than mutated, because Settings is read-only,
                // and assigning it raises a change notification.
                Settings = new ReadOnlyDictionary<SettingDefinition, SettingInstance>(newSettings);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyBag.AddPropertyChangedHandler(this, value); }
            remove { _propertyBag.RemovePropertyChangedHandler(this, value); }
        }

        protected IUnityContainer Container { get { return _container; } }
        protected TransactionalPropertyBag PropertyBag { get { return _propertyBag; } }

        internal abstract IEnumerable<FilterSetBase> Siblings { get; }
    }
}
