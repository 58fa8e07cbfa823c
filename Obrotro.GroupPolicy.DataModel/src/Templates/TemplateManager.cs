/*
 * Keeps one process-wide set of policy templates and handles their whole life cycle. Templates can
 * be created by name or from one or more policy sets, imported from and exported to standalone GPF
 * documents, applied to a scope as new policy sets, and deleted. Import and Export get the shared
 * IGPF object from the container and lock on it while they open, load or save a document. Every
 * COM object they obtain goes into a ComDisposer and is released when its using block ends.
 * Templates are stored as DataContract XML under a fixed metadata key, and documents without that
 * key are read through LegacyDocumentReader from their groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Resources;
using Microsoft.Practices.Unity;

using GPFDocumentTarget = ScriptingLib.GPFDocumentTarget;
using GPFDocumentFlags = ScriptingLib.GPFDocumentFlags;
using IGPF = ScriptingLib.IGPF;
using IGPFGroup = ScriptingLib.IGPFGroup;
using IGPFGroupCollection = ScriptingLib.IGPFGroupCollection;
using IGPFDocument = ScriptingLib.IGPFDocument;
using IGPFLog = ScriptingLib.IGPFLog;
using IGPFMetaDataStringCollection = ScriptingLib.IGPFMetaDataStringCollection;
using IGPFMetaDataString = ScriptingLib.IGPFMetaDataString;
using IGPFInformationLinks = ScriptingLib.IGPFInformationLinks;
using GPFDownloadOptions = ScriptingLib.GPFDownloadOptions;
using IGPFSetting = ScriptingLib.IGPFSetting;
using GPFValueType = ScriptingLib.GPFValueType;
using GPFConflictSource = ScriptingLib.GPFConflictSource;
using GPFOriginalValueType = ScriptingLib.GPFOriginalValueType;

namespace Obrotro.GroupPolicy.DataModel.Templates
{
    public static class TemplateManager
    {
        /// <summary>
        /// The single scope that every method here reads and changes; LoadTemplates returns this
        /// same instance each time.
        /// </summary>
        private static readonly TemplateScope _templates = new TemplateScope();
        
        public static TemplateScope LoadTemplates()
        {
            return TemplateManager._templates;
        }

        /// <summary>
        /// Loads the file, takes the first template found in it, resolves any name clash through
        /// the callback, then adds the template to the shared scope and saves the scope.
        /// </summary>
        public static Template Import(String fileName, Func<Template, CollisionAction> collisionAction)
        {
            using (var resources = new ComDisposer())
            {
                var gpf = GpoModelContainer.GetContainer().Resolve<IGPF>();
                IGPFDocument doc;
                lock (gpf)
                {
                    // Registering the document and the Load result with resources releases them
                    // when the using block ends, even if a later step throws.
                    doc = resources.Add(gpf.CreateDocument(GPFDocumentTarget.gpfDocTargetStandalone));
                    try
                    {
                        resources.Add(doc.Load(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), TemplateDocumentFlags));
                    }
                    catch (Exception inner)
                    {
                        // Any load failure is rethrown as InvalidOperationException with the
                        // import error text, and the original exception is kept as the inner one.
                        throw new InvalidOperationException(Strings.ErrorInvalidImportFile, inner);
                    }
                }

                // Only the first template in the document is imported and any others are ignored;
                // a document that yields none throws just below.
                var serializedTemplate = DeserializeTemplates(doc).FirstOrDefault();

                if(serializedTemplate == null)
                {
				    throw new InvalidOperationException(Strings.ErrorInvalidImportFile);
				}

                // The localized name is checked first; ByName only reports read-only templates, so
                // an editable template clashes only through its localized name.
                var collision = TemplateManager.ByLocalizedName(serializedTemplate.Name) ?? 
                                TemplateManager.ByName(serializedTemplate.Name);
                
                if (collision != null)
                {
                    var action = collisionAction.Invoke(collision);
                    switch (action) 
                    {
                        case CollisionAction.Stop:
                            return null;
                        case CollisionAction.Overwrite:
                            TemplateManager.Delete(collision);
                            break;
                        case CollisionAction.CreateNewName:
                            // The new name is built from the clashing template's localized name,
                            // not the imported one. For example, with "Base" clashing and "Base0"
                            // taken, the name becomes "Base1". Count + 1 candidates against at
                            // most Count existing names means First always finds a free one.
                            serializedTemplate.Name = collision.LocalizedName + 
                                Enumerable.Range(0, TemplateManager._templates.Templates.Count + 1)
                                .First(i => ByLocalizedName(collision.LocalizedName + i) == null);
                            break;
                    }
                }

                // The template is filled and committed before the whole scope is saved, so the
                // saved scope includes it.
                var template = TemplateManager._templates.Create();
                template.LoadFrom(serializedTemplate);
                template.Commit();

                TemplateManager._templates.Save();
                return template;
            }
        }
        /// <summary>
        /// Writes the serialized template as document metadata and validates it. The file is saved
        /// even when validation fails; the exception is thrown only after the save.
        /// </summary>
        public static void Export(String fileName, Template template)
        {
            using (var resources = new ComDisposer())
            {
                var gpf = GpoModelContainer.GetContainer().Resolve<IGPF>();
                lock (gpf)
                {
                    var doc = resources.Add(gpf.CreateDocument(GPFDocumentTarget.gpfDocTargetStandalone));
                    
                    doc.CreateMetaData(resources, TemplateManager.TemplateMetaData, TemplateManager.SerializeTemplate(template));

                    // The validation result is logged under the "Save::Validate" tag, and the bool
                    // returned by Dump decides whether the export counts as valid.
                    bool valid = Log.Dump(resources.Add(doc.Validate()), "Save::Validate");
                    resources.Add(doc.Save(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), TemplateManager.TemplateDocumentFlags));
                    if (!valid)
                    {
                        throw new InvalidOperationException("Validation failed");
                    }
                }
            }
        }
        /// <summary>
        /// Throws on any clash instead of asking a callback. The new template is neither committed
        /// nor saved here, unlike in Import.
        /// </summary>
        public static Template Create(string name)
        {
            if (TemplateManager.ByLocalizedName(name) != null ||
                TemplateManager.ByName(name) != null)
            {
                throw new InvalidOperationException(Strings.DuplicateName(name));
            }

            var template = TemplateManager._templates.Create();
            template.Name = name;
            
            return template;
        }
        /// <summary>
        /// Passing a null callback means any name clash throws instead of being resolved.
        /// </summary>
        public static Template Create(string name, FilterSetBase filterSet)
        {
            return TemplateManager.Create(name, filterSet, null);
        }

        public static Template Create(string name, FilterSetBase[] filterSets)
        {
            return Create(name, filterSets, null);
        }

        public static Template Create(string name, FilterSetBase filterSet, Func<Template, CollisionAction> collisionAction)
        {
            var collision = (TemplateManager.ByLocalizedName(name) ?? TemplateManager.ByName(name));
            if (collision != null)
            {
                if (collisionAction == null)
                {
                    throw new InvalidOperationException(Strings.DuplicateName(name));
                }
                
                var action = collisionAction.Invoke(collision);
                switch (action)
                {
                    case CollisionAction.Stop:
                        return null;
                    case CollisionAction.Overwrite:
                        TemplateManager.Delete(collision);
                        break;
                    case CollisionAction.CreateNewName:
                        // Only localized names are checked for the numbered candidates. For
                        // example, with "Audit" and "Audit0" taken, the name becomes "Audit1".
                        name = name + Enumerable.Range(0, TemplateManager._templates.Templates.Count + 1)
                            .First(i => ByLocalizedName(name + i) == null); 
                        break;
                }
            }
            var template = TemplateManager._templates.Create();
            // CopyFrom gives the template both the chosen name and the contents of the policy set.
            template.CopyFrom(filterSet, name);

            return template;
        }

        public static Template Create(string name, FilterSetBase[] filterSets, Func<Template, CollisionAction> collisionAction)
        {
            // The first policy set gives the template its name and full contents, and any clash is
            // handled there; Stop gives null, and nothing is merged. An empty array throws when
            // First is called.
            var template = Create(name, filterSets.First(), collisionAction);
            if (template == null)
            {
                return null;
            }

            foreach (var filterSet in filterSets.Skip(1))
            {
                MergeSettingsFrom(template, filterSet);
            }
            
            return template;
        }

        /// <summary>
        /// Copies only configured settings of other whose definition the template already has;
        /// settings the template lacks are skipped. When several sets are merged in a row, a later
        /// set overwrites values taken from an earlier one for the same definition.
        /// </summary>
        private static void MergeSettingsFrom(Template template, FilterSetBase other)
        {
            foreach (var setting in other.Settings.Values.Where(inst => inst.Configured))
            {
                if (template.Settings.ContainsKey(setting.Definition))
                {
                    var existing = template.Settings[setting.Definition];
                    existing.CopyFrom(setting);
                }
            }
        }

        /// <summary>
        /// Creates a policy set in scope from the template. It throws if any policy set there
        /// already has the name, compared ignoring case.
        /// </summary>
        public static FilterSet Apply(String name, Template template, Scope scope)
        {
            var filterset = scope.FilterSets.FirstOrDefault(fs => fs.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (filterset != null)
            {
                throw new InvalidOperationException(Strings.DuplicateName(name));
            }
            
            var gpoFilterSet = scope.CreateFilterSet();
            gpoFilterSet.CopyFrom(template, name);
            // The new policy set is given the largest possible Priority value.
            gpoFilterSet.Priority = Int32.MaxValue;

            return gpoFilterSet;
        }
        
        public static void Delete(params Template[] templates)
        {
            TemplateManager._templates.Delete(templates);
        }

        /// <summary>
        /// The metadata key that Export writes under and DeserializeTemplates reads from; both must
        /// use the same string.
        /// </summary>
        internal const string TemplateMetaData = "SerializedTemplates";

        /// <summary>
        /// The same flag combination is used when loading in Import and when saving in Export.
        /// </summary>
        internal static int TemplateDocumentFlags
        {
            get
            {
				return
					(int)(GPFDocumentFlags.gpfKeepTouched |
					GPFDocumentFlags.gpfFilteringUIWriteSearchesWithoutFilters);
        	}
		}
		
        private static Template ByLocalizedName(string name)
        {
            return TemplateManager._templates.Templates.FirstOrDefault(t => t.LocalizedName.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private static Template ByName(string name)
        {
            var template = TemplateManager._templates.Templates.FirstOrDefault(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            // A name match counts only for read-only templates; for editable ones null is
            // returned.
            return template != null && template.ReadOnly ? template : null;
        }

        private static DataContractSerializer _serializer;
        /// <summary>
        /// The serializer is created on first use and reused after that; it is built for a sequence
        /// of SerializedTemplate.
        /// </summary>
        private static DataContractSerializer Serializer
        {
            get 
            {
                if(TemplateManager._serializer == null)
                {
                    TemplateManager._serializer = new DataContractSerializer(typeof(IEnumerable<SerializedTemplate>));
                }
                return TemplateManager._serializer;
            }
        }

        internal static SerializedTemplate[] DeserializeTemplates(IGPFDocument doc)
        {
            using (var resources = new ComDisposer())
            {
                // The metadata collection and the entry looked up by key are both registered for
                // release. A missing entry yields null and sends the read to the legacy path.
                var metaData = resources.Add(resources.Add(doc.MetaData)[TemplateManager.TemplateMetaData]);
                if(metaData != null)
                {
                    StringReader reader = null;
                    try
                    {
                        // The metadata text is parsed as XML and cast to an array of
                        // SerializedTemplate.
                        reader = new StringReader(metaData.Text);
                        var xmlReader = XmlReader.Create(reader);
                        return (SerializedTemplate[]) TemplateManager.Serializer.ReadObject(xmlReader);
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Dispose();
                        }
                    }
                }
                // A document without the template metadata is read from its groups by
                // LegacyDocumentReader.
                return LegacyDocumentReader.ReadTemplates(resources.Add(doc.Groups));
            }
        }

        /// <summary>
        /// Because of params, several templates can go into one XML string; Export passes exactly
        /// one.
        /// </summary>
        internal static String SerializeTemplate(params Template[] template)
        {
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(builder))
            {
                TemplateManager.Serializer.WriteObject(writer, template.Select(t => new SerializedTemplate(t)));
            }
            return builder.ToString();
        }
    }
}
