/*
 * Implements a PowerShell navigation and property provider over policy scopes and the template
 * store. Every operation goes through Run, which sets the thread-static current provider, turns
 * exceptions into error records, and returns a fallback. Reads and writes both walk the model with
 * a ModelVisitor. Walk splits the path, refreshes the drive on write walks, and descends from the
 * drive into scopes, policies, settings and filters. Handlers set on the visitor receive each
 * matching node. Write operations first collect their targets, then change them, and the visitor's
 * finish action saves the scopes the walk passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Provider;
using System.Reflection;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.PowerShellProvider.Copy;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;
using Obrotro.GroupPolicy.Schema.GpoDescriptors;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    /// <summary>
    /// The policy store as a drive: \Computer|User\policy\Settings\category...\setting and
    /// \Computer|User\policy\Filters\type\filter, or \template\... on the template drive. Drives
    /// are mounted through the descriptors of Obrotro.GroupPolicy.Schema.GpoDescriptors. Wildcards
    /// are matched while walking the model, so the provider expands them itself.
    /// </summary>
    [CmdletProvider("ObrotroGroupPolicy", ProviderCapabilities.Filter | ProviderCapabilities.Include |
        ProviderCapabilities.Exclude | ProviderCapabilities.ShouldProcess | ProviderCapabilities.ExpandWildcards)]
    public class Provider : NavigationCmdletProvider, IPropertyCmdletProvider, ICmdletProviderSupportsHelp
    {
        /// <summary>
        /// PowerShell makes a provider instance per call; the copy handlers reach the one at work
        /// through IsContainer.
        /// </summary>
        [ThreadStatic]
        private static Provider _current;

        /// <summary>
        /// Filled on first use of DescriptorTypes and shared by all provider instances.
        /// </summary>
        private static Type[] _descriptorTypes;

        #region Drives

        protected override ProviderInfo Start(ProviderInfo providerInfo)
        {
            // State names such as "Allowed" convert to the setting enums from here on.
            EnumerationMap.RegisterAllConverters();
            return providerInfo;
        }

        protected override Collection<PSDriveInfo> InitializeDefaultDrives()
        {
            var drives = new Collection<PSDriveInfo>();
            foreach (var type in DescriptorTypes)
            {
                // A descriptor type may offer InitializeDefaultDrives; a null result adds no
                // drives for that type.
                var defaults = InvokeOptional(type, "InitializeDefaultDrives") as IEnumerable;
                if (defaults == null)
                    continue;

                foreach (RuntimeDefinedParameterDictionary parameters in defaults)
                {
                    try
                    {
                        // Name becomes the drive name and is removed, so the descriptor's
                        // constructor sees only its own parameters.
                        var name = (string)parameters["Name"].Value;
                        parameters.Remove("Name");
                        drives.Add(new PolicyDriveInfo(new PSDriveInfo(name, ProviderInfo, @"\", string.Empty, null), CreateDescriptor(type, parameters)));
                    }
                    catch (Exception e)
                    {
                        // A default drive that cannot be made is left out.
                        WriteDebug(e.Message);
                    }
                }
            }

            // The Templates drive is always added, last, even when no descriptor types exist.
            drives.Add(new PolicyDriveInfo(new PSDriveInfo("Templates", ProviderInfo, @"\", string.Empty, null), TemplateManager.LoadTemplates()));
            return drives;
        }

        /// <summary>
        /// The parameters of every descriptor, one per name; a name several descriptors share
        /// (-User, -Xml) carries each one's parameter set.
        /// </summary>
        protected override object NewDriveDynamicParameters()
        {
            var merged = new RuntimeDefinedParameterDictionary();
            foreach (var parameters in DescriptorTypes.Select(CreateParameters).Where(p => p != null))
            {
                foreach (var parameter in parameters.Values)
                {
                    RuntimeDefinedParameter existing;
                    // For a shared name, only the ParameterAttributes of later descriptors are
                    // added to the first one's parameter, so its type wins. A -User parameter in
                    // two descriptors ends up with two parameter sets.
                    if (merged.TryGetValue(parameter.Name, out existing))
                    {
                        foreach (var attribute in parameter.Attributes.OfType<ParameterAttribute>())
                        {
                            existing.Attributes.Add(attribute);
                        }
                    }
                    else
                    {
                        merged.Add(parameter.Name, parameter);
                    }
                }
            }
            return merged;
        }

        /// <summary>
        /// The descriptor is the one a given parameter belongs to alone; with none, the drive
        /// shows the template store.
        /// </summary>
        protected override PSDriveInfo NewDrive(PSDriveInfo drive)
        {
            // Drives built by InitializeDefaultDrives already carry their descriptor and pass
            // through unchanged.
            if (drive is PolicyDriveInfo)
                return drive;

            try
            {
                var bound = DynamicParameters as RuntimeDefinedParameterDictionary;
                // Only parameters the user actually set take part in choosing a descriptor.
                var given = bound == null ? new RuntimeDefinedParameter[0] : bound.Values.Where(p => p.IsSet).ToArray();
                // Fresh parameter dictionaries per descriptor, so the values can be copied into
                // the chosen one without touching the others.
                var candidates = DescriptorTypes.Select(t => new { Type = t, Parameters = CreateParameters(t) })
                                                .Where(c => c.Parameters != null)
                                                .ToArray();
                var names = candidates.SelectMany(c => c.Parameters.Values.Select(p => p.Name)).ToArray();
                // A descriptor is chosen by a given parameter whose name occurs in exactly one
                // descriptor; the first such type wins. With A{Path,Xml} and B{Server,Xml},
                // -Server -Xml picks B, while -Xml alone picks none.
                var selected = candidates.FirstOrDefault(c => c.Parameters.Values.Any(p => names.Count(n => n == p.Name) == 1 && given.Any(g => g.Name == p.Name)));

                if (selected == null)
                    return new PolicyDriveInfo(drive, TemplateManager.LoadTemplates());

                // Given parameters that the selected descriptor lacks are ignored.
                foreach (var parameter in given)
                {
                    var fresh = selected.Parameters.Values.FirstOrDefault(p => p.Name == parameter.Name);
                    if (fresh != null)
                    {
                        fresh.Value = parameter.Value;
                        fresh.IsSet = true;
                    }
                }
                return new PolicyDriveInfo(drive, CreateDescriptor(selected.Type, selected.Parameters));
            }
            catch (Exception e)
            {
                // Failures become an error record on the drive name, and null is returned.
                WriteError(ErrorFor(e, drive.Name));
                return null;
            }
        }

        protected override PSDriveInfo RemoveDrive(PSDriveInfo drive)
        {
            // Removal is always accepted and needs no cleanup.
            return drive;
        }

        /// <summary>
        /// Public classes of the descriptor namespace, in the schema assembly or an extension, that
        /// have CreateParameters() and a constructor taking the bound parameters.
        /// </summary>
        private static IEnumerable<Type> DescriptorTypes
        {
            get
            {
                // The schema assembly comes first, so on a full-name clash across assemblies its
                // type is the one kept.
                return _descriptorTypes ?? (_descriptorTypes =
                    new[] { typeof(IDescriptor).Assembly }.Concat(ExtensionAssemblies.Assemblies)
                        .SelectMany(a => a.GetExportedTypes())
                        .Where(t => t.IsClass && !t.IsAbstract && t.Namespace == typeof(IDescriptor).Namespace)
                        .Where(t => t.GetMethod("CreateParameters", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null) != null)
                        .Where(t => t.GetConstructor(new[] { typeof(RuntimeDefinedParameterDictionary) }) != null)
                        .GroupBy(t => t.FullName)
                        .Select(g => g.First())
                        .ToArray());
            }
        }

        private static RuntimeDefinedParameterDictionary CreateParameters(Type descriptorType)
        {
            // Null when the type has no CreateParameters or it returns something else.
            return InvokeOptional(descriptorType, "CreateParameters") as RuntimeDefinedParameterDictionary;
        }

        private static object CreateDescriptor(Type descriptorType, RuntimeDefinedParameterDictionary parameters)
        {
            try
            {
                return Activator.CreateInstance(descriptorType, new object[] { parameters });
            }
            catch (TargetInvocationException e)
            {
                // The constructor's own exception is rethrown, so ErrorFor categorises it rather
                // than TargetInvocationException.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Calls the public method of that name and argument count on the object (or, given a
        /// type, the static one); null when there is none.
        /// </summary>
        internal static object InvokeOptional(object target, string name, params object[] arguments)
        {
            var type = target as Type ?? target.GetType();
            // The first public method with that name and argument count wins; parameter types are
            // not compared.
            var method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                             .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
            if (method == null)
                return null;

            try
            {
                return method.Invoke(method.IsStatic ? null : target, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        #endregion

        #region Walking

        private static Queue<string> SplitPath(string path)
        {
            // Both separators split and empty segments vanish: "\Computer\\p" and "/Computer/p"
            // give the same two segments, and null gives none.
            return new Queue<string>((path ?? string.Empty).Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private PolicyDriveInfo Drive(string path)
        {
            // A drive that is not a PolicyDriveInfo gets an error and a null result, and callers
            // stop.
            var drive = PSDriveInfo as PolicyDriveInfo;
            if (drive == null)
            {
                WriteError(new ErrorRecord(new System.Management.Automation.DriveNotFoundException(Strings.ErrorDriveNotFound(PSDriveInfo != null ? PSDriveInfo.Name : path)), "ErrorDriveNotFound", ErrorCategory.ObjectNotFound, path));
            }
            return drive;
        }

        private void Walk(string path, ModelVisitor visitor)
        {
            Walk(path, SplitPath(path), visitor);
        }

        private void Walk(string path, Queue<string> queue, ModelVisitor visitor)
        {
            var drive = Drive(path);
            if (drive == null)
                return;

            // Write walks refresh the drive first, so they act on the current document.
            if (!visitor.ReadOnly)
            {
                drive.Refresh();
            }
            // The drive's versions travel with the visitor, and version checks below, such as the
            // filter type listing, read them.
            visitor.SupportedVersions = drive.SupportedVersions;

            // The template drive is walked entirely by the template store.
            if (drive.Templates != null)
            {
                drive.Templates.ResolvePath(@"\", queue, visitor);
                return;
            }

            if (queue.Count == 0)
            {
                Utilities.Process(@"\", string.Empty, visitor, drive, string.Empty);

                if (!visitor.Recurse)
                    return;

                queue.Enqueue("*");
            }

            // Only the sides the descriptor provided exist; the first segment is matched against
            // their phase element names.
            foreach (var scope in queue.Filter(drive.Scopes.Select(s => new KeyValuePair<string, Scope>(PathElements.PhaseToElement[s.Key], s.Value))))
            {
                scope.ResolvePath(@"\", new Queue<string>(queue), visitor);
            }
        }

        /// <summary>
        /// Writes fail with ItemNotFound when nothing matched, and save the scopes they passed.
        /// </summary>
        private ModelVisitor CreateVisitor(ResolvePathTarget target, bool readOnly, string path)
        {
            // Include and Exclude come from the running cmdlet.
            var visitor = new ModelVisitor(this, target, Include, Exclude) { ReadOnly = readOnly };
            visitor.FinishedAction = (matched, scopes) =>
            {
                // With nothing matched, the walk's end raises ItemNotFoundException for the
                // original path.
                if (!matched)
                    throw new ItemNotFoundException(path);

                if (visitor.AutoWriteBack)
                {
                    // The scopes the walk recorded are saved, once each.
                    Save(scopes.Select(s => s.Value));
                }
            };
            return visitor;
        }

        /// <summary>
        /// A write visitor only collects the matching items; the operation acts on them after the
        /// walk, so that it does not change the collections being walked.
        /// </summary>
        private ModelVisitor CreateWriteVisitor(string path, string action, List<KeyValuePair<string, object>> targets)
        {
            var visitor = CreateVisitor(ResolvePathTarget.ModelObject, false, path);
            visitor.AutoWriteBack = true;
            visitor.ShouldProcessAction = action;
            // Records path and object in walk order, changing nothing, and returns true.
            visitor.DefaultHandler = (o, p) =>
            {
                targets.Add(new KeyValuePair<string, object>(p, o));
                return true;
            };
            return visitor;
        }

        private void Save(IEnumerable<IScope> scopes)
        {
            // Null entries, such as ScopeOf results on unknown paths, are skipped, and Distinct
            // saves a scope reached twice only once.
            foreach (var scope in scopes.Where(s => s != null).Distinct())
            {
                WriteVerbose(Strings.VerboseSaving);
                var watch = Stopwatch.StartNew();
                scope.Save();
                WriteVerbose(Strings.VerboseSavingFinished(watch.ElapsedMilliseconds));
            }
        }

        private bool Matches(Queue<string> queue, string path, Action<ModelVisitor> prepare)
        {
            var found = false;
            // A read-only walk with item filtering off.
            var visitor = CreateVisitor(ResolvePathTarget.ModelObject, true, path);
            visitor.FilterItems = false;
            visitor.DefaultHandler = (o, p) => true;
            // Replaces CreateVisitor's throwing finish action, so no match gives false instead of
            // an error.
            visitor.FinishedAction = (matched, scopes) => found = matched;
            // Lets a caller add typed handlers, as IsItemContainer does.
            prepare(visitor);
            try
            {
                // A segment below a leaf, such as a filter, throws FileNotFoundException, which
                // counts as no match.
                Walk(path, queue, visitor);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            visitor.Finished();
            return found;
        }

        /// <summary>
        /// The model object at the path; the first one when the path holds wildcards.
        /// </summary>
        internal object GetMatchingObject(string path)
        {
            object result = null;
            var found = false;
            var visitor = CreateVisitor(ResolvePathTarget.ModelObject, true, path);
            visitor.FilterItems = false;
            // Keeps only the first object, though the walk still visits all matches.
            visitor.DefaultHandler = (o, p) =>
            {
                if (!found)
                {
                    result = o;
                    found = true;
                }
                return true;
            };
            Walk(path, visitor);

            // Finished is never called here, so the missing case surfaces as
            // FileNotFoundException, which several callers catch.
            if (!found)
                throw new FileNotFoundException(null, path);

            return result;
        }

        internal IScope ScopeOf(string path)
        {
            var drive = PSDriveInfo as PolicyDriveInfo;
            if (drive == null)
                return null;

            // The template drive's scope is the template store, loaded again on each call.
            if (drive.Templates != null)
                return TemplateManager.LoadTemplates();

            var queue = SplitPath(path);
            GroupPolicy.Utilities.Phase phase;
            Scope scope;
            // The first segment picks the phase: "\User\p" gives the User scope, while "" or an
            // unknown phase gives null.
            if (queue.Count == 0 || !PathElements.ElementToPhase.TryGetValue(queue.Peek(), out phase) || !drive.Scopes.TryGetValue(phase, out scope))
                return null;

            return scope;
        }

        internal static bool IsContainer(string path)
        {
            // Valid only while Run executes on this thread, because _current is set there.
            return _current.IsItemContainer(path);
        }

        /// <summary>
        /// The setting that holds the list, dictionary or entry at the path; null for other nodes.
        /// </summary>
        private SettingInstance SettingAbove(string path)
        {
            string settingPath;
            return SettingAbove(path, out settingPath);
        }

        private SettingInstance SettingAbove(string path, out string settingPath)
        {
            // Climbs from the parent upward, nearest first, with a full walk per step. For
            // ".../s/Values/0", ".../s/Values" is tried before ".../s".
            for (settingPath = Utilities.GetDirectoryName(path); !string.IsNullOrEmpty(settingPath); settingPath = Utilities.GetDirectoryName(settingPath))
            {
                var setting = GetMatchingObject(settingPath) as SettingInstance;
                if (setting != null)
                    return setting;
            }
            return null;
        }

        /// <summary>
        /// The object whose property the list or dictionary at the path is, and that property's
        /// own name; a setting stands for its data object.
        /// </summary>
        private KeyValuePair<object, string> OwnerOf(string path)
        {
            var owner = GetMatchingObject(Utilities.GetDirectoryName(path));
            var setting = owner as SettingInstance;
            if (setting != null)
            {
                // Lists and dictionaries are properties of the setting's data object, not of the
                // setting.
                owner = setting.DataObject;
            }
            var segment = Path.GetFileName(path);
            // Matched case-insensitively against public properties; a segment with no such
            // property makes First throw InvalidOperationException.
            var property = owner.GetType().GetProperties().First(p => p.Name.Equals(segment, StringComparison.OrdinalIgnoreCase));
            return new KeyValuePair<object, string>(owner, property.Name);
        }

        private void Run(string path, Action action)
        {
            Run(path, () =>
            {
                action();
                return true;
            }, false);
        }

        /// <summary>
        /// Every operation runs here: a stop ends it quietly, other failures become errors.
        /// </summary>
        private T Run<T>(string path, Func<T> operation, T failed)
        {
            // The previous value is restored in finally, so a nested Run, as when NewItem calls
            // GetItem, leaves the outer provider current.
            var previous = _current;
            _current = this;
            try
            {
                return operation();
            }
            catch (UserBreakException)
            {
            }
            catch (Exception e) when (!(e is ProviderInvocationException || e is PipelineStoppedException))
            {
                // A stop (UserBreakException) returns the fallback without an error. Provider
                // invocation and pipeline-stopped exceptions propagate unchanged.
                WriteError(ErrorFor(e, path));
            }
            finally
            {
                _current = previous;
            }
            return failed;
        }

        private static ErrorRecord ErrorFor(Exception e, object target)
        {
            ErrorCategory category;
            // Not-found exceptions map to ObjectNotFound, argument and format errors to
            // InvalidArgument, and anything else to InvalidOperation.
            if (e is FileNotFoundException || e is DirectoryNotFoundException || e is ItemNotFoundException)
                category = ErrorCategory.ObjectNotFound;
            else if (e is ArgumentException || e is FormatException)
                category = ErrorCategory.InvalidArgument;
            else
                category = ErrorCategory.InvalidOperation;

            // The error id is the exception's type name.
            return new ErrorRecord(e, e.GetType().Name, category, target);
        }

        #endregion

        #region Items

        protected override bool IsValidPath(string path)
        {
            return Run(path, () =>
            {
                var drive = PSDriveInfo as PolicyDriveInfo;
                if (drive == null)
                    return false;

                var queue = SplitPath(path);
                // The template drive is validated by the template store itself.
                if (drive.Templates != null)
                    return TemplateManager.LoadTemplates().IsValidPath(drive.SupportedVersions, queue);

                if (queue.Count == 0)
                    return true;

                GroupPolicy.Utilities.Phase phase;
                if (!PathElements.ElementToPhase.TryGetValue(queue.Dequeue(), out phase) || !drive.Scopes.ContainsKey(phase))
                    return false;

                if (queue.Count == 0)
                    return true;

                // The policy segment only needs to be a legal file name; the policy need not
                // exist.
                if (queue.Dequeue().IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                    return false;

                // The remainder is checked against the scope's first policy rather than the named
                // one.
                return FilterSetExtensions.IsValidPath(drive.Scopes[phase].FilterSets.First(), drive.SupportedVersions, queue);
            }, false);
        }

        protected override bool ItemExists(string path)
        {
            // True when the walk matches at least one node.
            return Run(path, () => Matches(SplitPath(path), path, v => { }), false);
        }

        protected override bool HasChildItems(string path)
        {
            return Run(path, () =>
            {
                var queue = SplitPath(path);
                // An added "*" makes any child count: "\Computer" is tested as "\Computer\*".
                queue.Enqueue("*");
                return Matches(queue, path, v => { });
            }, false);
        }

        protected override bool IsItemContainer(string path)
        {
            return Run(path, () => Matches(SplitPath(path), path, v =>
            {
                // Phase nodes of templates are strings; a leaf value below a setting is an object
                // of an ignored type.
                v.AssignHandler<string>((s, p) => true);
                v.AssignHandler<FilterNode>((n, p) => false);
                // Objects of ignored types, that is strings and values, and nulls are not
                // containers.
                v.AssignHandler<object>((o, p) => o != null && !o.GetType().IsIgnoredType());
            }), false);
        }

        protected override void GetItem(string path)
        {
            Run(path, () =>
            {
                var visitor = CreateVisitor(ResolvePathTarget.ExternalObject, true, path);
                visitor.DefaultHandler = (o, p) =>
                {
                    // IsContainer runs a separate walk for every item written.
                    WriteItemObject(o, p, IsContainer(p));
                    return true;
                };
                Walk(path, visitor);
                // Raises ItemNotFoundException when nothing matched.
                visitor.Finished();
            });
        }

        protected override void GetChildItems(string path, bool recurse)
        {
            WriteChildren(path, recurse, (o, p) => WriteItemObject(o, p, IsContainer(p)));
        }

        protected override void GetChildNames(string path, ReturnContainers returnContainers)
        {
            // Only the last segment of each path is written as the name.
            WriteChildren(path, false, (o, p) => WriteItemObject(Path.GetFileName(p), p, IsContainer(p)));
        }

        private void WriteChildren(string path, bool recurse, Action<object, string> write)
        {
            Run(path, () =>
            {
                var visitor = CreateVisitor(ResolvePathTarget.ExternalObject, true, path);
                visitor.Recurse = recurse;
                // -Force reveals hidden nodes.
                visitor.IncludeHidden = Force;
                visitor.DefaultHandler = (o, p) =>
                {
                    write(o, p);
                    return true;
                };
                // An empty container is no error.
                visitor.FinishedAction = (matched, scopes) => { };

                var queue = SplitPath(path);
                // An added "*" lists the children rather than the item itself.
                queue.Enqueue("*");
                Walk(path, queue, visitor);
                visitor.Finished();
            });
        }

        protected override object NewItemDynamicParameters(string path, string itemTypeName, object newItemValue)
        {
            return Run(path, () =>
            {
                var parentPath = Utilities.GetDirectoryName(path);
                object parent;
                try
                {
                    parent = GetMatchingObject(parentPath);
                }
                catch (FileNotFoundException)
                {
                    // A missing parent yields no dynamic parameters rather than an error.
                    return null;
                }
                catch (DirectoryNotFoundException)
                {
                    return null;
                }

                var collection = parent as FilterCollection;
                if (collection != null)
                {
                    var definition = collection.AvailableFilters.FirstOrDefault(d => d.Name.Equals(itemTypeName, StringComparison.OrdinalIgnoreCase));
                    // The parameter object of the definition that -ItemType names, or null for an
                    // unknown type.
                    return definition == null ? null : Activator.CreateInstance(definition.DynamicParameters);
                }

                var filterType = parent as FilterType;
                if (filterType != null)
                    return Activator.CreateInstance(filterType.Attribute.DynamicParameters);

                if (parent is IList || parent is IDictionary)
                {
                    var owner = OwnerOf(parentPath);
                    // Looks up a three-argument NewItemDynamicParameters on the owner's type,
                    // passing the property name.
                    return InvokeOptional(owner.Key.GetType(), "NewItemDynamicParameters", owner.Value, itemTypeName, newItemValue);
                }

                return null;
            }, null);
        }

        /// <summary>
        /// Creates a template, a policy (empty, copied from -Value, or from a template), a filter
        /// of -ItemType, or an entry of a setting's list or dictionary.
        /// </summary>
        protected override void NewItem(string path, string itemTypeName, object newItemValue)
        {
            Run(path, () =>
            {
                var drive = Drive(path);
                if (drive == null)
                    return;

                // Refreshed before ShouldProcess, so the name checks below see current data.
                drive.Refresh();
                if (!ShouldProcess(path, "New-Item"))
                    return;

                var name = SplitPath(path).LastOrDefault();
                // Unwrapped so that a FilterSet or Template from Get-Item is recognised by its
                // type.
                var value = Utilities.UnwrapPSObject(newItemValue);
                var parentPath = Utilities.GetDirectoryName(path);
                var parent = GetMatchingObject(parentPath);
                var newPath = Path.Combine(parentPath, name ?? string.Empty);

                if (parent is TemplateScope)
                {
                    // Template names are unique case-insensitively.
                    CheckNewName(name, ((TemplateScope)parent).Templates.Any(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase)));
                    Template template;
                    if (value == null)
                        template = TemplateManager.Create(name);
                    else if (value is FilterSetBase)
                        template = TemplateManager.Create(name, (FilterSetBase)value);
                    else
                        throw new ArgumentException(Strings.ErrorNewItemInvalidValueFilterSet);
                    template.Commit();
                }
                else if (parent is Scope)
                {
                    var scope = (Scope)parent;
                    // Policy names are unique within the scope, case-insensitively.
                    CheckNewName(name, scope.FilterSets.Any(fs => fs.Name.Equals(name, StringComparison.OrdinalIgnoreCase)));
                    if (value == null)
                        scope.CreateFilterSet(name);
                    else if (value is FilterSet)
                        scope.CreateFilterSet(name).CopyFrom((FilterSet)value, name);
                    else if (value is Template)
                        TemplateManager.Apply(name, (Template)value, scope).Commit();
                    else
                        throw new ArgumentException(Strings.ErrorNewItemInvalidValueFilterSet);
                }
                else if (parent is FilterCollection || parent is FilterType)
                {
                    // A filter lands under its type folder, so the path to show differs from
                    // parent plus name.
                    newPath = NewFilter(parent, parentPath, name, itemTypeName, value);
                }
                else if (parent is IList || parent is IDictionary)
                {
                    newPath = NewEntry(parent, parentPath, name, itemTypeName, value);
                    // Adding an entry marks the owning setting configured.
                    SettingAbove(path).SetConfigured();
                }
                else
                {
                    throw new PSNotSupportedException();
                }

                // Echoes the new item, then saves the scope the path lies in, or the template
                // store on the template drive.
                GetItem(newPath);
                Save(new[] { ScopeOf(path) });
            });
        }

        private string NewFilter(object parent, string parentPath, string name, string itemTypeName, object value)
        {
            var filterType = parent as FilterType;
            // A type folder brings its own definition; the Filters folder needs -ItemType.
            var collection = filterType != null ? filterType.ParentCollection : (FilterCollection)parent;
            FilterDefinition definition;
            if (filterType != null)
            {
                definition = filterType.Attribute;
            }
            else
            {
                if (string.IsNullOrEmpty(itemTypeName))
                    throw new ArgumentException(Strings.ErrorNewItemItemTypeNotSet);

                definition = collection.AvailableFilters.FirstOrDefault(d => d.Name.Equals(itemTypeName, StringComparison.OrdinalIgnoreCase));
                if (definition == null)
                    throw new ArgumentException(Strings.ErrorNewItemUnknownFilterType(string.Join(", ", collection.AvailableFilters.Select(d => d.Name))));
            }

            // Filter names are unique across the whole collection, not only within one type.
            CheckNewName(name, collection.Any(n => n.Filter.Name.Equals(name, StringComparison.OrdinalIgnoreCase)));

            // -Value goes to the parameter property marked as the filter's value.
            var parameters = DynamicParameters ?? Activator.CreateInstance(definition.DynamicParameters);
            if (value != null)
            {
                // The first parameter property marked FilterValueParameter receives -Value.
                var property = parameters.GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(FilterValueParameterAttribute), true));
                if (property == null)
                    throw new ArgumentException(Strings.ErrorNewItemInvalidValueFilter);

                try
                {
                    property.SetValue(parameters, property.PropertyType.Convert(value), null);
                }
                catch (Exception e)
                {
                    // A conversion or setter failure becomes ArgumentException, reported as
                    // InvalidArgument.
                    throw new ArgumentException(Strings.ErrorNewItemInvalidValueFilter, e);
                }
            }

            collection.Add(name, definition.Name, parameters);
            // For parent "\C\p\Filters", name f and type T, the new path is "\C\p\Filters\T\f".
            return filterType != null ? Path.Combine(parentPath, name) : Path.Combine(parentPath, definition.Name, name);
        }

        /// <summary>
        /// The object owning the list or dictionary may build the entry (CreateNewItem); else the
        /// entry is -Value, or the name. A list entry is appended.
        /// </summary>
        private string NewEntry(object parent, string parentPath, string name, string itemTypeName, object value)
        {
            var owner = OwnerOf(parentPath);
            // CreateNewItem is called on the owner with the property name, the name, the type,
            // -Value and the bound parameters.
            var item = InvokeOptional(owner.Key, "CreateNewItem", owner.Value, name, itemTypeName, value, DynamicParameters as RuntimeDefinedParameterDictionary)
                       ?? value ?? name;

            var dictionary = parent as IDictionary;
            if (dictionary != null)
            {
                // Keys are checked by the given name before the add converts it.
                if (dictionary.ContainsKey(name))
                    throw new ArgumentException(Strings.ErrorItemExists(name));

                dictionary.ConvertAndAdd(name, item);
                return Path.Combine(parentPath, name);
            }

            var list = (IList)parent;
            ListExtensions.InsertPSObject(list, list.Count, item);
            // Entries always append; with three items the new entry's path ends in "3".
            return Path.Combine(parentPath, ListExtensions.ExternalIndex(list.Count - 1));
        }

        private static void CheckNewName(string name, bool taken)
        {
            // The name is checked before uniqueness: an empty name or one with an invalid
            // file-name character fails first.
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                throw new ArgumentException(Strings.ErrorNewItemInvalidName);

            if (taken)
                throw new ArgumentException(Strings.ErrorItemExists(name));
        }

        protected override void RemoveItem(string path, bool recurse)
        {
            Run(path, () =>
            {
                var targets = new List<KeyValuePair<string, object>>();
                var visitor = CreateWriteVisitor(path, "Remove-Item", targets);
                Walk(path, visitor);

                // Walked in ascending index order; removing from the end keeps the remaining list
                // indexes valid.
                foreach (var target in Enumerable.Reverse(targets))
                {
                    // With list [a,b,c] and targets "0" and "2", index 2 goes first, then 0; in
                    // forward order c would shift to 1.
                    Remove(target.Key, target.Value);
                }
                // Runs after the removals, so it saves the changed scopes or reports that nothing
                // matched.
                visitor.Finished();
            });
        }

        private void Remove(string path, object target)
        {
            var filterSet = target as FilterSet;
            if (filterSet != null)
            {
                // An unfiltered policy cannot be removed.
                if (filterSet.IsUnfiltered)
                    throw new InvalidOperationException(Strings.ErrorRemoveItemUnfiltered);

                ((Scope)ScopeOf(path)).DeleteFilterSet(filterSet);
                return;
            }

            var template = target as Template;
            if (template != null)
            {
                TemplateManager.Delete(template);
                return;
            }

            // The parent is found by a fresh walk on the parent path.
            var parent = GetMatchingObject(Utilities.GetDirectoryName(path));
            var node = target as FilterNode;
            if (node != null)
            {
                ((FilterType)parent).ParentCollection.Remove(node);
                return;
            }

            var setting = SettingAbove(path);
            var dictionary = parent as IDictionary;
            var list = parent as IList;
            // The segment is converted to the dictionary's key type, or parsed as a list index;
            // both require a setting above the entry.
            if (setting != null && dictionary != null)
                dictionary.Remove(dictionary.GetKeyType().Convert(Path.GetFileName(path)));
            else if (setting != null && list != null)
                list.RemoveAt(ListExtensions.InternalIndex(Path.GetFileName(path)));
            else
                throw new PSNotSupportedException();

            // Reached only when a setting was found, since every other case threw.
            setting.SetConfigured();
        }

        protected override void RenameItem(string path, string newName)
        {
            Run(path, () =>
            {
                var targets = new List<KeyValuePair<string, object>>();
                var visitor = CreateWriteVisitor(path, "Rename-Item", targets);
                Walk(path, visitor);

                // All targets are renamed before Finished saves, then each is echoed under its new
                // name in the same parent.
                foreach (var target in targets)
                {
                    Rename(target.Key, target.Value, newName);
                }
                visitor.Finished();

                foreach (var target in targets)
                {
                    GetItem(Path.Combine(Utilities.GetDirectoryName(target.Key), newName));
                }
            });
        }

        private void Rename(string path, object target, string newName)
        {
            var filterSet = target as FilterSet;
            if (filterSet != null)
            {
                if (filterSet.IsUnfiltered)
                    throw new InvalidOperationException(Strings.ErrorRenameItemUnfiltered);

                // The name changes on an edit copy and takes effect on Commit.
                var mutable = filterSet.BeginEdit();
                mutable.Name = newName;
                mutable.Commit();
                return;
            }

            var template = target as Template;
            if (template != null)
            {
                var mutable = template.BeginEdit();
                mutable.Name = newName;
                mutable.Commit();
                return;
            }

            var node = target as FilterNode;
            if (node != null)
            {
                var copy = node.BeginEdit();
                copy.Filter.Name = newName;
                copy.Commit();
                return;
            }

            var setting = SettingAbove(path);
            var dictionary = GetMatchingObject(Utilities.GetDirectoryName(path)) as IDictionary;
            if (setting == null || dictionary == null)
                throw new PSNotSupportedException();

            // The new key must be free. Renaming "a" to "b" removes "a" and adds its value under
            // "b", converting the key.
            if (dictionary.ContainsKey(newName))
                throw new ArgumentException(Strings.ErrorItemExists(newName));

            var key = dictionary.GetKeyType().Convert(Path.GetFileName(path));
            var value = dictionary[key];
            dictionary.Remove(key);
            dictionary.ConvertAndAdd(newName, value);
            setting.SetConfigured();
        }

        protected override void CopyItem(string path, string copyPath, bool recurse)
        {
            Copy(path, copyPath, false, "Copy-Item");
        }

        protected override void MoveItem(string path, string destination)
        {
            // Move shares Copy, with the move flag set.
            Copy(path, destination, true, "Move-Item");
        }

        /// <summary>
        /// The last segment of the source is a pattern over the children of its parent; the handler
        /// is chosen by the parent's type. The destination lies in the same drive.
        /// </summary>
        private void Copy(string path, string destination, bool move, string action)
        {
            Run(path, () =>
            {
                // The finish action is replaced below, so the visitor's own not-found rule does
                // not apply.
                var visitor = CreateVisitor(ResolvePathTarget.ModelObject, false, path);
                visitor.FilterItems = false;
                visitor.AutoWriteBack = true;
                visitor.ShouldProcessAction = action;
                var context = new CopyContext(this, visitor, path, destination, move);
                var copied = false;

                // FilterCollection is also an IList, so it is tested first.
                visitor.DefaultHandler = (parent, parentPath) =>
                {
                    // The source's parent container reaches the handler; the chosen copy handler
                    // then matches the last segment among its children.
                    if (parent is FilterCollection)
                        copied |= new FilterCopy(context).Copy((FilterCollection)parent, parentPath);
                    else if (parent is FilterType)
                        copied |= new FilterTypeCopy(context).Copy((FilterType)parent, parentPath);
                    else if (parent is Scope)
                        copied |= new FilterSetCopy(context).Copy((Scope)parent, parentPath);
                    else if (parent is IDictionary)
                        copied |= new DictionaryCopy(context).Copy((IDictionary)parent, parentPath);
                    else if (parent is IList)
                        copied |= new ListCopy(context).Copy((IList)parent, parentPath);
                    else
                        ThrowTerminatingError(new ErrorRecord(new ArgumentException(Strings.ErrorCopyInvalidDestination(path, destination)), "ErrorInvalidDestination", ErrorCategory.InvalidArgument, destination));
                    return true;
                };
                visitor.FinishedAction = (matched, scopes) =>
                {
                    // Copied accumulates over every parent the walk matched, and the error comes
                    // only when none copied anything.
                    if (!copied)
                        throw new ItemNotFoundException(path);

                    Save(scopes.Select(s => s.Value));
                };

                // The walk starts at the source's parent, since the handlers need the container.
                Walk(Utilities.GetDirectoryName(path), visitor);
                visitor.Finished();
            });
        }

        #endregion

        #region Properties

        public void GetProperty(string path, Collection<string> providerSpecificPickList)
        {
            Run(path, () =>
            {
                var visitor = CreateVisitor(ResolvePathTarget.ExternalObject, true, path);
                visitor.DefaultHandler = (o, p) =>
                {
                    var item = PSObject.AsPSObject(o);
                    // With no pick list the whole object is written.
                    if (providerSpecificPickList == null || providerSpecificPickList.Count == 0)
                    {
                        WritePropertyObject(item, p);
                        return true;
                    }

                    var result = new PSObject();
                    foreach (var name in providerSpecificPickList)
                    {
                        // Names are patterns. A name matching nothing writes an error, but the
                        // other names are still output.
                        var properties = item.Properties.Match(name);
                        if (properties.Count == 0)
                        {
                            WriteError(new ErrorRecord(new ArgumentException(Strings.ErrorPropertyNotFound(name, p)), "ErrorPropertyNotFound", ErrorCategory.InvalidArgument, p));
                        }
                        foreach (var property in properties)
                        {
                            result.Properties.Add(new PSNoteProperty(property.Name, property.Value));
                        }
                    }
                    WritePropertyObject(result, p);
                    return true;
                };
                Walk(path, visitor);
                visitor.Finished();
            });
        }

        public object GetPropertyDynamicParameters(string path, Collection<string> providerSpecificPickList)
        {
            return null;
        }

        public void SetProperty(string path, PSObject propertyValue)
        {
            Run(path, () =>
            {
                var targets = new List<KeyValuePair<string, object>>();
                var visitor = CreateWriteVisitor(path, "Set-ItemProperty", targets);
                Walk(path, visitor);

                foreach (var target in targets)
                {
                    SetProperties(target.Key, target.Value, propertyValue);
                    // Writes the given values back, not the values the target ends up with.
                    WritePropertyObject(propertyValue, target.Key);
                }
                visitor.Finished();
            });
        }

        public object SetPropertyDynamicParameters(string path, PSObject propertyValue)
        {
            return null;
        }

        /// <summary>
        /// Settings take Comment and their data object's properties (State, Value, Values, ...);
        /// settings, policies, templates and filters are edited and committed. A setting's commit
        /// runs its Validate and, unless State is then Enabled, resets its values to the defaults.
        /// </summary>
        private void SetProperties(string path, object target, PSObject values)
        {
            var setting = target as SettingInstance;
            if (setting != null)
            {
                var edit = setting.BeginEdit();
                foreach (var property in values.Properties)
                {
                    // Comment belongs to the setting; every other name is set on its data object,
                    // and everything is committed together.
                    if (property.Name.Equals("Comment", StringComparison.OrdinalIgnoreCase))
                        edit.Comment = typeof(string).Convert(property.Value) as string;
                    else
                        SetObjectProperty(edit.DataObject, property.Name, property.Value, path);
                }
                edit.Commit();
                return;
            }

            var filterSet = target as FilterSet;
            if (filterSet != null)
            {
                var mutable = filterSet.BeginEdit();
                // Only Description, Enabled and Priority. An unknown name throws before Commit, so
                // nothing of that call is applied.
                SetListedProperties(mutable, values, path, "Description", "Enabled", "Priority");
                mutable.Commit();
                return;
            }

            var template = target as Template;
            if (template != null)
            {
                var mutable = template.BeginEdit();
                SetListedProperties(mutable, values, path, "Description");
                mutable.Commit();
                return;
            }

            var node = target as FilterNode;
            if (node != null)
            {
                var copy = node.BeginEdit();
                foreach (var property in values.Properties)
                {
                    // Any public property of the filter can be set.
                    SetObjectProperty(copy.Filter, property.Name, property.Value, path);
                }
                copy.Commit();
                return;
            }

            string settingPath;
            setting = SettingAbove(path, out settingPath);
            // Nodes that are neither model items nor below a setting cannot be changed.
            if (setting == null)
                throw new InvalidOperationException(Strings.ErrorPropertyReadOnly(Path.GetFileName(path)));

            // The entry is changed at the same path in the setting's edit copy, then committed.
            var settingEdit = setting.BeginEdit();
            // Looked up in the edit copy, so the change lands in what Commit applies.
            target = InEditCopy(settingEdit, settingPath, path);

            // A string or value entry is set through its parent: a dictionary entry's item writes
            // back to the dictionary, a list entry's Value replaces the entry.
            if (target.GetType().IsIgnoredType())
            {
                var parent = InEditCopy(settingEdit, settingPath, Utilities.GetDirectoryName(path));
                var dictionary = parent as IDictionary;
                if (dictionary != null)
                {
                    target = dictionary.ExternalObject(dictionary.GetKeyType().Convert(Path.GetFileName(path)));
                }
                else
                {
                    var list = (IList)parent;
                    var index = ListExtensions.InternalIndex(Path.GetFileName(path));
                    // Only Value is accepted. Path ".../1" with Value "x" turns [a,b] into [a,x],
                    // converting "x" to the element type.
                    foreach (var property in values.Properties)
                    {
                        if (!property.Name.Equals("Value", StringComparison.OrdinalIgnoreCase))
                            throw new ArgumentException(Strings.ErrorPropertyNotFound(property.Name, path));

                        list.RemoveAt(index);
                        ListExtensions.InsertPSObject(list, index, property.Value);
                    }
                    settingEdit.Commit();
                    return;
                }
            }

            // Other entries below a setting take their properties directly.
            foreach (var property in values.Properties)
            {
                SetObjectProperty(target, property.Name, property.Value, path);
            }
            settingEdit.Commit();
        }

        /// <summary>
        /// The object at a path below a setting, found in the setting's edit copy as the walk finds
        /// it in the setting.
        /// </summary>
        private static object InEditCopy(SettingInstance edit, string settingPath, string path)
        {
            object result = null;
            // A provider-less visitor; the walk starts at the setting's data object.
            var visitor = new ModelVisitor(ResolvePathTarget.ModelObject);
            visitor.DefaultHandler = (o, p) =>
            {
                // Keeps the last match, unlike GetMatchingObject, which keeps the first.
                result = o;
                return true;
            };
            // Only the segments after the setting are walked: for settingPath ".../s" and path
            // ".../s/Values/1" they are "Values" and "1".
            edit.DataObject.ResolveSettingItem(null, Utilities.GetDirectoryName(settingPath), Path.GetFileName(settingPath), SplitPath(path.Substring(settingPath.Length)), visitor);
            return result;
        }

        private static void SetListedProperties(object target, PSObject values, string path, params string[] names)
        {
            foreach (var property in values.Properties)
            {
                // Names compare case-insensitively, and the first unknown one throws before any
                // later property is set.
                if (!names.Contains(property.Name, StringComparer.OrdinalIgnoreCase))
                    throw new ArgumentException(Strings.ErrorPropertyNotFound(property.Name, path));

                SetObjectProperty(target, property.Name, property.Value, path);
            }
        }

        /// <summary>
        /// A list property without a setter (e.g. Values) is refilled with the given items.
        /// </summary>
        private static void SetObjectProperty(object target, string name, object value, string path)
        {
            value = Utilities.UnwrapPSObject(value);
            // The first public non-indexer property with that name, compared case-insensitively.
            var property = target.GetType().GetProperties().FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0);
            if (property == null)
                throw new ArgumentException(Strings.ErrorPropertyNotFound(name, path));

            if (property.GetSetMethod() != null)
            {
                try
                {
                    // The value is converted to the property type before the setter runs.
                    property.SetValue(target, property.PropertyType.Convert(value), null);
                }
                catch (TargetInvocationException e)
                {
                    // The setter's own refusal, not the reflection wrapper.
                    throw e.InnerException;
                }
                return;
            }

            var list = property.GetValue(target, null) as IList;
            if (list == null)
                throw new InvalidOperationException(Strings.ErrorPropertyReadOnly(property.Name));

            list.Clear();
            // A string is one item, not its characters, and a single non-enumerable value becomes
            // a one-item list. Values "a","b" gives [a,b].
            var items = value is IEnumerable && !(value is string) ? (IEnumerable)value : new[] { value };
            foreach (var item in items)
            {
                ListExtensions.InsertPSObject(list, list.Count, item);
            }
        }

        /// <summary>
        /// "*" or State reverts the whole setting; another property gets its default.
        /// </summary>
        public void ClearProperty(string path, Collection<string> propertyToClear)
        {
            Run(path, () =>
            {
                var targets = new List<KeyValuePair<string, object>>();
                var visitor = CreateWriteVisitor(path, "Clear-ItemProperty", targets);
                Walk(path, visitor);

                foreach (var target in targets)
                {
                    var setting = target.Value as SettingInstance;
                    // Only settings can be cleared; any other target throws.
                    if (setting == null)
                        throw new InvalidOperationException(Strings.ErrorClearPropertyInvalid(target.Key));

                    var edit = setting.BeginEdit();
                    foreach (var name in propertyToClear)
                    {
                        if (name == "*" || name.Equals("State", StringComparison.OrdinalIgnoreCase))
                        {
                            edit.RevertToDefault();
                        }
                        else if (name.Equals("Comment", StringComparison.OrdinalIgnoreCase))
                        {
                            edit.Comment = string.Empty;
                        }
                        else
                        {
                            var property = edit.DataObject.GetType().GetProperties().FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                            if (property == null)
                                throw new ArgumentException(Strings.ErrorClearPropertyUnknown(name));

                            // Defaults are text; a list default separates its items with \0.
                            var text = setting.Definition.Defaults.Where(d => d.Key.Name == property.Name).Select(d => d.Value).FirstOrDefault();
                            // The split separator is backslash followed by zero, not a NUL
                            // character: the text "a\0b" gives [a,b].
                            object value;
                            // A list, or a property without a setter, gets the split items, or an
                            // empty array when there is no default.
                            if (typeof(IList).IsAssignableFrom(property.PropertyType) || property.GetSetMethod() == null)
                                value = text == null ? new string[0] : text.Split(new[] { "\\0" }, StringSplitOptions.RemoveEmptyEntries);
                            else
                                value = text ?? (property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                            SetObjectProperty(edit.DataObject, property.Name, value, target.Key);
                        }
                    }
                    // One commit per setting, after all the names are applied.
                    edit.Commit();
                }
                visitor.Finished();
            });
        }

        public object ClearPropertyDynamicParameters(string path, Collection<string> propertyToClear)
        {
            // Get, set and clear take no dynamic parameters.
            return null;
        }

        #endregion

        #region Help

        /// <summary>
        /// Help for New-Item at a path: from the nearest node upward that offers some.
        /// </summary>
        public string GetHelpMaml(string helpItemName, string path)
        {
            return Run(path, () =>
            {
                // Walks upward from the path; the empty path is tried once, then the loop stops.
                for (var current = path; current != null; current = current.Length == 0 ? null : Utilities.GetDirectoryName(current))
                {
                    object node;
                    try
                    {
                        node = GetMatchingObject(current);
                    }
                    catch (FileNotFoundException)
                    {
                        // Missing nodes, such as a filter not yet created, are skipped so an
                        // ancestor can answer.
                        continue;
                    }
                    catch (DirectoryNotFoundException)
                    {
                        continue;
                    }

                    var maml = HelpOf(node, helpItemName);
                    // The nearest node with help wins.
                    if (maml != null)
                        return maml;
                }
                return null;
            }, null);
        }

        private static string HelpOf(object node, string helpItemName)
        {
            var filterType = node as FilterType;
            // A type folder answers with its definition's help.
            if (filterType != null)
                return filterType.Attribute.GetHelpMaml(helpItemName);

            var setting = node as SettingInstance;
            if (setting != null)
            {
                node = setting.DataObject;
            }

            // Any node with a public GetHelpMaml(string) that returns string can supply help.
            var method = node.GetType().GetMethod("GetHelpMaml", new[] { typeof(string) });
            return method != null && method.ReturnType == typeof(string) ? (string)method.Invoke(node, new object[] { helpItemName }) : null;
        }

        #endregion
    }
}
