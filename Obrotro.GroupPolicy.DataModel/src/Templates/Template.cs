/*
 * Holds a named set of policy settings that is either read-only, when loaded from an assembly, or
 * editable, when loaded from a file. Values live in the PropertyBag, and the localized name and
 * description are looked up and cached on first read. Editing works on a copy from BeginEdit that
 * remembers its source in _base. Commit checks the name against sibling templates from the
 * container, stamps the user and time, then copies the edits back into the source or adds a new
 * template to the loaded collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel.Templates
{
    public sealed class Template : FilterSetBase
    {
        /// <summary>
        /// Cached result of resolving _prereqControlTypeName; LoadFrom resets it to null when the
        /// name changes.
        /// </summary>
        private Type _prereqControlType;
        private string _prereqControlTypeName;
        /// <summary>
        /// Source template of an edit copy made by BeginEdit; null otherwise, in which case Commit
        /// adds this template as a new entry.
        /// </summary>
        private Template _base;
        /// <summary>
        /// Non-null only for templates loaded from an assembly; it decides ReadOnly and is where
        /// localized resources are looked up.
        /// </summary>
        private readonly Assembly _assembly;
        
        internal Template(IUnityContainer container, SerializedTemplate data, Assembly assembly) 
            : this(container)
        {
            // Set before LoadFrom so ReadOnly is already true during loading, making LoadFrom
            // clear LocalizedName instead of copying the description.
            _assembly = assembly;
            LoadFrom(data);
        }

        internal Template(IUnityContainer container, SerializedTemplate data, string file) 
            : this(container)
        {
            FileName = file;
            LoadFrom(data);
        }

        internal Template(IUnityContainer container) : base(container, Phase.Both)
        {
            // Default file name; the file constructor overwrites it after this chained call.
            FileName = "templates.gpt";
        }

        #region Properties

        /// <summary>
        /// Reports whether the template is read only (e.g., a prepackaged template)
        /// or an editable copy.
        /// </summary>
        public bool ReadOnly
        {
            get { return _assembly != null; }
        }

        /// <summary>
        /// Changing the template's name also changes the localized name if it matches the
        /// previous name value.
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                if (Name == value)
                {
                    return;
                }
                
                var prevName = Name;
                base.Name = value;
                // Keeps the localized name in step only while it still mirrors the plain name:
                // renaming "A" to "B" turns a LocalizedName of "A" into "B" but leaves "Alpha"
                // alone.
                if (PropertyBag.Get<string>("LocalizedName") == prevName)
                {
                    PropertyBag.Set("LocalizedName", value);
                }
            }
        }

        /// <summary>
        /// Property defaults are taken from a localized resources file, if one is present in the
        /// template's assembly.
        /// </summary>
        public override string LocalizedName
        {
            get
            {
                string name = PropertyBag.Get<string>("LocalizedName");
                if (name == null)
                {
                    // Editable templates have no assembly, so the lookup yields null and they fall
                    // back to Name; the result is cached so later reads skip the lookup.
                    name = FindLocalizedResource("Name") ?? Name;
                    PropertyBag.Set("LocalizedName", name);
                }
                return name;
            }
            set { PropertyBag.Set("LocalizedName", value); }
        }

        /// <summary>
        /// Property defaults are taken from a localized resources file, if one is present in the
        /// template's assembly.
        /// </summary>
        public override string Description
        {
            get
            {
                var descr = PropertyBag.Get<string>("Description");
                if (descr == null)
                {
                    descr = ReadOnly ? FindLocalizedResource("Description") : base.Description;
                    PropertyBag.Set("Description", descr);
                }
                return descr;
            }
            set
            {
                if (Description == value)
                {
                    return;
                }
                base.Description = value;
            }
        }

        public Type PrereqControlType
        {
            get
            {
                // Resolved through the container's extension types on first access; a null result
                // leaves the field null, so the lookup repeats on the next read.
                return _prereqControlType ?? (_prereqControlType = 
                    Container.Resolve<IExtensionTypes>().FindUserControl(_prereqControlTypeName));
            }
        }

        public DateTime ModifiedOn { 
            get { return PropertyBag.Get<DateTime>("ModifiedOn"); }
            set { PropertyBag.Set("ModifiedOn", value); }
        }
        
        public string ModifiedBy { 
            get { return PropertyBag.Get<string>("ModifiedBy"); }
            set { PropertyBag.Set("ModifiedBy", value); }
        }

        #endregion // Properties

        #region Functions

        /// <summary>
        /// Check whether there are any settings in the specified phase that have
        /// been explicitly configured to something beyond Not Configured.
        /// </summary>
        public bool HasConfiguredSettings(Phase p)
        {
            // Phase is treated as flags: a setting counts if it shares any bit with p.
            return Settings.Any(
                d => ((d.Key.Phase & p) != 0) && (d.Value.State != State.NotConfigured));
        }

        /// <summary>
        /// Retrieve all settings applicable to the specified phase.
        /// </summary>
        public ReadOnlyDictionary<SettingDefinition, SettingInstance> GetSettings(Phase p)
        {
            // Matches on any shared flag bit, like HasConfiguredSettings, so a setting whose Phase
            // combines several flags is included here.
            Dictionary<SettingDefinition, SettingInstance> dict = Settings.Where(s => ((s.Key.Phase & p) != 0))
                .ToDictionary(s => s.Key, s => s.Value);
            return new ReadOnlyDictionary<SettingDefinition, SettingInstance>(dict);
        }

        /// <summary>
        /// Create a copy of the template that can be edited and committed back to the store.
        /// </summary>
        public Template BeginEdit()
        {
            // Assembly-loaded templates cannot be edited in place, so no edit copy is made for
            // them.
            if (ReadOnly)
            {
                throw new InvalidOperationException(Strings.ModifyReadOnlyTemplate(Name));
            }
            var copy = new Template(Container);
            copy.CopyFrom(this);
            // Linking the copy to its source makes Commit write back into the source instead of
            // adding a second entry.
            copy._base = this;
            return copy;
        }

        public override void Commit()
        {
            ValidateName(Name);
            // Excludes the source of this edit copy, so keeping the original name is not reported
            // as a clash; the comparison ignores case, so "Foo" clashes with "foo".
            var used = Siblings.Where(fs => fs != _base).Select(fs => fs.Name);
            if (used.Contains(Name, StringComparer.CurrentCultureIgnoreCase))
            {
                throw new InvalidOperationException(Strings.DuplicateName(Name));
            }

            // Stamped before the copy-back so the source also receives the new ModifiedBy and
            // ModifiedOn.
            ModifiedBy = Environment.UserName;
            ModifiedOn = DateTime.Now;

            if (_base != null)
            {
                // Writes the edits into the original; the edit copy itself is not added to the
                // collection.
                _base.CopyFrom(this);
                return;
            }

            // Only templates without a source, such as fresh ones, reach this point and are
            // appended to the loaded templates.
            TemplateManager.LoadTemplates().Add(this);
        }

        internal override IEnumerable<FilterSetBase> Siblings
        {
            // All templates in the container's collection, which Commit uses for its
            // duplicate-name check.
            get { return Container.Resolve<FilterSetCollection<Template>>().Cast<FilterSetBase>(); }
        }

        #endregion // Functions

        #region Internal / Private interface

        internal string FileName { get; private set; }

        public override void CopyFrom(FilterSetBase other, string newName)
        {
            // Blocks overwriting any assembly-loaded template with another filter set's contents.
            if (ReadOnly)
            {
                throw new InvalidOperationException(Strings.ModifyReadOnlyTemplate(Name));
            }

            base.CopyFrom(other, newName);
        }

        protected override void CopyPropertiesFrom(FilterSetBase other)
        {
            // A non-template source has no modification stamps, so the current ones are kept.
            var template = other as Template;
            if (template == null)
            {
                return;
            }

            ModifiedBy = template.ModifiedBy;
            ModifiedOn = template.ModifiedOn;
        }

        internal void LoadFrom(SerializedTemplate data)
        {
            Name = data.Name;
            ModifiedOn = data.ModifiedOn;
            ModifiedBy = data.ModifiedBy;
            if (ReadOnly)
            {
                // Clearing the cached value makes the next LocalizedName read look it up again
                // from resources under the newly loaded Name.
                LocalizedName = null;
            }
            else
            {
                // Only editable templates take the stored description; read-only ones get theirs
                // from resources on first read.
                Description = data.Description;
            }
            // The cached type is cleared only when the name actually changes, so reloading the
            // same data keeps the resolved type.
            if (_prereqControlTypeName != data.PrereqControlType)
            {
                _prereqControlTypeName = data.PrereqControlType;
                _prereqControlType = null;
            }
            ReplaceSettings(data.Settings, includeUnavailable: false);
        }

        private string FindLocalizedResource(string resourceName)
        {
            // The resource key joins Name and the resource name with an underscore: Name
            // "Baseline" and "Description" give "Baseline_Description".
            return _assembly != null 
                ? Container.Resolve<IExtensionResources>()[_assembly].GetString(Name + "_" + resourceName)
                : null;
        }

        #endregion // Internal / Private interface
    }
}
