using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Threading;
using ScriptingLib;
using System.Runtime.Serialization;
using System.Xml;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// Provides access to all of the data about policy settings in a GPO.
    /// </summary>
    public class Scope: IScope
    {
        /// <summary>
        /// Metadata key used to record the data model version that created the policy.
        /// </summary>
        internal const string VersionMetaData = "Version";

        /// <summary>
        /// Current data model version number.
        /// </summary>
        internal static readonly Version CurrentVersion = new Version(4, 1, 0, 0);

        private readonly object _documentLock = new object();
        private ReadOnlyTransactionalCollection<FilterSet> _readOnlyFilterSets;
        private FilterSetCollection<FilterSet> _writableFilterSets;
        private readonly IUnityContainer _container;

        private static DataContractSerializer _serializer;
        private static FABoolean _printerAssignmentExpression;

        /// <summary>
        /// Constructs a scope from a path to a GPO.
        /// </summary>
        /// <param name="type">Type of the GPO</param>
        /// <param name="path">Path to the GPO</param>
        /// <param name="phase">Phase of the GPO</param>
        /// <param name="useXml">Use an XML file as the policy store loation instead of the default (Q: to R: VHD file)</param>
        public Scope(GpoType type, string path, Phase phase, bool useXml)
            : this(new PathLocation(type, path) {UseXml = useXml}, phase)
        { }

        /// <summary>
        /// Constructs a scope from a stream.
        /// </summary>
        /// <param name="stream">Stream</param>
        /// <param name="phase">Scope phase</param>
        /// <param name="useXml">Use an XML file as the policy store loation instead of the default (Q: to R: VHD file)</param>
        /// <param name="saveDocumentAction">method to call for persisting the document to backend store</param>
        public Scope(Stream stream, Phase phase, bool useXml, Action saveDocumentAction) 
            : this(new StreamLocation(stream) {UseXml = useXml, SaveDocumentFunction = CreateSaveFunction(saveDocumentAction)}, phase)
        { }

        private readonly GpoLocation _location = new GpoLocation();

        /// <summary>
        /// Constructs a Scope from a GpoLocation.
        /// </summary>
        /// <param name="location">GpoLocation of the GPD file</param>
        /// <param name="phase">Phase of the GPO being modeled</param>
        public Scope(GpoLocation location, Phase phase)
        {
            // A child container keeps this scope's registrations (version token, phase, this
            // scope) apart from other scopes that share the parent container.
            _container = GpoModelContainer.GetContainer().CreateChildContainer();
            Phase = phase;
            VersionToken tokenToInject = new VersionToken();
            // All versions are enabled by default; SupportedVersions can replace this token later
            // because the container resolves it on every get.
            tokenToInject.EnableAll();
            _container.RegisterInstance(tokenToInject);
            _container.RegisterInstance(phase);
            // Registered so that filter sets and collections resolved from this container can
            // reach back to this scope.
            _container.RegisterInstance<IScope>(this);
            _location = location;
        }


        /// <summary>
        /// Constuctor for listing a collection of filters from a GPO (not used by PolicyEngine)
        /// </summary>
        /// <param name="container">The UnityContainer being used to track DataModel types and handle dependency injection</param>
        /// <param name="phase">The <see cref="Obrotro.GroupPolicy.Utilities.Phase"/> of the GPO from which filters are being retrieved.</param>
        internal Scope(IUnityContainer container, Phase phase)
        {
            // This constructor registers nothing and keeps no location, so Refresh and Save rely
            // on whatever the caller has put into the container.
            _container = container;
            Phase = phase;
        }

        /// <summary>
        /// Gets a collection of policy filter sets
        /// </summary>
        public ReadOnlyTransactionalCollection<FilterSet> FilterSets
        {
            get
            {
                // The wrapper is built once over the writable collection; reading it loads the
                // document on first use through WritableFilterSets.
                if (_readOnlyFilterSets == null)
                {
                    _readOnlyFilterSets = new ReadOnlyTransactionalCollection<FilterSet>(WritableFilterSets);
                }

                return _readOnlyFilterSets;
            }
        }

        private FilterSetCollection<FilterSet> WritableFilterSets
        {
            get
            {
                // Every access goes through the lazy load, so callers never see a null collection.
                EnsureDocumentLoaded();
                return _writableFilterSets;
            }
        }


        /// <summary>
        /// The WPF dispatcher used to handle events in the UI thread.
        /// </summary>
        /// <remarks>
        /// If this is set, the scope will monitor events from the SDK and make callbacks to
        /// this dispatcher if updating on the proper thread is necessary.
        /// </remarks>
        public Dispatcher Dispatcher { get; set; }

        /// <summary>
        /// Token that identifies the versions that this model supports.
        /// </summary>
        public VersionToken SupportedVersions
        {
            get { return _container.Resolve<VersionToken>(); }
            set { _container.RegisterInstance(value); }
        }

        /// <summary>
        /// Service used for Active Directory operations.
        /// </summary>
        /// <value>Active Directory service.</value>
        public IActiveDirectoryService ActiveDirectoryService
        {
            get { return _container.Resolve<IActiveDirectoryService>();  }
            set { _container.RegisterInstance(value); }
        }

        /// <summary>
        /// The phase of the policy engine to which this policy applies.
        /// </summary>
        public Phase Phase { get; private set; }

        /// <summary>
        /// Creates a new unnamed filter set.
        /// </summary>
        /// <returns>The new filter set</returns>
        public FilterSet CreateFilterSet()
        {
            EnsureDocumentLoaded();
            // The unnamed filter set is not added to FilterSets; only the named overload adds its
            // result.
            return new FilterSet.MutableFilterSet(_container);
        }

        /// <summary>
        /// Creates a new named filter set.
        /// </summary>
        /// <param name="name">Name of the new filter set</param>
        /// <returns>The new filter set</returns>
        /// <exception cref="InvalidOperationException"><paramref name="name"/> was already used by another filter set.</exception>
        public FilterSet CreateFilterSet(string name)
        {
            // Names are compared ignoring case here, while Refresh matches stored sets to existing
            // ones with ordinal equality.
            if (FilterSets.Any(f => f.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException(Strings.DuplicateName(name));
            }

            var result =
                new FilterSet(_container)
                {
                    Name = name
                };

            WritableFilterSets.Add(result);

            return result;
        }

        /// <summary>
        /// Deletes a filter set.
        /// </summary>
        /// <param name="fs">Filter set to delete</param>
        /// <exception cref="InvalidOperationException"><paramref name="fs"/> is an unfiltered policy.</exception>
        public void DeleteFilterSet(FilterSet fs)
        {
            // Don't delete the unfiltered policy
            if(fs.IsUnfiltered)
            {
                throw new InvalidOperationException(Strings.ErrorDeleteUnfiltered);
            }

            WritableFilterSets.Remove(fs);
        }

        private void EnsureDocumentLoaded()
        {
            // The first load runs on the dispatcher thread, and no lock is held while waiting for it.
            if (_writableFilterSets == null && Dispatcher != null && !Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke((Action) EnsureDocumentLoaded);
                return;
            }

            // Monitor locks are reentrant, so Refresh taking _documentLock again on the same
            // thread does not deadlock.
            lock (_documentLock)
            {
                if (_writableFilterSets == null)
                {
                    Refresh(true);
                }
            }
        }

        /// <summary>
        /// Rebuilds this scope's information from the document it represents. Updates the state of
        /// existing filter sets to match the contents of the document, and creates filter sets for
        /// any new settings in the document. Any filter set representations that have no
        /// corresponding settings in the document will be discarded.
        /// </summary>
        /// <param name="force">Whether to reread the document even if it has not changed</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Low-level script wrapper throws this exception type")]
        public void Refresh(bool force)
        {
            // On first load the collection is created and registered before reading, so filter
            // sets resolved while loading share this instance.
            if (_writableFilterSets == null)
            {
                _writableFilterSets = _container.Resolve<FilterSetCollection<FilterSet>>();
                _container.RegisterInstance(_writableFilterSets);
            }
            else if (!force && !_location.RereadNeeded())
            {
                return;
            }

            // If we have an assigned dispatcher and it's telling us that the caller is currently on a different thread, invoke the
            // operation on the dispatcher so that we're definitely on the caller's thread when it happens.
            if (Dispatcher != null && !Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke((Action) (() => Refresh(true)));
                return;
            }

            lock (_documentLock)
            {
                using (ComDisposer com = new ComDisposer())
                {
                    SerializedFilterSet[] deserialized;

                    // Passing true loads the stored document; a missing file or directory yields a
                    // fresh empty document rather than an error.
                    IGPFDocument doc = CreateDocument(true);
                    if (doc == null) return;

                    // Throws before anything is read when the stored version is newer than this
                    // model, so existing filter sets are left as they were.
                    CheckVersion(doc);

                    IGPFGroupCollection groups = com.Add(doc.Groups);

                    // No groups means nothing stored; the loop then adds nothing and every
                    // non-unfiltered set is removed.
                    if (groups.Count == 0)
                    {
                        deserialized = new SerializedFilterSet[0];
                    }
                    else if (groups.Count > 1 || com.Add(groups[1]).Name != "ClientSettingGroup")
                    {
                        deserialized = LegacyDocumentReader.ReadFilterSets(groups);

                    }
                    else
                    {
                        // Read the serialized policies from the metadata of the first group
                        IGPFMetaDataString serialized = com.Add(com.Add(groups[1]).MetaData["SerializedFilterSets"]);

                        string serializedText = serialized.Text;

                        using (StringReader reader = new StringReader(serializedText))
                        {
                            // The text must be what Save wrote with the same serializer type, an
                            // array of SerializedFilterSet.
                            deserialized = (SerializedFilterSet[]) Serializer.ReadObject(XmlReader.Create(reader));
                        }
                    }

                    // Load the stored policy settings into existing DataModel filters. Any DataModel filters that
                    // don't match a stored policy setting will get cleaned up. Any stored policy setting that doesn't have a
                    // corresponding DataModel filter will get a new one created for it.
                    // Hold on to DataModel filters that we've decided to keep around (and need to keep them in their current order).
                    List<FilterSet> existingFilterSets = new List<FilterSet>(FilterSets);
                    List<FilterSet> keepFilterSets = new List<FilterSet>();

                    for (int i = 0; i < deserialized.Length; ++i)
                    {
                        // A stored set is matched to an existing one by exact name, so existing
                        // objects and their references survive a refresh.
                        FilterSet matchingExisting = FilterSets.FirstOrDefault(fs => fs.Name == deserialized[i].Name);
                        if (matchingExisting != null)
                        {
                            matchingExisting.LoadFrom(deserialized[i]);

                            // Move the policy so that it is in the correct relative position.
                            int currentRealIndex = FilterSets.IndexOf(matchingExisting);
                                
                            // Clamped because the target index can pass the end while earlier
                            // stored sets were not yet placed. Example: with 2 sets present and i
                            // = 3, the set moves to index 1.
                            int expectedRealIndex = Math.Min(i, FilterSets.Count - 1);

                            if (currentRealIndex != expectedRealIndex)
                            {
                                WritableFilterSets.Move(currentRealIndex, expectedRealIndex);
                            }

                            keepFilterSets.Add(matchingExisting);
                        }
                        else
                        {
                            FilterSet created = _container.Resolve<FilterSet>();
                            created.LoadFrom(deserialized[i]);
                            // Clamped the same way so Insert never gets an index past Count.
                            WritableFilterSets.Insert(Math.Min(i, WritableFilterSets.Count), created);
                            keepFilterSets.Add(created);
                        }
                    }

                    // Remove policies from the collection which no longer have a corresponding entry in the
                    // document (except, of course, the unfiltered one, which always remains).
                    foreach (FilterSet old in existingFilterSets.Except(keepFilterSets).Where(fs => !fs.IsUnfiltered))
                    {
                        WritableFilterSets.Remove(old);
                    }

                    // Runs last so that a document without an unfiltered set still ends with one,
                    // added at the end.
                    EnsureUnfiltered();
                }
            }

        }

        /// <summary>
        /// Returns a fresh document when refresh is false; Save builds the whole content from
        /// scratch rather than editing the stored one.
        /// </summary>
        private IGPFDocument CreateDocument(bool refresh)
        {
            IGPFDocument doc = null;

            lock (_documentLock)
            {
                IGPF gpf = _container.Resolve<IGPF>();

                // Access to the resolved IGPF instance is serialized across all users of it while
                // the document is created and loaded.
                lock (gpf)
                {
                    doc = _location.CreateDocument(gpf, this.Phase);
                    try
                    {
                        if (refresh)
                        {
                            _location.Load(doc);
                        }

                    }
                    catch (FileNotFoundException)
                    {
                        // A missing store is treated as an empty policy; the document is recreated
                        // because the failed load may have left it partly filled.
                        doc = _location.CreateDocument(gpf, this.Phase);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        doc = _location.CreateDocument(gpf, this.Phase);
                    }
                }
            }
            return doc;

        }

        private static void CheckVersion(IGPFDocument doc)
        {
            using (ComDisposer com = new ComDisposer())
            {
                IGPFMetaDataString verstring = com.Add(doc.MetaData[VersionMetaData]);
                // Documents with no version entry are accepted as they stand.
                if (verstring == null)
                {
                    // There is no version
                    return;
                }

                // A version string that does not parse makes the Version constructor throw.
                Version v = new Version(verstring.Text);
                if (v > CurrentVersion)
                {
                    // Refuses documents written by a newer data model, so that an older model does
                    // not overwrite data it cannot read.
                    throw new InvalidDataException();
                }
            }
        }

        /// <summary>
        /// Saves changes to the scope's policy settings to persistent storage.
        /// </summary>
        /// <exception cref="DBConcurrencyException">The policy settings have been changed by another user
        /// since this <see cref="FilterSets"/> collection was constructed!</exception>
        public void Save()
        {
            // Loads first so that a save before any read writes the stored sets instead of an
            // empty collection.
            EnsureDocumentLoaded();
            lock (_documentLock)
            {
                using (ComDisposer com = new ComDisposer())
                {
                    IGPFDocument doc = CreateDocument(false);
                    if (doc == null)
                    {
                        Trace.WriteLine("Scope.Save: Could not create document");
                        return;
                    }
                    
                    doc.Namespace = "Obrotro.Policy.Templates";

                    // The current version is written on every save, so CheckVersion on a later
                    // load compares against it.
                    doc.CreateMetaData(com, VersionMetaData, CurrentVersion.ToString());

                    // Obrotro settings are stored under a single node in the HKLM/User/Software/Policies/Obrotro/ directory.
                    IGPFGroup clientGroup = doc.CreateGroup("ClientSettingGroup");

                    // All filter sets are serialized, including disabled ones; Refresh reads them
                    // back from this metadata.
                    var serializedFilterSets = FilterSets.Select(fs => new SerializedFilterSet(fs)).ToArray();

                    StringBuilder sb = new StringBuilder();
                    using (XmlWriter writer = XmlWriter.Create(sb))
                    {
                        Serializer.WriteObject(writer, serializedFilterSets);
                    }

                    clientGroup.CreateMetaData(com, "SerializedFilterSets", sb.ToString());


                    // If any filter sets actually contain settings
                    if (serializedFilterSets.Where(fs => !fs.Disabled).SelectMany(fs => fs.Settings).Any())
                    {
                        // Create dataset for resultant policies
                        CreateDataSet(doc, clientGroup, com);
                    }

                    try
                    {
                        // Validation and the write happen under the same IGPF lock that
                        // CreateDocument uses.
                        lock (_container.Resolve<IGPF>())
                        {
                            // Nothing is saved unless the document validates; the failure is
                            // raised as InvalidOperationException.
                            if (Log.Dump(com.Add(doc.Validate()), "Save::Validate"))
                            {
                                _location.Save(doc);
                            }
                            else
                            {
                                throw new InvalidOperationException("Validation failed");
                            }
                        }
                    }
                    catch (DBConcurrencyException e)
                    {
                        // Rewrapped with a message saying the policy was changed elsewhere; the
                        // original stays as the inner exception.
                        throw new DBConcurrencyException(Strings.ErrorPolicyChanged, e);
                    }

                }
            }
        }

        private void CreateDataSet(IGPFDocument doc, IGPFGroup group, ComDisposer com)
        {
            IGPFDataSet dataset = com.Add(doc.CreateDataSet("DataSet"));

            // Only enabled sets with at least one configured setting get rows, and only their
            // enabled filters take part in the expression.
            var fsAndSettings =
                (from fs in FilterSets
                where fs.Enabled
                let fsi = new {fs, settings = fs.Settings.Values.Where(s => s.Configured).ToArray()}
                where fsi.settings.Any()
                let fsif = new {fsi.fs, fsi.settings, filters = fsi.fs.Filters.Where(f => f.Filter.Enabled).ToArray()}
                let expr = ExprFor(fsif.filters)
                let name = fsif.fs.Name
                let filters = fsif.filters
                let distinctFilters = fsif.filters.Select(f => f.Definition).Distinct()
                let settings = fsif.settings
                select new {name, expr, filters, filterTypes = distinctFilters, settings}).ToList();

            // The Expr column of each row holds an index into this list, so sets with identical
            // expressions share one entry.
            List<string> exprStrings = fsAndSettings.Select(fs => fs.expr.Value).Distinct().ToList();
            bool printerAssignmentsInUse = fsAndSettings.SelectMany(fs => fs.settings).Any(s => s.Definition.Name == "PrinterAssignments");

            var filterTypes = fsAndSettings.SelectMany(fs => fs.filterTypes).Distinct().ToArray();

            // Attributes for every filter type in use, plus the client name and IP ones when
            // printer assignments need them, must exist before the filter attribute refers to
            // them.
            CreateAttributes(doc, filterTypes, printerAssignmentsInUse);
            CreateColumns(com, dataset, printerAssignmentsInUse);

            byte[] emptyBytes = new byte[0];

            // Rows are written in reverse collection order. The per-set filter settings come
            // before that set's rows because the rows refer to them.
            foreach (var fs in Enumerable.Reverse(fsAndSettings))
            {
                // Create filter settings to hold filter data. The settings must be created before the
                // dataset, since the dataset will point at them.
                CreateFilterSettings(fs.name, fs.filters, group, com);

                // Never -1, because every fs.expr.Value was put into exprStrings above.
                int expr = exprStrings.IndexOf(fs.expr.Value);

                foreach (var s in fs.settings)
                {
                    if (s.Definition.Name != "PrinterAssignments")
                    {
                        IGPFDataSetRow row = com.Add(dataset.CreateRow());

                        // Encode the names to deal with invalid characters
                        FillCell(row, "Policy", fs.name.EncodeName(), com);
                        FillCell(row, "RegistryPath", s.Definition.RegistryKey, com);
                        FillCell(row, "Expr", expr, com);
                        FillCell(row, "RegistryName", s.Definition.RegistryValueName, com);
                        FillCell(row, "RegistryOperation", s.Definition.RegistryOperation, com);
                        FillCell(row, "RegistryType", s.RegistryType, com);
                        FillCell(row, "RegistryValue", s.RegistryValue, com);

                        // When printer columns exist every row must fill them; InUse 0 makes both
                        // branches of the printer expression false for ordinary rows.
                        if (printerAssignmentsInUse)
                        {
                            FillCell(row, "PrinterAssignments_ClientName", string.Empty, com);
                            FillCell(row, "PrinterAssignments_ClientIpStart", emptyBytes, com);
                            FillCell(row, "PrinterAssignments_ClientIpEnd", emptyBytes, com);
                            FillCell(row, "PrinterAssignments_InUse", 0, com);
                        }
                    }
                    else
                    {
                        // Printer rows match only when the set's filters hold and the row's own
                        // client name or IP test holds.
                        string printerAssignmentsExpr =
                            Expr.And(
                                fs.expr,
                                PrinterAssignmentExpression).Value;

                        int printerAssignmentsExpression =  exprStrings.IndexOf(printerAssignmentsExpr); 
                        // New combined expressions go at the end of the list, which keeps the
                        // indices already written into earlier rows valid.
                        if (printerAssignmentsExpression == -1)
                        {
                            exprStrings.Add(printerAssignmentsExpr);
                            printerAssignmentsExpression = exprStrings.Count - 1;
                        }
                        
                        // Rows come from a public SerializeRows method found by reflection;
                        // GetMethod returns null if the data object lacks it, and the call then
                        // throws.
                        foreach (IDictionary<string, object> assignment in (IEnumerable) s.DataObject.GetType().GetMethod("SerializeRows").Invoke(s.DataObject, null))
                        {
                            int inUse = 0;
                            object clientName;
                            if (assignment.TryGetValue("ClientName", out clientName))
                            {
                                // Bit 1 enables the client name test and bit 2 the IP range test
                                // in PrinterAssignmentExpression. Example: a row with both a name
                                // and a range gets 3.
                                inUse |= 0x1;
                            }

                            object clientIpStart;
                            object clientIpEnd = emptyBytes;
                            if (assignment.TryGetValue("ClientIpStart", out clientIpStart))
                            {
                                // A row with ClientIpStart must also have ClientIpEnd, or the
                                // indexer throws KeyNotFoundException.
                                clientIpEnd = assignment["ClientIpEnd"];
                                inUse |= 0x2;
                            }

                            IGPFDataSetRow row = com.Add(dataset.CreateRow());

                            // Encode the names to deal with invalid characters
                            FillCell(row, "Policy", fs.name.EncodeName(), com);
                            FillCell(row, "RegistryPath", s.Definition.RegistryKey, com);
                            FillCell(row, "Expr", printerAssignmentsExpression, com);
                            FillCell(row, "RegistryName", assignment["RegistryName"], com);
                            // The stored operation and type are names; parsing turns them into
                            // enum values, which FillCell writes as numbers.
                            FillCell(row, "RegistryOperation", Enum.Parse(typeof(RegistryOperation), (string)assignment["RegistryOperation"]), com);
                            FillCell(row, "RegistryType", Enum.Parse(typeof(RegistryType), (string)assignment["RegistryType"]), com);
                            FillCell(row, "RegistryValue", assignment["RegistryValue"], com);

                            FillCell(row, "PrinterAssignments_ClientName", clientName ?? string.Empty, com);
                            FillCell(row, "PrinterAssignments_ClientIpStart", clientIpStart ?? emptyBytes, com);
                            FillCell(row, "PrinterAssignments_ClientIpEnd", clientIpEnd, com);
                            FillCell(row, "PrinterAssignments_InUse", inUse, com);
                        }
                    }
                }
            }

            // Runs after every row is written so that it covers the expressions added for printer
            // assignments.
            CreateFilterAttribute(doc, exprStrings, com);

            CreateDatasetSetting(group, com);

            CreateEvidenceSettings(group, filterTypes, com);
        }

        private void CreateAttributes(IGPFDocument doc, IEnumerable<FilterDefinition> filterTypes, bool printerAssignmentsInUse)
        {
            AttributeTypes attributeTypes = _container.Resolve<AttributeTypes>();
            
            foreach (FilterDefinition definition in filterTypes)
            {
                // Each distinct filter definition creates its attributes once, since filterTypes
                // was made distinct.
                definition.CreateAttributes(attributeTypes, Phase, doc);
            }

            if (printerAssignmentsInUse)
            {
                FilterDefinition.FilterDefinitions[typeof (ClientNameFilter)].CreateAttributes(attributeTypes, Phase, doc);
                FilterDefinition.FilterDefinitions[typeof (ClientIPFilter)].CreateAttributes(attributeTypes, Phase, doc);
            }
        }

        private static void CreateColumns(ComDisposer com, IGPFDataSet dataset, bool printerAssignmentsInUse)
        {
            // Column names and types must match the names used in FillCell and in the expressions
            // read by the client.
            CreateColumn("Policy", "string", dataset, com);
            CreateColumn("RegistryPath", "string", dataset, com);
            CreateColumn("Expr", "integer", dataset, com);
            CreateColumn("RegistryName", "string", dataset, com);
            CreateColumn("RegistryOperation", "integer", dataset, com);
            CreateColumn("RegistryType", "integer", dataset, com);
            CreateColumn("RegistryValue", "byteArray", dataset, com);
            if (printerAssignmentsInUse)
            {
                CreateColumn("PrinterAssignments_ClientName", "string", dataset, com);
                CreateColumn("PrinterAssignments_ClientIpStart", "byteArray", dataset, com);
                CreateColumn("PrinterAssignments_ClientIpEnd", "byteArray", dataset, com);
                CreateColumn("PrinterAssignments_InUse", "integer", dataset, com);
            }
        }

        /// <summary>
        /// Filters of the same type are ORed, the types are ANDed, and each negated filter is ANDed
        /// in as NOT. Example: two country filters A, B and a negated filter C give (A or B) and
        /// not C.
        /// </summary>
        private static FABoolean ExprFor(IEnumerable<FilterNode> filters)
        {
            var byType = from f in filters
                         group f by f.Filter.Mode == Mode.Deny ?
                                        null :
                                        f.Definition.Name;

            return Expr.And(
                byType.Select(delegate(IGrouping<string, FilterNode> g)
                {
                    if (g.Key != null)
                    {
                        // Positive filter group... OR them with each other
                        return Expr.Or(g.Select(f => f.Filter.Expression()));
                    }
                    else
                    {
                        // Negative filters... AND them with each other
                        return Expr.And(g.Select(f => Expr.Not(f.Filter.Expression())));
                    }
                }));
        }

        private void CreateFilterSettings(string policy, FilterNode[] filters, IGPFGroup group, ComDisposer com)
        {
            // Encoded the same way as the Policy cells so the names line up with the dataset rows.
            policy = policy.EncodeName();

            for (int i = 0; i < filters.Length; i++)
            {
                FilterNode node = filters[i];
                // Settings are named by encoded policy and filter position, for example Sales_0,
                // Sales_1; names stay unique only while encoded policy names differ.
                IGPFSetting setting = com.Add(group.CreateSetting(policy + "_" + i, FreeformSettingAttributeType));

                IGPFInput input = com.Add(com.Add<IGPFInputCollection>(setting.Inputs)["Input"]);
                input.CreateParameter(com, "Type").SetStringValue(node.Definition.Name);
                // The filter is stored as Base64 because its serialized form is binary.
                input.CreateParameter(com, "Name").SetStringValue(Convert.ToBase64String(node.Filter.Serialize()));
                input.CreateParameter(com, "Value").SetExpression(Expr.BoolToByteArray(node.Filter.Expression()).Value);
            }
        }

        private static void CreateColumn(string name, string type, IGPFDataSet dataset, ComDisposer com)
        {
            com.Add(dataset.CreateColumn(name, type));
        }

        private static void FillCell(IGPFDataSetRow row, string column, object value, ComDisposer com)
        {
            // value must not be null, because its runtime type selects the parameter type.
            com.Add(row.CreateParameter(column)).SetValue(GetValueType(value.GetType()), value);
        }

        private void CreateFilterAttribute(IGPFDocument doc, IEnumerable<string> exprs, ComDisposer com)
        {
            FABoolean expression = Expr.Or(
                from tuple in exprs.Select((s, i) => new { s, i })
                select Expr.And(
                    Expr.Equal(Expr.IntegerVar("Expr"), tuple.i),
                    Expr.BoolVar(tuple.s)));

            Trace.WriteLine("Filter expression: " + expression.Value);

            IGPFAttribute filterAttribute = com.Add(doc.CreateAttribute("DataSetAttribute", SubsetAttributeType));

            // The input collection is indexed from 1, so this is its first input.
            IGPFInput subset = com.Add(com.Add<IGPFInputCollection>(filterAttribute.Inputs)[1]);

            // Set the dataset source
            subset.Source = "$DataSet";

            IGPFParameter value = com.Add(subset.CreateParameter("Value"));
            value.SetExpression(expression.Value);
        }

        private void CreateDatasetSetting(IGPFGroup group, ComDisposer com)
        {
            // Figure out what subkey to put the settings under
            FAString staticPath =
                (Phase == Phase.User) ?
                Expr.Concat(
                    "Software\\\\Policies\\\\Obrotro\\\\",
                    Expr.IntToString(Expr.CurrentSession()),
                    "\\\\User\\\\",
                    Expr.StringVar("Input.RegistryPath")) :
                Expr.Concat(
                    "Software\\\\Policies\\\\Obrotro\\\\",
                    Expr.StringVar("Input.RegistryPath"));

            IGPFSetting setting = com.Add(group.CreateSetting("DataSetSetting", ClientSettingType));

            IGPFInput reg = com.Add(com.Add<IGPFInputCollection>(setting.Inputs)["RegistrySetting"]);
                
            // The registry setting takes one row at a time from the filter attribute, so only rows
            // whose expression holds are applied.
            reg.Source = "$DataSetAttribute";

            // The key is the fixed value 0 for every row; the path and the rest come from each
            // row.
            reg.CreateParameter(com, "Key").SetIntegerValue(0);
            reg.CreateParameter(com, "Path").SetExpression(staticPath.Value);
            reg.CreateParameter(com, "Name").SetExpression("Input.RegistryName");
            reg.CreateParameter(com, "Operation").SetExpression("Input.RegistryOperation");
            reg.CreateParameter(com, "Type").SetExpression("Input.RegistryType");
            reg.CreateParameter(com, "Value").SetExpression("Input.RegistryValue");
            reg.CreateParameter(com, "Policy").SetExpression("Input.Policy");
        }

        private void CreateEvidenceSettings(IGPFGroup group,
            IEnumerable<FilterDefinition> filterTypes, ComDisposer com)
        {
            var allEvidence = from d in filterTypes
                              from e in d.FilterEvidence.Select((p,i) => new {p, i, type = d.Name})
                              select e;

            foreach (var entry in allEvidence)
            {
                IGPFSetting setting = com.Add(group.CreateSetting("Evidence_" + entry.type + "_" + entry.i,
                                                                  FreeformSettingAttributeType));

                IGPFInput input =
                    com.Add(com.Add<IGPFInputCollection>(setting.Inputs)["Input"]);
                input.CreateParameter(com, "Type").SetStringValue(entry.type);
                input.CreateParameter(com, "Name").SetStringValue(entry.p.Key);
                input.CreateParameter(com, "Value").SetExpression(entry.p.Value.Value);
            }
        }

        private static GPFParameterValueType GetValueType(Type t)
        {
            // Enums are checked first because their Type.Name is the enum's own name, which the
            // switch would reject.
            if (t.IsEnum)
            {
                return GPFParameterValueType.Numeric;
            }
            else if (typeof(IEnumerable<string>).IsAssignableFrom(t))
            {
                return GPFParameterValueType.ByteArray;
            }
            switch (t.Name)
            {
                case "String":
                    return GPFParameterValueType.String;
                case "Int32":
                    return GPFParameterValueType.Numeric;
                case "Boolean":
                    return GPFParameterValueType.Boolean;
                case "Byte[]":
                    return GPFParameterValueType.ByteArray;
                default:
                    // Any other runtime type, such as long or double, fails the save.
                    throw new ArgumentException("Cannot translate type " + t, "t");
            }
        }

        private IGPFObjectType ClientSettingType
        {
            get
            {
                return _container.Resolve<ClientSettingTypes>()["RegistrySetting"];
            }
        }

        private IGPFObjectType SubsetAttributeType
        {
            get
            {
                return _container.Resolve<AttributeTypes>()["SubsetAttribute"];
            }
        }

        private IGPFObjectType FreeformSettingAttributeType
        {
            get { return _container.Resolve<ClientSettingTypes>()["FreeformSetting"]; }
        }

        private static DataContractSerializer Serializer
        {
            get {
                if (_serializer == null)
                {
                    // Created lazily and shared by all scopes; the lazy check is not locked, so
                    // two threads may each build one, and either can be used.
                    _serializer = new DataContractSerializer(typeof (SerializedFilterSet[]));
                }

                return _serializer;
            }
        }

        private static FABoolean PrinterAssignmentExpression
        {
            get
            {
                if (_printerAssignmentExpression == null)
                {
                    // Built once and shared; it reads the InUse bits and the printer columns that
                    // CreateDataSet fills for each row.
                    _printerAssignmentExpression =
                        Expr.Or(
                            Expr.And(
                                Expr.NotEqual(0, Expr.BitAnd(1, Expr.IntegerVar("PrinterAssignments_InUse"))),
                                Expr.RegistryValueExists("ClientName"),
                                Expr.WildcardMatch(Expr.StringVar("PrinterAssignments_ClientName"), Expr.RegistryValue("ClientName"))),
                            Expr.And(
                                Expr.NotEqual(0, Expr.BitAnd(2, Expr.IntegerVar("PrinterAssignments_InUse"))),
                                Expr.RegistryValueExists("ClientIP"),
                                Expr.IsIpInRange(Expr.RegistryValue("ClientIP"),
                                    Expr.ByteArrayVar("PrinterAssignments_ClientIpStart"),
                                    Expr.ByteArrayVar("PrinterAssignments_ClientIpEnd")))
                            );
                }

                return _printerAssignmentExpression;
            }
        }

        private static Func<long> CreateSaveFunction(Action save)
        {
            // The returned value is always 0; a null action still gives a function that does
            // nothing.
            return save != null
                       ? () =>
                             {
                                 save();
                                 return 0;
                             }
                       : (Func<long>) (() => 0);
        }

        private void EnsureUnfiltered()
        {
            // Only one unfiltered set is ever added, and only when none exists.
            if (FilterSets.Any(fs => fs.IsUnfiltered))
            {
                return;
            }

            FilterSet unfiltered = _container.Resolve<FilterSet>();
            unfiltered.Name = "Unfiltered";
            unfiltered.Enabled = true;
            unfiltered.Description = Strings.UnfilteredInitialDescription;
            
            // Added at the end, after any stored sets.
            WritableFilterSets.Add(unfiltered);
        }
    }
}
