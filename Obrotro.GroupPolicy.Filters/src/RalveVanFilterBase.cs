using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Diagnostics;
using System.DirectoryServices;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// The base class for all RalveVan filter methods.
    /// </summary>
    public abstract class RalveVanFilterBase : ValueBasedFilter
    {
        /// <summary>
        /// Registered snapin names are this prefix plus a version suffix. GetVersions strips the
        /// prefix, so "Obrotro.Broker.Admin.V7" is recorded as version "7", and CreatePipeline
        /// appends the version back on.
        /// </summary>
        private const string SnapinPrefix = "Obrotro.Broker.Admin.V";
        private static IEnumerable<string> _installedVersions;

        /// <summary>
        /// Gets the name of the cmdlet that should be used to look up the display name of an item.
        /// </summary>
        protected abstract string CmdletName { get; }

        /// <summary>
        /// Gets the name of the parameter of the cmdlet that contains the display name.
        /// </summary>
        protected abstract string CmdletNameParameter { get; }

        /// <summary>
        /// Generates a placeholder name for an item that can't be looked up.
        /// </summary>
        protected abstract string UnknownUuidName(Guid uuid);

        /// <summary>
        /// Initializes a new instance of the <see cref="RalveVanFilterBase"/> class.
        /// </summary>
        protected RalveVanFilterBase(TransactionalPropertyBag propertyBag, RalveVanFilterParameters parameters)
            : this(propertyBag)
        {
            AdminAddress = parameters.AdminAddress;
            AdminVersion = parameters.AdminVersion;

            if (parameters.Uuid != Guid.Empty)
            {
                // UUID-based filtering.  We can't back-convert UUIDs because names are not necessarily unique -
                // we need to store both.
                PropertyBag.Set("Uuid", parameters.Uuid);
                // A caller-supplied name is kept as given. Otherwise the name is looked up, which
                // falls back to a placeholder and never throws.
                PropertyBag.Set("FilterValue", parameters.FilterValue ?? this.ConvertToName(parameters.Uuid));
            }
            else if (!string.IsNullOrEmpty(parameters.FilterValue))
            {
                // Name-based filtering.
                PropertyBag.Set("Uuid", this.ConvertToUuid(parameters.FilterValue));
                PropertyBag.Set("FilterValue", parameters.FilterValue);
            }
        }

        // Instances of this class are frequently cloned, including on the background thread.  This means that each
        // time a filter is cloned, a call to ConvertToName will be made.  Results are cached per server, version
        // and cmdlet.
        private static readonly Dictionary<CacheDescriptor, IDictionary<Guid, string>> _cache
            = new Dictionary<CacheDescriptor, IDictionary<Guid, string>>();

        /// <summary>
        /// Used as a dictionary key through the default struct equality, which compares all three
        /// fields. The Address field holds the upper-cased host with any ":port" suffix removed.
        /// </summary>
        private struct CacheDescriptor
        {
            public string Address;
            public string Version;
            public string Cmdlet;
        }

        /// <summary>
        /// Resolved once when the type initializes. It stands in for an empty admin address both in
        /// the lookup order and in cache keys.
        /// </summary>
        private static readonly string LocalHost = Dns.GetHostEntry("localhost").HostName.ToUpper();
        private static readonly Dictionary<string, Runspace> _runspaces = new Dictionary<string, Runspace>();
        /// <summary>
        /// Entries are upper-cased with the invariant culture and are never removed, so an
        /// unreachable server is skipped for the life of the process.
        /// </summary>
        private static readonly List<string> _knownInvalidServers = new List<string>();
        private static readonly object _pipelineLock = new object();

        /// <summary>
        /// Gets or sets the last known-good controller.
        /// </summary>
        internal static string LastKnownController { get; set; }

        protected RalveVanFilterBase(TransactionalPropertyBag propertyBag)
            : base(propertyBag)
        {
        }

        /// <summary>
        /// Starts signalled and acts as a non-reentrant mutex over FilterValue. Deserialize may
        /// keep it unsignalled until a threadpool lookup finishes, so the FilterValue getter blocks
        /// until the name is known.
        /// </summary>
        private readonly AutoResetEvent _deserializeLock = new AutoResetEvent(true);

        /// <summary>
        /// Gets the filter's string representation for storage within an XML document.
        /// </summary>
        public override string FilterValue
        {
            get
            {
                // This waits here while Deserialize is still resolving a name in the background.
                _deserializeLock.WaitOne();
                try
                {
                    return PropertyBag.Get<string>("FilterValue");
                }
                finally
                {
                    _deserializeLock.Set();
                }
            }

            set
            {
                _deserializeLock.WaitOne();
                try
                {
                    // The UUID is resolved first. If the name is unknown or ambiguous, the
                    // exception leaves both stored values unchanged.
                    PropertyBag.Set("Uuid", ConvertToUuid(value));
                    PropertyBag.Set("FilterValue", value);
                }
                finally
                {
                    _deserializeLock.Set();
                }
            }
        }

        /// <summary>
        /// Gets the UUID of the currently configured item.
        /// </summary>
        public Guid Uuid
        {
            get { return PropertyBag.Get<Guid>("Uuid"); }
            // The name is always re-resolved from the UUID. When no controller knows the UUID, the
            // placeholder from UnknownUuidName is stored.
            set { PropertyBag.Set("Uuid", value); PropertyBag.Set("FilterValue", ConvertToName(value)); }
        }

        /// <summary>
        /// Gets the admin address to use when querying the broker.
        /// </summary>
        public string AdminAddress
        {
            get { return PropertyBag.Get<string>("AdminAddress"); }
            set { PropertyBag.Set("AdminAddress", value); }
        }

        /// <summary>
        /// Gets the desired admin snapin version (only useful as an override since the snapin can report its own
        /// version).
        /// </summary>
        internal string AdminVersion
        {
            get { return PropertyBag.Get<string>("AdminVersion"); }
            set { PropertyBag.Set("AdminVersion", value); }
        }

        /// <summary>
        /// Checks the integrity of the filter, throwing an exception if there is a problem.
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            // Every path that stores a value sets Uuid, so an empty GUID means nothing was
            // configured or deserialized.
            if (Uuid == Guid.Empty)
            {
                throw new InvalidOperationException(Resources.Strings.InvalidUuid);
            }
        }

        /// <summary>
        /// Initializes the filter from an XML fragment.
        /// </summary>
        /// <param name="contents">A snippet of XML.</param>
        public override void Deserialize(byte[] contents)
        {
            base.Deserialize(contents);

            // Taken before the check. Every exit path must signal it again, or FilterValue would
            // block forever.
            _deserializeLock.WaitOne();
            if (!string.IsNullOrEmpty(PropertyBag.Get<string>("FilterValue"))
                || Uuid == Guid.Empty)
            {
                _deserializeLock.Set();
                return;
            }

            // Only a UUID is known, so resolve the name on the threadpool.  FilterValue stays blocked until the
            // name has been resolved.
            try
            {
                // The lock is released by the work item, not here. Reads of FilterValue wait until
                // ConvertToName returns.
                ThreadPool.QueueUserWorkItem(state =>
                    {
                        try
                        {
                            PropertyBag.Set("FilterValue", ConvertToName(Uuid));
                        }
                        finally
                        {
                            _deserializeLock.Set();
                        }
                    });
            }
            catch
            {
                // If queuing fails the work item never runs, so the lock is released here before
                // rethrowing.
                _deserializeLock.Set();
                throw;
            }
        }

        /// <summary>
        /// Determines whether the filter value contains the search string.
        /// </summary>
        /// <param name="search">The string sought.</param>
        /// <returns>Whether or not the filter value contains the search string.</returns>
        public override bool Matches(string search)
        {
            // Uses an ordinal, case-sensitive comparison, and goes through the FilterValue getter,
            // so it can block during background resolution.
            return FilterValue.Contains(search);
        }

        /// <summary>
        /// Determines whether this filter refers to the same item as another filter.
        /// </summary>
        /// <param name="other">The other filter.</param>
        /// <returns>True if both filters refer to the same UUID.</returns>
        public override bool Overlaps(IFilter other)
        {
            var xdOther = other as RalveVanFilterBase;
            if (xdOther == null)
            {
                return false;
            }

            return Uuid == xdOther.Uuid;
        }

        private static IEnumerable<string> GetVersions(Runspace rs)
        {
            using (Pipeline pipeline = rs.CreatePipeline())
            {
                var getSnapin = new Command("Get-PSSnapin");
                getSnapin.Parameters.Add(new CommandParameter("Registered"));
                getSnapin.Parameters.Add(
                    new CommandParameter("Name", SnapinPrefix + '*'));
                pipeline.Commands.Add(getSnapin);
                Collection<PSObject> snapins = pipeline.Invoke();
                // The result is materialized so the pipeline can be disposed before the caller
                // enumerates it.
                return snapins.Select(s => s.Properties["Name"].Value.ToString().Substring(SnapinPrefix.Length))
                    .ToArray();
            }
        }

        /// <summary>
        /// Obtains a list of admin powershell snapin versions registered on the system.
        /// </summary>
        internal static IEnumerable<string> InstalledVersions
        {
            get
            {
                lock (_pipelineLock)
                {
                    // Computed once per process. Snapins registered later are not seen.
                    if (_installedVersions == null)
                    {
                        // Reuse the existing runspace if there is one.
                        var existing = _runspaces.Values.FirstOrDefault();
                        if (existing != null)
                        {
                            _installedVersions = GetVersions(existing);
                        }
                        else
                        {
                            using (Runspace rs = RunspaceFactory.CreateRunspace())
                            {
                                rs.Open();
                                _installedVersions = GetVersions(rs);
                            }
                        }
                    }

                    return _installedVersions;
                }
            }
        }

        /// <summary>
        /// Converts a name to a UUID.
        /// </summary>
        /// <param name="name">The name to convert.</param>
        /// <returns>The UUID whose name is the supplied string.</returns>
        /// <exception cref="InvalidOperationException">No item or more than one item has the supplied name.</exception>
        private Guid ConvertToUuid(string name)
        {
            // A single lock serializes every pipeline invocation across all filter instances and
            // threads. Only the runspaces in _runspaces are shared.
            lock (_pipelineLock)
            {
                using (Pipeline pipeline = CreatePipeline(AdminVersion))
                {
                    var cmd = new Command(CmdletName);
                    cmd.Parameters.Add(new CommandParameter(CmdletNameParameter, name));
                    cmd.Parameters.Add(
                        new CommandParameter("AdminAddress", AdminAddress ?? string.Empty));
                    pipeline.Commands.Add(cmd);
                    Collection<PSObject> results = pipeline.Invoke();

                    if (results.Count == 0)
                    {
                        throw new InvalidOperationException(Resources.Strings.NoItemFound(name));
                    }

                    if (results.Count > 1)
                    {
                        throw new InvalidOperationException(Resources.Strings.AmbiguousMatch(name));
                    }

                    // The cast throws if the cmdlet's UUID property is not a Guid.
                    return (Guid)results[0].Properties["UUID"].Value;
                }
            }
        }

        /// <summary>
        /// Converts a UUID to a name, returning a placeholder name if no name could be resolved.
        /// </summary>
        /// <param name="uuid">The UUID to convert.</param>
        public string ConvertToName(Guid uuid)
        {
            // Enumerate every combination of server and SDK version we know about, stopping at the first
            // one that resolves a name.
            IEnumerable<string> versionsToTry = InstalledVersions;
            // AdminVersion is honoured only when that snapin is installed. It is then tried first,
            // and the other installed versions follow without duplicates.
            if (!string.IsNullOrEmpty(AdminVersion) && InstalledVersions.Contains(AdminVersion, StringComparer.OrdinalIgnoreCase))
            {
                versionsToTry = new[] { AdminVersion }.Concat(InstalledVersions).Distinct(StringComparer.OrdinalIgnoreCase);
            }

            var addressesToTry = new List<string> { LocalHost };
            if (!string.IsNullOrEmpty(AdminAddress))
            {
                addressesToTry.Add(AdminAddress);
            }

            // Reverse puts AdminAddress ahead of the local host. The sequence is lazy, so
            // controllers are contacted only until one returns a name. Example: address "ctrl1"
            // with versions {"7","5"} tries (ctrl1,7), (ctrl1,5), (LOCALHOST,7), then
            // (LOCALHOST,5).
            IEnumerable<string> possibleNames = addressesToTry.Distinct().Reverse()
                .SelectMany(server => versionsToTry,
                    (server, version) => ConvertToNameAtAdminAddress(uuid, server, version));

            return possibleNames.FirstOrDefault(s => !string.IsNullOrEmpty(s)) ?? UnknownUuidName(uuid);
        }

        private string ConvertToNameAtAdminAddress(Guid uuid, string address, string version)
        {
            address = address ?? string.Empty;

            // Checked before taking the pipeline lock, so known-unreachable servers cost no wait.
            if (_knownInvalidServers.Contains(address.ToUpperInvariant()))
            {
                return null;
            }

            try
            {
                lock (_pipelineLock)
                {
                    // This key derivation must stay identical to the one in ReadAllObjects, or the
                    // second cache lookup below finds nothing. Example: "ctrl1:80" becomes
                    // "CTRL1".
                    string server = !string.IsNullOrEmpty(address) ? address.ToUpper().Split(':')[0] : LocalHost;

                    var cacheKey = new CacheDescriptor { Address = server, Version = version, Cmdlet = CmdletName };
                    IDictionary<Guid, string> objects;
                    if (!_cache.TryGetValue(cacheKey, out objects))
                    {
                        ReadAllObjects(address, version, CmdletName, CmdletNameParameter);
                        // ReadAllObjects stores its result in _cache, so a second lookup retrieves
                        // it. If the keys differ, objects stays null and the result is null.
                        _cache.TryGetValue(cacheKey, out objects);
                    }

                    string name;
                    string returnValue = objects != null && objects.TryGetValue(uuid, out name) ? name : null;

                    return returnValue;
                }
            }
            catch (CmdletInvocationException ex)
            {
                Trace.WriteLine(ex);

                // Remember servers that can't be reached so that we don't wait for them again.
                var ioe = ex.InnerException as InvalidOperationException;
                if (ioe != null)
                {
                    var ce = ioe.InnerException as CommunicationException;
                    if (ce != null)
                    {
                        // Only endpoint-not-found and timeout failures mark the server. Other
                        // cmdlet failures return null and are retried on the next call.
                        if (ce.InnerException is EndpointNotFoundException
                            || ce.InnerException is TimeoutException)
                        {
                            _knownInvalidServers.Add(address.ToUpperInvariant());
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Creates a new pipeline in the runspace associated with the supplied version.
        /// </summary>
        /// <param name="version">The admin version string, or null if the only available version is
        /// required.</param>
        /// <returns>A pipeline in the supplied runspace.</returns>
        protected static Pipeline CreatePipeline(string version)
        {
            Runspace result;
            // A null version maps to the empty-string slot, which holds the runspace chosen
            // automatically.
            if (_runspaces.TryGetValue(version ?? string.Empty, out result))
            {
                return result.CreatePipeline();
            }

            result = RunspaceFactory.CreateRunspace();
            result.Open();

            // Caller did not supply a version, use the installed one.
            if (version == null)
            {
                IEnumerable<string> versions = InstalledVersions;
                // NoBroker flags the exception so callers can tell a missing broker snapin apart
                // from other failures.
                if (!versions.Any())
                {
                    var ex = new InvalidOperationException(Resources.Strings.NoRalveVanSnapin);
                    ex.Data["NoBroker"] = true;
                    throw ex;
                }

                // A version can't be picked automatically when several are installed.
                if (versions.Skip(1).Any())
                {
                    var ex = new InvalidOperationException(Resources.Strings.NeedRalveVanSnapin);
                    ex.Data["NoBroker"] = true;
                    throw ex;
                }
                version = versions.First();

                // The automatically chosen runspace is stored under both "" and its real version,
                // so later calls in either form reuse it.
                _runspaces[string.Empty] = result;
            }

            using (Pipeline pipeline = result.CreatePipeline())
            {
                var cmd = new Command("Add-PSSnapin");
                cmd.Parameters.Add(new CommandParameter("Name", SnapinPrefix + version));
                pipeline.Commands.Add(cmd);
                pipeline.Invoke();

                // Add-PSSnapin reports failure as a non-terminating error rather than throwing, so
                // the error stream is checked explicitly.
                if (pipeline.Error.Count != 0)
                {
                    throw new InvalidOperationException(pipeline.Error.Read().ToString());
                }
            }

            _runspaces[version] = result;
            return result.CreatePipeline();
        }

        /// <summary>
        /// Reads all objects returned by the supplied cmdlet and caches their names by UUID.
        /// </summary>
        /// <param name="address">The address of the controller to interact with.</param>
        /// <param name="version">The version of the controller to interact with.</param>
        /// <param name="cmdlet">The cmdlet to invoke.</param>
        /// <param name="nameParameter">The cmdlet parameter supplying the name.</param>
        /// <returns>The names of all objects, keyed by UUID.</returns>
        protected static IDictionary<Guid, string> ReadAllObjects(string address, string version, string cmdlet,
            string nameParameter)
        {
            if (string.IsNullOrEmpty(version))
            {
                // Max compares the versions as strings, so "7" ranks above "10". The chosen
                // version also becomes part of the cache key.
                version = InstalledVersions.Max();
            }
            // Monitor locks are reentrant, so this nests safely inside the lock held by
            // ConvertToNameAtAdminAddress.
            lock (_pipelineLock)
            {
                using (Pipeline pipeline = CreatePipeline(version))
                {
                    var cmd = new Command(cmdlet);
                    // Requests every record so that the cache holds the complete UUID-to-name map.
                    cmd.Parameters.Add(new CommandParameter("MaxRecordCount", int.MaxValue));
                    cmd.Parameters.Add(new CommandParameter("AdminAddress", address ?? string.Empty));
                    pipeline.Commands.Add(cmd);

                    Collection<PSObject> results = pipeline.Invoke();

                    // ToDictionary throws if the cmdlet returns the same UUID twice.
                    var data = results.ToDictionary(pso => (Guid)pso.Properties["UUID"].Value,
                        pso => (string)pso.Properties[nameParameter].Value);

                    // Sort out what server this was read from.
                    string server = !string.IsNullOrEmpty(address) ? address.ToUpper().Split(':')[0] : LocalHost;

                    // Overwrites any earlier entry. Entries never expire, so a renamed item keeps
                    // its old name until the process restarts.
                    _cache[new CacheDescriptor { Address = server, Version = version, Cmdlet = cmdlet }] = data;
                    return data;
                }
            }
        }
    }
}
