/*
 * Runs PowerShell commands against the broker administration snap-in and caches open runspaces by
 * snap-in version. InvokeSingleReturn and InvokeNoReturn each get a fresh pipeline from
 * CreatePipeline, add one command and invoke it. CreatePipeline reuses a cached runspace when one
 * exists. Otherwise it opens a new runspace, takes the version from InstalledVersions if none was
 * given, loads the matching snap-in with Add-PSSnapin and caches the runspace. InstalledVersions
 * asks PowerShell for the registered snap-ins and keeps the result under a lock for later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.RalveVan.VirtualDesktopAgent.Properties;

namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    static class PowershellInvoker
    {
        private const string SnapinPrefix = "Obrotro.Broker.Admin.V";

        private const string AdminVersion = "1.0";

        /// <summary>
        /// Keys are version strings. A runspace opened for a default request is stored twice, under
        /// its resolved version and under the empty string, so later default calls find it
        /// directly.
        /// </summary>
        private static readonly Dictionary<string, Runspace> m_runspaces = new Dictionary<string, Runspace>();
        private static readonly object m_pipelineLock = new object();
        /// <summary>
        /// This is null until InstalledVersions first succeeds; after that it holds the array of
        /// version suffixes and is never refreshed.
        /// </summary>
        private static IEnumerable<string> m_installedVersions;

        internal static T InvokeSingleReturn<T>(Command command)
        {
            T result = default(T);
            try
            {
                using (var invokeSingle = CreatePipeline())
                {
                    invokeSingle.Commands.Add(command);
                    var value = invokeSingle.Invoke();
                    if (value.Any())
                    {
                        // Only the first output object is returned, unwrapped from its PSObject,
                        // and the cast throws InvalidCastException if its base type is not T. With
                        // no output the result is default(T), for example null for byte[].
                        result = (T)value.First().BaseObject;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        internal static void InvokeNoReturn(Command command)
        {
            try
            {
                using (var invokeSingle = CreatePipeline())
                {
                    invokeSingle.Commands.Add(command);
                    invokeSingle.Invoke();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        internal static IEnumerable<string> InstalledVersions
        {
            get
            {
                lock (m_pipelineLock)
                {
                    // Once a query has succeeded, later reads return the cached array without
                    // asking PowerShell again, and the lock keeps concurrent first reads from
                    // racing on the field.
                    if (m_installedVersions == null)
                    {
                        Runspace runspace = null;
                        Pipeline pipeline = null;
                        try
                        {
                            runspace = m_runspaces.Values.FirstOrDefault();
                            if (runspace == null)
                            {
                                runspace = RunspaceFactory.CreateRunspace();
                                runspace.Open();
                            }
                            pipeline = runspace.CreatePipeline();
                            var getCommand = new Command("Get-PSSnapin");
                            getCommand.Parameters.Add(new CommandParameter("Registered"));
                            // Only registered snap-ins whose names start with the prefix are
                            // listed. The prefix is removed to leave just the version, so
                            // "Obrotro.Broker.Admin.V1" gives "1".
                            getCommand.Parameters.Add(new CommandParameter("Name", SnapinPrefix + "*"));
                            pipeline.Commands.Add(getCommand);
                            var description = pipeline.Invoke();
                            // ToArray runs the projection at once, so the stored value is a
                            // finished array rather than a query over the pipeline output.
                            m_installedVersions =
                                description.Select(s => s.Properties["Name"].Value.ToString().Substring(SnapinPrefix.Length)).ToArray();
                        }
                        finally
                        {
                            if (runspace != null)
                            {
                                runspace.Dispose();
                            }
                            if (pipeline != null)
                            {
                                pipeline.Dispose();
                            }
                        }
                    }
                    return m_installedVersions;
                }
            }
        }

        private static Pipeline CreatePipeline(string version = null)
        {
            Runspace runspace;
            // The caller's key is captured before version may be replaced below, so a null request
            // is cached under "" as well as under the version it resolves to.
            string requested = version ?? string.Empty;
            if (m_runspaces.TryGetValue(version ?? string.Empty, out runspace))
            {
                return runspace.CreatePipeline();
            }
            runspace = RunspaceFactory.CreateRunspace();
            runspace.Open();
            if (version == null)
            {
                var versions = InstalledVersions;
                // No registered snap-in gives NoRalveVanSnapin, and more than one gives
                // NeedRalveVanSnapin. Skip(1).Any() checks for a second entry without counting all
                // of them.
                if (!versions.Any())
                {
                    throw new InvalidOperationException(Resources.NoRalveVanSnapin);
                }
                if (versions.Skip(1).Any())
                {
                    throw new InvalidOperationException(Resources.NeedRalveVanSnapin);
                }
                version = versions.First();
            }
            var pipeline = runspace.CreatePipeline();
            var command = new Command("Add-PSSnapin");
            command.Parameters.Add(new CommandParameter("Name", SnapinPrefix + version));
            pipeline.Commands.Add(command);
            pipeline.Invoke();
            // Add-PSSnapin can report a failure in the pipeline's error stream without Invoke
            // throwing. The first error is therefore read and thrown here, before the runspace is
            // stored in the cache.
            if (pipeline.Error.Count != 0)
            {
                throw new InvalidOperationException(pipeline.Error.Read().ToString());
            }
            m_runspaces[version] = runspace;
            m_runspaces[requested] = runspace;
            // The pipeline used for Add-PSSnapin has already run, so a new one is created for the
            // caller's command.
            return runspace.CreatePipeline();
        }
    }
}
