/*
 * Builds the computer and user policy scopes from two streams that a refresh delegate supplies
 * through a shared context dictionary. It registers the streams, the scopes and two scope contexts
 * in the Unity container so other code can resolve them by name. The constructor reads every
 * setting from that dictionary, calls Reload, then builds the contexts, and Reload can be called
 * again later to replace the streams and scopes. Save hands off to a host-supplied delegate. Two
 * static helpers derive a merge priority and a free policy name from the filter sets of both
 * scopes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Mmc;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Gui;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.BasicData
{
    /// <summary>
    /// SuperScope bridges between the data models and the views:
    /// It serves model data to the corresponding views.
    /// </summary>
    public class SuperScope
    {
        /// <summary>
        /// Kept so Reload can resolve services and re-register the streams and scopes after
        /// construction.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Copied into the UseXml flag of each StreamLocation; it is read with a default of true.
        /// </summary>
        private readonly bool _useXmlDocument;
        /// <summary>
        /// Host-supplied save callback: whether it exists alone decides IsWritable on both
        /// contexts, and Save requires it.
        /// </summary>
        private readonly Action _policySaveAction;
        /// <summary>
        /// Returns a fresh dictionary holding the MachinePolicy and AccountPolicy streams; Reload
        /// does nothing without it.
        /// </summary>
        private readonly Func<IDictionary<string, object>> _refreshPolicy;

        public SuperScope(IUnityContainer container)
        {
            _container = container;

            // The context dictionary must already be registered in the container, or Resolve
            // fails.
            var context = container.Resolve<IDictionary<string, object>>();
            _useXmlDocument = context.GetValue("UseXmlDocument", true);

            _policySaveAction = context.GetValue<Action>("PolicySaveAction", null);            
            _refreshPolicy = context.GetValue<Func<IDictionary<string, object>>>("RefreshPolicy", null);

            Reload();

            VisibleVersions = context.GetValue("VisibleVersions", "P=XD;S=XD");
            VisibleVersionsToken = Utilities.VersionTokenDecoder.CreateFromString(VisibleVersions);

            MachineContext = new ScopeContext
                             {
                                    Phase = Utilities.Phase.Computer,
                                    IsWritable = _policySaveAction != null,
                                    IsRunningInGPEdit = context.GetValue("IsRunningInGPEdit", false),
                                    IsSummaryView = context.GetValue("IsSummaryView", true),
                                    ShowTemplateFunctionality = context.GetValue("ShowTemplateFunctionality", true),
                                    VisibleVersions = VisibleVersions
                             };
            // Named registrations let consumers resolve either context explicitly; the unnamed
            // registration below makes the computer context the default.
            container.RegisterInstance("machineContext", MachineContext as IScopeContext);

            // The user context copies the flags already read into the computer context, so both
            // agree at construction.
            AccountContext = new ScopeContext
                             {
                                    Phase = Utilities.Phase.User,
                                    IsWritable = _policySaveAction != null,
                                    IsRunningInGPEdit = MachineContext.IsRunningInGPEdit,
                                    IsSummaryView = MachineContext.IsSummaryView,
                                    ShowTemplateFunctionality = MachineContext.ShowTemplateFunctionality,
                                    VisibleVersions = MachineContext.VisibleVersions
                             };
            container.RegisterInstance("accountContext", AccountContext as IScopeContext);

            // Set machineContext as default scopeContext
            container.RegisterInstance(MachineContext as IScopeContext);
        }

        public void Reload()
        {
            // Without a refresh delegate the scopes and streams keep their current values, which
            // are null on the first call.
            if (_refreshPolicy != null)
            {
                var adService = _container.Resolve<IActiveDirectoryService>();

                var context = _refreshPolicy();

                // A missing stream entry falls back to a new empty MemoryStream.
                MachinePolicy = context.GetValue<Stream>("MachinePolicy", new MemoryStream());
                // ExternallyControlledLifetimeManager leaves disposal of the stream to its owner;
                // registering the same name again on a later Reload replaces the earlier entry.
                _container.RegisterInstance("computerDocument",
                                            MachinePolicy,
                                            new ExternallyControlledLifetimeManager());
                AccountPolicy = context.GetValue<Stream>("AccountPolicy", new MemoryStream());
                _container.RegisterInstance("userDocument",
                                            AccountPolicy,
                                            new ExternallyControlledLifetimeManager());

                // Each scope reads its own stream through a StreamLocation, and both scopes get
                // the same Active Directory service.
                MachineScope = new Scope(new StreamLocation(MachinePolicy) {UseXml = _useXmlDocument},
                                         Utilities.Phase.Computer) {ActiveDirectoryService = adService};

                _container.RegisterInstance("computerScope", MachineScope, new ExternallyControlledLifetimeManager());

                AccountScope = new Scope(new StreamLocation(AccountPolicy) {UseXml = _useXmlDocument},
                                         Utilities.Phase.User) {ActiveDirectoryService = adService};

                _container.RegisterInstance("userScope", AccountScope, new ExternallyControlledLifetimeManager());
            }
        }

        public void Save()
        {
            // Throws NullReferenceException when the context supplied no PolicySaveAction;
            // MachineContext.IsWritable tells callers whether Save can be used.
            _policySaveAction();
        }

        /// <summary>
        /// Use the internal Machine scope
        /// </summary>
        public Scope MachineScope { get; private set; }

        /// <summary>
        /// Use the internal User scope
        /// </summary>
        public Scope AccountScope { get; private set; }

        /// <summary>
        /// Context of the Computer Configuration.
        /// </summary>
        public ScopeContext MachineContext { get; private set; }

        /// <summary>
        /// Context of the User Configuration.
        /// </summary>
        public ScopeContext AccountContext { get; private set; }

        public Stream MachinePolicy { get; private set; }
        public Stream AccountPolicy { get; private set; }

        public string VisibleVersions { get; private set; }
        public Utilities.VersionToken VisibleVersionsToken { get; private set; }

        /// <summary>
        /// Gets the next available merge priority based on the merged FilterSets from both the scopes.
        /// </summary>
        /// <param name="scope">The scope.</param>
        public static int GetNextMergePriority(SuperScope scope)
        {
            var machineFS = scope.MachineScope.FilterSets;
            var userFS = scope.AccountScope.FilterSets;

            // Priorities count across both scopes, so the maximum is taken over their combined
            // filter sets.
            var mergedScopesFilterSets = machineFS.Concat(userFS).ToList();

            // Example: priorities 2 and 5 in the computer scope and 3 in the user scope give 5, so
            // 6 is returned; with no filter sets the result is 1.
            int maxPriority = mergedScopesFilterSets.Any() ? mergedScopesFilterSets.Max(fs => fs.MergedPriority) : 0;

            return maxPriority + 1;
        }

        /// <summary>
        /// Generates a new name for a policy.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <returns>The new policy name.</returns>
        public static string GetNewPolicyName(SuperScope scope)
        {
            // With n filter sets in total, n+1 candidate suffixes guarantee a free name, since
            // each existing name can block at most one candidate.
            var testRange = scope.MachineScope.FilterSets.Count
                            + scope.AccountScope.FilterSets.Count + 1;

            // Candidates are the default policy name followed by 0, 1, 2 and so on, compared
            // case-insensitively with names in both scopes. Example: with three filter sets and
            // suffixes 0 and 1 taken, suffixes 0 to 3 are tried and the name ending in 2 is
            // returned.
            var sequence = from i in Enumerable.Range(0, testRange)
                           select new { i, newName = string.Format("{0}{1}", Properties.NewPolicyWizard.DefaultPolicyName, i) } into a
                           where scope.MachineScope.FilterSets.All(x => !string.Equals(x.Name, a.newName, StringComparison.OrdinalIgnoreCase))
                           where scope.AccountScope.FilterSets.All(x => !string.Equals(x.Name, a.newName, StringComparison.OrdinalIgnoreCase))
                           select a.newName;

            return sequence.First();
        }
    }
}
