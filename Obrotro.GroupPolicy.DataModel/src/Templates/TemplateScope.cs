/*
 * Holds templates drawn from two places: .gpt manifest resources in extension assemblies and .gpt
 * files in a per-user local application data folder. Reading Templates loads them lazily. Refresh
 * re-reads the folder, and Save writes the writable templates back, one document per file name.
 * Both use the _documents cache of open COM documents, and each document is released with
 * ReleaseComObject before it is dropped. Add, Delete and Save use _templates directly, so
 * Templates must be read before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;
using ScriptingLib;

namespace Obrotro.GroupPolicy.DataModel.Templates
{
    /// <summary>
    /// A container of templates.
    /// </summary>
    public class TemplateScope : IScope
    {
        /// <summary>
        /// Null until the Templates getter first calls LoadTemplates; Refresh does nothing while it
        /// is null.
        /// </summary>
        private FilterSetCollection<Template> _templates;
        /// <summary>
        /// Keyed by bare file name relative to TemplateDirectory, not full path; Save briefly
        /// stores null for a key before LoadDocument fills it again.
        /// </summary>
        private readonly Dictionary<string, IGPFDocument> _documents = new Dictionary<string, IGPFDocument>();

        /// <summary>
        /// Resolved once per process, under the current user's local application data folder.
        /// </summary>
        private static readonly string TemplateDirectory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            @"Obrotro\GroupPolicy\Templates");

        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of <see cref="TemplateScope"/>.
        /// </summary>
        internal TemplateScope()
        {
            // A child container keeps these registrations local to this scope, while parent
            // registrations such as IGPF and ExtensionAssemblies still resolve through it.
            _container = GpoModelContainer.GetContainer().CreateChildContainer();
            _container.RegisterInstance<IScope>(this);
            var token = new VersionToken();
            // Every version is enabled; SupportedVersions returns this same token.
            token.EnableAll();
            _container.RegisterInstance(token);
            // A template holds both phases, so its filter collection offers the filters of both.
            _container.RegisterInstance(Phase.Both);
        }

        /// <summary>
        /// Gets the collection of templates defined for the computer.
        /// </summary>
        /// <returns>A collection of templates.</returns>
        public ReadOnlyTransactionalCollection<Template> Templates
        {
            get
            {
                // Only the first read loads; later reads wrap the same collection in a new
                // read-only view.
                if (_templates == null)
                {
                    _templates = LoadTemplates();
                }

                return new ReadOnlyTransactionalCollection<Template>(_templates);
            }
        }

        /// <summary>
        /// Gets the versions that are supported by this container.
        /// </summary>
        public VersionToken SupportedVersions
        {
            get { return _container.Resolve<VersionToken>(); }
        }

        /// <summary>
        /// The template is bound to this scope's container but not added; Add puts it in the
        /// collection.
        /// </summary>
        internal Template Create()
        {
            return new Template(_container);
        }

        internal void Add(Template toCreate)
        {
            _templates.Add(toCreate);
        }

        internal void Delete(IEnumerable<Template> toDelete)
        {
            // The whole set is checked before anything is removed, so a single read-only template
            // rejects the delete and leaves the collection unchanged.
            var readOnly = toDelete.FirstOrDefault(t => t.ReadOnly);
            if (readOnly != null)
            {
                throw new InvalidOperationException(Resources.Strings.DeleteReadOnlyTemplate(readOnly.Name));
            }

            foreach (var template in toDelete)
            {
                _templates.Remove(template);
            }
        }

        /// <summary>
        /// Reloads the user templates from the template directory.
        /// </summary>
        public void Refresh(bool force)
        {
            // Nothing happens before the first load or when force is false.
            if (_templates == null || !force)
                return;

            // The cache is released and emptied so that LoadDocument re-reads every file from
            // disk.
            foreach (var doc in _documents.Values)
                if (Marshal.IsComObject(doc))
                    Marshal.ReleaseComObject(doc);

            _documents.Clear();

            // Starts as every writable template. Each one matched by name on disk is struck off,
            // and whatever is left is removed at the end.
            var list = new List<Template>(_templates.Where(t => !t.ReadOnly));
            // If the folder is missing, nothing is matched and every writable template is removed
            // below; read-only templates stay.
            try
            {
                var gpf = _container.Resolve<IGPF>();
                // Yields one entry per serialized template in each .gpt file, paired with its file
                // name; LoadDocument caches the document under that name.
                foreach (var group in from fullPath in
                                          Directory.GetFiles(TemplateDirectory, "*.gpt")
                                      select new { full = fullPath, file = Path.GetFileName(fullPath) } into a
                                      let serialization = TemplateManager.DeserializeTemplates(LoadDocument(gpf, a.file, true))
                                      from serialized in serialization
                                      select new { file = a.file, serialized })
                {
                    // Matching ignores case, and a template with a null name never matches. A
                    // match is reloaded in place, so the same object stays in the collection.
                    // Example: with a.gpt defining "Base" and existing templates "Base" and "Old",
                    // Base is updated and Old is removed.
                    var existing = list.FirstOrDefault(
                        t => t.Name != null &&
                            t.Name.Equals(group.serialized.Name, StringComparison.OrdinalIgnoreCase));

                    if (existing == null)
                    {
                        _templates.Add(new Template(_container, group.serialized, group.file));
                    }
                    else
                    {
                        list.Remove(existing);
                        existing.LoadFrom(group.serialized);
                    }
                }
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (FileNotFoundException)
            {
            }

            // These writable templates had no entry on disk.
            foreach (var notFoundInernally in list)
                _templates.Remove(notFoundInernally);
        }

        private FilterSetCollection<Template> LoadTemplates()
        {
            var gpf = _container.Resolve<IGPF>();
            var templates = new FilterSetCollection<Template>();
            // The collection is registered before any template is built, so anything that resolves
            // FilterSetCollection<Template> from this container gets this instance.
            _container.RegisterInstance(templates);
            IEnumerable<Template> templatesI;
            IEnumerable<Template> templatesII;
            using (var com = new ComDisposer())
            {
                // The query is lazy, so it must be enumerated inside the using block while
                // ComDisposer still holds the resource documents. It loads every manifest resource
                // ending in .gpt, in any case, from every extension assembly.
                templatesI = from asm in _container.Resolve<ExtensionAssemblies>()
                             from resource in asm.GetManifestResourceNames()
                             select new { asm, resource } into a
                             where a.resource.EndsWith(".gpt", StringComparison.OrdinalIgnoreCase)
                             from serialized in
                                 TemplateManager.DeserializeTemplates(com.Add(
                                 LoadDocument(gpf, a.asm.GetManifestResourceStream(a.resource))))
                             select new Template(_container, serialized, a.asm);

                foreach (var template in templatesI)
                    templates.Add(template);
            }


            // A missing folder leaves only the assembly templates. A missing file stops the loop,
            // but templates already added are kept.
            try
            {
                // User files go through the cached LoadDocument, so their documents stay in
                // _documents for Refresh and Save, unlike the resource documents.
                templatesII = from fullPath in
                                  Directory.GetFiles(TemplateDirectory, "*.gpt")
                              select new { full = fullPath, file = Path.GetFileName(fullPath) } into a
                              from serialized in TemplateManager.DeserializeTemplates(LoadDocument(gpf, a.file, true))
                              select new Template(_container, serialized, a.file);

                foreach (var template in templatesII)
                    templates.Add(template);
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (FileNotFoundException)
            {
            }

            return templates;
        }

        /// <summary>
        /// Wraps the stream for COM and loads a new document from it; the caller owns the result.
        /// </summary>
        private static IGPFDocument LoadDocument(IGPF gpf, Stream stream)
        {
            // Document creation and loading are serialized on the IGPF instance.
            lock (gpf)
            {
                var token = new ComStream(stream);
                var doc = gpf.CreateDocument(GPFDocumentTarget.LocalGPO);
                doc.Load(token, string.Empty, StreamDocumentFlags);
                return doc;
            }
        }

        /// <summary>
        /// Flags for documents loaded from streams, distinct from
        /// TemplateManager.TemplateDocumentFlags used for files.
        /// </summary>
        private static int StreamDocumentFlags
        {
            get { return 0x10260; }
        }

        /// <summary>
        /// Returns the cached document when there is one. Otherwise it creates a document, loads it
        /// from TemplateDirectory when load is true, and caches it. A missing file or folder gives
        /// an empty new document instead of an exception.
        /// </summary>
        private IGPFDocument LoadDocument(IGPF gpf, string file, bool load)
        {
            var doc = _documents.ValueOrDefault(file);
            if (doc != null)
                return doc;

            lock (gpf)
            {
                try
                {
                    doc = gpf.CreateDocument(GPFDocumentTarget.LocalGPO);
                    if (load)
                        doc.Load(TemplateDirectory, file, TemplateManager.TemplateDocumentFlags);
                }
                catch (FileNotFoundException)
                {
                    doc = gpf.CreateDocument(GPFDocumentTarget.LocalGPO);
                }
                catch (DirectoryNotFoundException)
                {
                    doc = gpf.CreateDocument(GPFDocumentTarget.LocalGPO);
                }
                _documents[file] = doc;
                return doc;
            }
        }

        /// <summary>
        /// Saves the user templates to the template directory.
        /// </summary>
        public void Save()
        {
            // Writable templates are grouped by FileName, and each group becomes one file.
            var gpf = _container.Resolve<IGPF>();
            var groups = _templates.Where(template => !template.ReadOnly).GroupBy(template => template.FileName).ToArray();

            #region Delete existing files #####################################
            // A cached document whose file no longer has any writable template is released and its
            // file deleted. Example: cache {a.gpt, b.gpt} and groups {a.gpt} delete b.gpt. Files
            // never loaded into the cache are left alone.
            foreach (var name in _documents.Keys.Except(groups.Select(g => g.Key)).ToArray())
            {
                if (Marshal.IsComObject(_documents[name]))
                    Marshal.ReleaseComObject(_documents[name]);
                _documents.Remove(name);
                File.Delete(Path.Combine(TemplateDirectory, name));
            }


            // The folder is created only when there is something to write.
            if (groups.Any() && !Directory.Exists(TemplateDirectory))
            {
                Directory.CreateDirectory(TemplateDirectory);
            }
            #endregion

            #region Save individually ##########################################

            // Each target file gets a fresh empty document. The old one is released and set to
            // null, so LoadDocument with load false creates a new one and files are rewritten
            // whole, not merged.
            foreach (var file in groups.Select(g=>g.Key))
            {
                var existing = _documents.ValueOrDefault(file);
                if (existing != null)
                {
                    if (Marshal.IsComObject(existing))
                        Marshal.ReleaseComObject(existing);
                    _documents[file] = null;
                }

                LoadDocument(gpf, file, false);
            }

            // Pairs each group's templates with the document now cached for its file and groups
            // them by that document, giving one SaveDocument call per file.
            foreach (var group in from a in
                                      from g in groups
                                      select new
                                      {
                                          g,
                                          doc = _documents.ValueOrDefault(g.Key)
                                      }
                                  from template in a.g
                                  select new { a, template } into a
                                  group a.template by a.a.doc)
            {
                SaveDocument(gpf, group.Key, group.ToArray());
            }
            #endregion
        }

        /// <summary>
        /// The templates must be non-empty and share one FileName, because the first template's
        /// name picks the file; Save's grouping ensures both.
        /// </summary>
        private static void SaveDocument(IGPF gpf, IGPFDocument doc, Template[] templates)
        {
            using (var com = new ComDisposer())
            {
                doc.Namespace = "Obrotro.Policy.Templates";
                doc.CreateMetaData(com, "Version", Scope.CurrentVersion.ToString());
                doc.CreateMetaData(com, "SerializedTemplates", TemplateManager.SerializeTemplate(templates));
                bool validationSucceeded;
                lock (gpf)
                {
                    // The save runs before the validation result is checked, so a document that
                    // fails validation is still written and then InvalidOperationException is
                    // raised.
                    validationSucceeded = Log.Dump(com.Add(doc.Validate()), "Save::Validate");
                    com.Add(doc.Save(TemplateDirectory, templates.First().FileName, TemplateManager.TemplateDocumentFlags));
                    if (!validationSucceeded)
                        throw new InvalidOperationException("Validation failed");
                }
            }
        }
    }
}
