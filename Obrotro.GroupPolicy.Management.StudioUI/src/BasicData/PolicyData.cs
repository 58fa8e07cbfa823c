/*
 * Presents one group policy as a single editable view model built from up to two FilterSet
 * objects, one in the machine scope and one in the account scope, that share a localized name. The
 * static finders read both scopes from the container's SuperScope. They check that paired sets
 * agree, and they merge all sets into one priority-ordered list of PolicyData. An instance loads
 * its settings lazily and builds one FilterSchema editor per filter definition. BeginEdit yields a
 * linked editable copy whose Commit copies the edited filters into the sets, writes the shared
 * fields, deletes a side left without configured settings, and saves the scopes. Delete and Enable
 * change the sets directly and then persist every scope through SaveAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.Services;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.BasicData
{
    /// <summary>
    /// Both sides are held as FilterSets, and either may be null. The scalar properties shown to
    /// the user live in the PropertyBag and are written back to the sets only by Commit, Enable or
    /// Prioritize.
    /// </summary>
    public class PolicyData : ViewModelBase, ISettingsContainer
    {
        /// <summary>
        /// Set only on a copy made by BeginEdit and points back to the instance it was copied from;
        /// Commit uses it to pick which set to delete and whether to commit a set the source
        /// created.
        /// </summary>
        private PolicyData _base;
        /// <summary>
        /// True when the three-argument constructor had no machine set and created an empty one
        /// from the machine scope.
        /// </summary>
        private readonly bool _machineCreated;
        private readonly bool _accountCreated;
        /// <summary>
        /// Backing store for Settings; filled by LoadSettings with lazy entries, so a SettingData
        /// is built only when it is first needed.
        /// </summary>
        private LazyCollectionWrapper<System.Collections.ObjectModel.ObservableCollection<SettingData>, SettingData> _settings;
        private readonly SuperScope _scope;

        public PolicyData(IUnityContainer container)
            : base(container, safeForNonDispatcherThread: true)
        {
            // Resolved once and used by every later create, delete and save on this instance.
            _scope = container.Resolve<SuperScope>();

            // A new policy starts enforced; the other constructors overwrite this from the
            // underlying set.
            IsEnforced = true;

            // DenotedName is computed from IsEnforced, so it is registered as dependent on that
            // property.
            LinkDependentProperty(() => IsEnforced, () => DenotedName);
        }

        /// <summary>
        /// Builds a policy from an existing pair of sets, where either argument may be null. The
        /// phase records which sides were supplied before any missing side is created. For example,
        /// a machine set plus null gives Phase.Computer.
        /// </summary>
        public PolicyData(IUnityContainer container, FilterSet machineData, FilterSet accountData)
            : this(container)
        {

            MachineData = machineData;
            AccountData = accountData;

            // When both arguments are null the phase stays None, and InitializeData then copies no
            // name, flags or priority.
            var phase = Phase.None;

            if (MachineData != null && AccountData != null)
            {
                phase = Phase.Both;
            }
            else if (MachineData != null && AccountData == null)
            {
                phase = Phase.Computer;
            }
            else if (MachineData == null && AccountData != null)
            {
                phase = Phase.User;
            }

            
             // Because we are building a new data.

            if (MachineData == null && _scope.MachineScope != null)
            {
                // The phase was already fixed above, so a side created here still counts as absent
                // for InitializeData; the flag lets a BeginEdit copy's Commit also commit this
                // newly created set.
                MachineData = _scope.MachineScope.CreateFilterSet();
                _machineCreated = true;
            }

            if (accountData == null && _scope.AccountScope != null)
            {
                AccountData = _scope.AccountScope.CreateFilterSet();
                _accountCreated = true;
            }
            

            InitializeData(phase);
        }

        /// <summary>
        /// Creates new <see cref="PolicyData"/> from the specified <see cref="TemplateData"/>.
        /// </summary>
        /// <param name="container">Container to use.</param>
        /// <param name="policyName">Name of the policy.</param>
        /// <param name="template">Data for the policy defaults.</param>
        public PolicyData(IUnityContainer container, string policyName, TemplateData template)
            : this(container)
        {
            // Both sides are produced from the same template data and name, one per scope, so the
            // policy always starts with two sets and Phase.Both.
            MachineData = TemplateManager.Apply(policyName, template.GpfData, _scope.MachineScope);
            AccountData = TemplateManager.Apply(policyName, template.GpfData, _scope.AccountScope);

            const Phase phase = Phase.Both;
            InitializeData(phase);
        }

        /// <summary>
        /// Copies the shared fields from the side that existed when the policy was built, or from
        /// the machine side when both did, and then loads settings and filter editors. Both sets
        /// must be non-null by now, because LoadSettings reads both.
        /// </summary>
        private void InitializeData(Phase phase)
        {
            if (phase == Phase.Both)
            {
                DisplayName = MachineData.LocalizedName;

                IsEnforced = MachineData.Enabled;
                Priority = MachineData.MergedPriority;

                IsUnfiltered = MachineData.IsUnfiltered;

                // Merges the two descriptions: a single non-empty one is used as is, two different
                // ones are combined by PoliciesView.MergedPolicyDescription, and two equal ones
                // are kept once. When both are empty, Description is not assigned.
                if (!String.IsNullOrEmpty(MachineData.Description) && String.IsNullOrEmpty(AccountData.Description))
                {
                    Description = MachineData.Description;
                }
                else if (String.IsNullOrEmpty(MachineData.Description) && !String.IsNullOrEmpty(AccountData.Description))
                {
                    Description = AccountData.Description;
                }
                else if (!String.IsNullOrEmpty(MachineData.Description) && !String.IsNullOrEmpty(AccountData.Description))
                {
                    Description = string.Compare(MachineData.Description, AccountData.Description) != 0
                                      ? PoliciesView.MergedPolicyDescription(MachineData.Description, AccountData.Description)
                                      : MachineData.Description;
                }
            }
            else if (phase == Phase.Computer)
            {
                DisplayName = MachineData.LocalizedName;
                IsEnforced = MachineData.Enabled;
                Description = MachineData.Description;
                Priority = MachineData.MergedPriority;

                IsUnfiltered = MachineData.IsUnfiltered;

                // The account set here was just created empty by the constructor. Copying the
                // machine filters into it gives the new side the same filters as the existing one.
                foreach (var computerFilter in MachineData.Filters)
                {
                    AccountData.Filters.Add(computerFilter);
                }
            }
            else if (phase == Phase.User)
            {
                DisplayName = AccountData.LocalizedName;
                IsEnforced = AccountData.Enabled;
                Description = AccountData.Description;
                Priority = AccountData.MergedPriority;

                IsUnfiltered = AccountData.IsUnfiltered;
            }

            // Settings must load before filters; filters come last because each FilterSchema is
            // constructed with a reference to this policy.
            LoadSettings();
            LoadFilters();
        }

        /// <summary>
        /// Returns a detached copy for editing. Its sets come from each side's own BeginEdit, and
        /// its filter editors from each FilterSchema's BeginEdit, while _base keeps the link back
        /// to this instance. The copy skips InitializeData and takes its values from this instance
        /// instead.
        /// </summary>
        public PolicyData BeginEdit()
        {
            var policy = new PolicyData(Container);
            policy._base = this;

            if (MachineData != null)
            {
                policy.MachineData = MachineData.BeginEdit();
            }

            if (AccountData != null)
            {
                policy.AccountData = AccountData.BeginEdit();
            }

            policy.Description = Description;
            policy.DisplayName = DisplayName;
            policy.IsEnforced = IsEnforced;
            policy.Priority = Priority;
            policy.TemplateUsed = TemplateUsed;
            policy.IsUnfiltered = IsUnfiltered;

            // Loads settings from the copied sets rather than the originals, so setting edits are
            // made against the edit copies.
            policy.LoadSettings();

            policy.AllFilters = new Dictionary<FilterDefinition, FilterSchema>();
            //Iterate the filters and create copies
            AllFilters.ForEach(pair => policy.AllFilters.Add(pair.Key, pair.Value.BeginEdit()));

            // Set last so that the setter's propagation reaches the settings and filter editors
            // created just above.
            policy.IsEditable = true;

            return policy;
        }

        public bool IsEditable
        {
            get { return PropertyBag.Get(() => IsEditable); }
            set
            {
                PropertyBag.Set(() => IsEditable, value);

                // Pushes the flag down to every loaded setting and every filter editor; either
                // collection may still be null before loading, hence the null checks.
                if (Settings != null) Settings.ForEach(s => s.IsEditable = IsEditable);
                if (AllFilters != null) AllFilters.Values.ForEach(s => s.IsEditable = IsEditable);
            }
        }


        public String DisplayName
        {
            get { return PropertyBag.Get(() => DisplayName); }
            set { PropertyBag.Set(() => DisplayName, value); }
        }

        public Boolean IsEnforced
        {
            get { return PropertyBag.Get(() => IsEnforced); }
            set { PropertyBag.Set(() => IsEnforced, value); }
        }

        public String DenotedName
        {
            // For example, DisplayName "Baseline" with IsEnforced false gives "Baseline ("
            // followed by the localized CommonWords.Disabled text and ")".
            get { return IsEnforced ? DisplayName : String.Format("{0} ({1})", DisplayName, CommonWords.Disabled); }
        }

        public Int32 Priority
        {
            get { return PropertyBag.Get(() => Priority); }
            set { PropertyBag.Set(() => Priority, value); }
        }

        public String Description
        {
            get { return PropertyBag.Get(() => Description); }
            set { PropertyBag.Set(() => Description, value); }
        }

        public Boolean IsUnfiltered
        {
            get { return PropertyBag.Get(() => IsUnfiltered); }
            set { PropertyBag.Set(() => IsUnfiltered, value); }
        }

        public TemplateData TemplateUsed
        {
            get { return PropertyBag.Get(() => TemplateUsed); }
            set { PropertyBag.Set(() => TemplateUsed, value); }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<SettingData> Settings
        {
            get { return _settings; }
            // LoadSettings assigns the field directly, so the initial load raises no change
            // notification; only this setter does.
            set { _settings = value; OnPropertyChanged(() => Settings); }
        }

        public Dictionary<FilterDefinition, FilterSchema> AllFilters
        {
            get { return PropertyBag.Get(() => AllFilters); }
            set { PropertyBag.Set(() => AllFilters, value); }
        }

        /// <summary>
        /// Gets the underlying <see cref="FilterSet"/> for the machine side of the <see cref="PolicyData"/> object. Get a <see langword="null"/> value to determine
        /// the machine side of the object does not exist.
        /// </summary>
        public FilterSet MachineData { get; private set; }

        /// <summary>
        /// Gets the underlying <see cref="FilterSet"/> for the account side of the <see cref="PolicyData"/> object. Get a <see langword="null"/> value to determine
        /// the account side of the object does not exist.
        /// </summary>
        public FilterSet AccountData { get; private set; }

        #region Finders
        /// <summary>
        /// Returns true as soon as any set in either scope has at least one setting whose state is
        /// not NotConfigured. Sets without settings, or with only unconfigured ones, do not count.
        /// </summary>
        public static Boolean HasPolicies(IUnityContainer container)
        {
            var scope = container.Resolve<SuperScope>();

            var machineSets = scope.MachineScope.FilterSets;
            var accountSets = scope.AccountScope.FilterSets;

            if (machineSets.Any(p => p.Settings.Any(s => s.Value.State != State.NotConfigured))) return true;
            if (accountSets.Any(p => p.Settings.Any(s => s.Value.State != State.NotConfigured))) return true;

            
            return false; // No policies
        }

        /// <summary>
        /// Returns null when the paired sets are consistent or when no name appears in both scopes.
        /// Otherwise it returns a localized message for the first problem found. The checks run in
        /// this order: enabled flags, conflicting filters, unbalanced shared filters, priority
        /// order.
        /// </summary>
        public static String ArePoliciesCompatible(IUnityContainer container)
        {
            var scope = container.Resolve<SuperScope>();

            var machineSets = scope.MachineScope.FilterSets;
            var accountSets = scope.AccountScope.FilterSets;

            //Map out all policies that are the same between the two scoping maps
            var bothPolicies = machineSets.Join(accountSets,
                                                machineData => machineData.LocalizedName,
                                                accountData => accountData.LocalizedName,
                                                (machineData, accountData) => new
                                                {
                                                    machineData,
                                                    accountData
                                                },
                                                StringComparer.OrdinalIgnoreCase).ToList();

            // The join is an inner join on the name, ignoring case, so sets present on only one
            // side are never checked here.
            if (!bothPolicies.Any()) return null;

            //Error for bad combination of enable/disabled flags
            var badFlags = bothPolicies.FirstOrDefault(p => p.accountData.Enabled != p.machineData.Enabled);
            // Only the first pair whose Enabled flags differ is reported.
            if (badFlags != null) return SplashScreen.BadData_EnabledMismatch(badFlags.accountData.LocalizedName);

            //Map out all template filters in in the policies on both sides. Grouping by filter name
            //and filter.
            var filterMapping = from policy in bothPolicies
                                let matchedFilters = from machineFilter in policy.machineData.Filters
                                                     join accountFilter in policy.accountData.Filters on
                                                         new
                                                         {
                                                             // Filters are matched across sides by definition
                                                             // name plus filter name. A match whose two filters
                                                             // are not IsSameAs is a conflict, and the first such
                                                             // filter of the first such policy is reported.
                                                             name = machineFilter.Definition.Name, type = machineFilter.Filter.Name
                                                         }
                                                         equals
                                                             new
                                                             {
                                                                 name = accountFilter.Definition.Name,
                                                                 type = accountFilter.Filter.Name
                                                             }
                                                         where !accountFilter.Filter.IsSameAs(machineFilter.Filter)
                                                         select new 
                                                         {
                                                             machineFilter, 
                                                             accountFilter
                                                         }

                              where matchedFilters.Any()
                              select new 
                              { 
                                  policy, 
                                  filter = matchedFilters.FirstOrDefault()
                              };
            

            // Materialized so the query is run once for both the Any test and First.
            filterMapping = filterMapping.ToList();
            if (filterMapping.Any())
            {
                var problem = filterMapping.First();
                return SplashScreen.BadData_FilterMismatch(problem.policy.accountData.LocalizedName,
                    problem.filter.accountFilter.Definition.LocalizedName,
                    problem.filter.accountFilter.Filter.Synopsis,
                    problem.filter.machineFilter.Filter.Synopsis);
            }

            //Check to see if filters that apply to both sides are skewed. Which is to say, one side holds a filter the other side lacks.
            var policiesWithTemplateFilterDifferences = from policy in bothPolicies
                                                        let machineTemplateFilters = from f in policy.machineData.Filters
                                                                                     where f.Definition.Phase == Phase.Both
                                                                                     select f
                                                        let accountTemplateFilters = from f in policy.accountData.Filters
                                                                                     where f.Definition.Phase == Phase.Both
                                                                                     select f

                                                        where !machineTemplateFilters.All(m => accountTemplateFilters.Any(a => a.Filter.IsSameAs(m.Filter))) ||
                                                              !accountTemplateFilters.All(a => machineTemplateFilters.Any(m => m.Filter.IsSameAs(a.Filter)))
                                                        select policy;

            // Each side's filters whose definition phase is Phase.Both must have an IsSameAs
            // partner on the other side. A filter present on only one side makes the policy
            // unbalanced.
            policiesWithTemplateFilterDifferences = policiesWithTemplateFilterDifferences.ToList();
            if (policiesWithTemplateFilterDifferences.Any()) return SplashScreen.BadData_FilterUnbalance(policiesWithTemplateFilterDifferences.First().accountData.LocalizedName);
            
            //Determine if the order is the same on both sides. First select all names in both groups.
            var machinePolicyList = (from p in bothPolicies orderby p.machineData.Priority select p.machineData.LocalizedName).ToArray();
            // Both lists hold machine-side names, and only their order differs. For example,
            // machine priorities A=1, B=2 with account priorities A=2, B=1 give [A, B] and [B, A],
            // so index 0 differs and A and B are reported.
            var accountPolicyList = (from p in bothPolicies orderby p.accountData.Priority select p.machineData.LocalizedName).ToArray();

            for (var i = 0; i < bothPolicies.Count(); i++)
            {
                if (string.Compare(machinePolicyList[i], accountPolicyList[i], StringComparison.OrdinalIgnoreCase) != 0)
                {
                    return SplashScreen.BadData_PriorityInterference(machinePolicyList[i], accountPolicyList[i]);
                }
            }

            return null;
        }

        //We have used ToList everywhere because we needed to materialize the object at this point anyway.
        public static IEnumerable<PolicyData> GetPolicies(IUnityContainer container)
        {
            var scope = container.Resolve<SuperScope>();

            // Builds three lists, each sorted by the priority of its own side, and merges them
            // into one sequence of PolicyData. Paired sets (joined by name ignoring case),
            // machine-only sets and account-only sets are handled in turn.
            var machineSets = scope.MachineScope.FilterSets;
            var accountSets = scope.AccountScope.FilterSets;


            //bothPolicies is the mapping of the two policies that are the same policy name.
            var bothPolicies = machineSets.Join(accountSets,
                                                machineData => machineData.LocalizedName,
                                                accountData => accountData.LocalizedName,
                                                (machineData, accountData) => new {machineData, accountData, Phase = Phase.Both},
                                                StringComparer.OrdinalIgnoreCase)
                                          .OrderBy(policy => policy.machineData.Priority)
                                          .ToList();

            
            // These are the policies without the mapping of the other half.
            var computerOnlyPolicies = (from machineData in machineSets
                                select new {machineData = machineData, p = machineData.LocalizedName}
                                    into a
                                    where accountSets.All(accountData => !a.p.Equals(accountData.LocalizedName, StringComparison.OrdinalIgnoreCase))
                                    orderby a.machineData.Priority select new {machineData = a.machineData, accountData = (FilterSet) null, Phase = Phase.Computer}
                                    )
                                .ToList();

            var userOnlyPolicies = (from accountData in accountSets
                                        select new { accountData = accountData, p = accountData.LocalizedName }
                                    into a
                                    where machineSets.All(machineData => !a.p.Equals(machineData.LocalizedName, StringComparison.OrdinalIgnoreCase))
                                    orderby a.accountData.Priority select new { machineData = (FilterSet) null, accountData = a.accountData, Phase = Phase.User }
                                    )
                                .ToList();

            // Take(0) yields an empty list of the same anonymous type. The three lists declare
            // identical members in the same order, so they share one type and their entries can
            // all be added here.
            var policyPairs = bothPolicies.Take(0).ToList();
            var mergeToFilterSetPriority = new MergedPriorityMap();

            // Each pass moves the head of one list into policyPairs and records which kind it was
            // in the priority map. An empty list reports Int32.MaxValue, so any other list's head
            // compares as earlier.
            while (computerOnlyPolicies.Any() || userOnlyPolicies.Any() || bothPolicies.Any())
            {
                var nextComputerOnly = computerOnlyPolicies.Any() ? computerOnlyPolicies.First().machineData.Priority : Int32.MaxValue;
                var nextUserOnly = userOnlyPolicies.Any() ? userOnlyPolicies.First().accountData.Priority : Int32.MaxValue;
                var nextBoth = bothPolicies.Any() ? bothPolicies.First().machineData.Priority : Int32.MaxValue;
                var nextBothUser = bothPolicies.Any() ? bothPolicies.First().accountData.Priority : Int32.MaxValue;

                // A one-sided head goes first only when its priority is below that of the paired
                // head on the same side. The machine-only head is compared with the pair's machine
                // priority, and the account-only head with the pair's account priority.
                var isComputerPolicyFirst = nextComputerOnly < nextBoth;
                var isUserPolicyFirst = nextUserOnly < nextBothUser;

                // When both one-sided heads come before the paired head, the one with the lower
                // MergedPriority is taken; a tie takes the account-only head.
                if (isComputerPolicyFirst && isUserPolicyFirst != false)
                {
                    if (userOnlyPolicies.First().accountData.MergedPriority > computerOnlyPolicies.First().machineData.MergedPriority)
                    {
                        IncrementComputerOnlyPolicies();
                    }
                    else
                    {
                        IncrementUserOnlyPolicies();
                    }
                }
                else if (isUserPolicyFirst && !isComputerPolicyFirst)
                {
                    IncrementUserOnlyPolicies();
                }
                else if (!isUserPolicyFirst && isComputerPolicyFirst != false)
                {
                    IncrementComputerOnlyPolicies();
                }
                else
                {
                    // Reached when neither one-sided head precedes the paired head. For example,
                    // take machine-only C at 1, a pair B at machine 2 and account 1, and
                    // account-only U at 3. The passes take C, then B here, then U.
                    IncrementBothPolicies();
                }

            }

            var result = new List<PolicyData>();
            // The constructor creates the missing side from the scope for each one-sided pair, so
            // every result should have both sets.
            policyPairs.ForEach(p => result.Add(new PolicyData(container, p.machineData, p.accountData)));

            //With the policies merged together, reprioritize the policies, making sure to reset the
            //policies back to the proper priority value following the merge. Because the merge can alter the
            //priorities.
            for (var i = 0; i < result.Count; i++)
            {
                // Merged priorities are renumbered 1, 2, 3 and so on in merge order. Each side's
                // own Priority is then taken from the map built by the Increment calls for that
                // merged position.
                result.ElementAt(i).Prioritize(i + 1);

                result.ElementAt(i).AccountData.Priority = mergeToFilterSetPriority.GetUserPriority(i + 1);
                result.ElementAt(i).MachineData.Priority = mergeToFilterSetPriority.GetComputerPriority(i + 1);
            }

            return result.OrderBy(p => p.Priority).ToList();
            
            // These local functions capture the lists and the map above; each moves one head into
            // policyPairs and advances the map's count for that kind.
            void IncrementComputerOnlyPolicies()
            {
                policyPairs.Add(computerOnlyPolicies.First());
                computerOnlyPolicies.RemoveAt(0);
                mergeToFilterSetPriority.IncrementComputer();
            }

            void IncrementUserOnlyPolicies()
            {
                policyPairs.Add(userOnlyPolicies.First());
                userOnlyPolicies.RemoveAt(0);
                mergeToFilterSetPriority.IncrementUser();
            }

            void IncrementBothPolicies()
            {
                policyPairs.Add(bothPolicies.First());
                bothPolicies.RemoveAt(0);
                mergeToFilterSetPriority.IncrementBoth();
            }
        }
        #endregion

        #region Loaders
        /// <summary>
        /// Machine settings come first, then account settings. Each is wrapped so its SettingData
        /// is built only when first needed.
        /// </summary>
        private void LoadSettings()
        {
            var values = MachineData.Settings.Concat(AccountData.Settings)
                                             .Select(s => new LazyLoad<SettingData>(() => new SettingData(Container, s), autoLoad: false));

            _settings = LazyCollectionWrapper.Create(new System.Collections.ObjectModel.ObservableCollection<SettingData>(), values);
        }

        /// <summary>
        /// Builds one FilterSchema editor per definition, keyed by the definition. ToDictionary
        /// throws if two entries hold the same definition.
        /// </summary>
        private void LoadFilters()
        {
            //We don't load the server group filter early because it requires lots of info. We'll load it on demand.
            AllFilters = FilterDefinition.FilterDefinitions.Where(kv => kv.Key != typeof(ServerGroupFilter))
                                         .Select(kv => kv.Value)
                                         .ToDictionary(f => f, f => new FilterSchema(Container, this, f));
        }
        #endregion

        #region Methods

        public void Commit()
        {
            // Must run first so the sets hold the edited filters before each side decides whether
            // to commit or delete.
            CopyFiltersToFilterSet(); 



            if (MachineData != null)
            {
                // A side is kept if the policy is unfiltered or has at least one configured
                // setting for that side's phase. Otherwise its set is deleted from the scope: the
                // source's set when this is a BeginEdit copy, else this instance's own.
                if (IsUnfiltered || MachineData.Settings.Any(s => s.Value.State != State.NotConfigured && s.Key.Phase == Phase.Computer))
                {
                    MachineData.Name = DisplayName;
                    MachineData.Enabled = IsEnforced;
                    MachineData.Description = Description;
                    MachineData.MergedPriority = Priority;

                   

                    MachineData.Commit();
                    // If the source policy created an empty machine set in its constructor, that
                    // set is committed as well as the copy.
                    if (_base != null && _base._machineCreated) _base.MachineData.Commit();
                }
                else
                {
                    _scope.MachineScope.DeleteFilterSet(_base == null ? MachineData : _base.MachineData);
                }

                // The side's scope is saved whether the set was committed or deleted; the overall
                // scope is saved once both sides are done.
                _scope.MachineScope.Save();
            }


            if (AccountData != null)
            {
                if (IsUnfiltered || AccountData.Settings.Any(s => s.Value.State != State.NotConfigured && s.Key.Phase == Phase.User))
                { 
                    AccountData.Name = DisplayName;
                    AccountData.Enabled = IsEnforced;
                    AccountData.Description = Description;
                    AccountData.MergedPriority = Priority;

                    

                    AccountData.Commit();
                    // If the source policy created an empty account set in its constructor, that
                    // set is committed as well as the copy.
                    if (_base != null && _base._accountCreated) _base.AccountData.Commit();
                }
                else
                {
                    _scope.AccountScope.DeleteFilterSet(_base == null ? AccountData : _base.AccountData);
                }

                _scope.AccountScope.Save();
            }

            _scope.Save();
        }






        /// <summary>
        /// Because we use the filter editors, the actual filter settings never get committed to the filter set.
        /// This routine copies the filters over.
        /// </summary>
        public void CopyFiltersToFilterSet()
        {
            // First gives every unnamed instance of a configured filter a unique name. The name is
            // the filter's runtime type name plus the smallest free suffix from 0 up to the
            // instance count.
            foreach (var filter in AllFilters.Values)
            {
                if (filter.IsConfigured)
                {
                    foreach (var instance in filter.Instances)
                    {
                        if (string.IsNullOrEmpty(instance.Filter.Name))
                        {
                                var baseName = instance.Filter.GetType().Name;
                                // With n instances there are n+1 candidate names but at most n
                                // taken, so First always finds one. For example, if "IpFilter0" is
                                // taken, the unnamed instance gets "IpFilter1". The query is lazy,
                                // so names given earlier in the loop are already seen as taken.
                                var properName = Enumerable.Range(0, filter.Instances.Count + 1).Select(i => new { i, name = baseName + i })
                                                            .Where(a => !filter.Instances.Any(x => string.Compare(x.Filter.Name, a.name, StringComparison.OrdinalIgnoreCase) == 0))
                                                            .Select(a => a.name);

                                instance.Filter.Name = properName.First().ToString();
                           

                            
                        }
                    }
                }
            }

            if (MachineData != null)
            {
                // Each side's filter list is rebuilt from scratch from the configured editors
                // whose schema phase has that side's bit. A schema whose phase has both bits lands
                // on both sides.
                MachineData.Filters.Clear();
                AllFilters.Values.ForEach((f) =>
                {
                    if (f.IsConfigured && (f.Schema.Phase & Phase.Computer) != 0)
                    {
                        f.Instances.ForEach(s => MachineData.Filters.Add(s.Filter));
                    }
                });
            }


            if (AccountData != null)
            {
                AccountData.Filters.Clear();
                AllFilters.Values.ForEach((f) =>
                {
                    if (f.IsConfigured && (f.Schema.Phase & Phase.User) != 0)
                    {
                        f.Instances.ForEach(s => AccountData.Filters.Add(s.Filter));
                        
                    }
                });

            }

      
            
        }

        /// <summary>
        /// Removes both sets from their scopes and clears the references, then persists every scope
        /// through SaveAll rather than Commit.
        /// </summary>
        public void Delete()
        {
            if (AccountData != null)
            {
                _scope.AccountScope.DeleteFilterSet(AccountData);
                AccountData = null;
            }

            if (MachineData != null)
            {
                
                _scope.MachineScope.DeleteFilterSet(MachineData);
                MachineData = null;
            }

            SaveAll(Container, MessageDialog, DialogHost);
        }

        /// <summary>
        /// Sets the flag on each existing side and on IsEnforced, which also changes DenotedName,
        /// and saves at once without Commit.
        /// </summary>
        public void Enable(Boolean value)
        {
            if (AccountData != null)
            {
                
                AccountData.Enabled = value;
            }

            if (MachineData != null)
            {
                MachineData.Enabled = value;
            }

            IsEnforced = value;

            SaveAll(Container, MessageDialog, DialogHost);
        }

        /// <summary>
        /// Only updates the in-memory merged priority on both sides and on Priority; nothing is
        /// saved here. GetPolicies calls it to renumber the merged list.
        /// </summary>
        public void Prioritize(int value)
        {
            if (AccountData != null)
            {
                AccountData.MergedPriority = value;
            }

            if (MachineData != null)
            {
                MachineData.MergedPriority = value;
            }

            Priority = value;
        }

        /// <summary>
        /// Null dialog services are resolved from the container. Before saving, every filtered set
        /// in either scope whose settings are all NotConfigured is deleted; a set with no settings
        /// at all matches too, since All is true on an empty sequence.
        /// </summary>
        public static void SaveAll(IUnityContainer container, IMessageDialog messageDialog, IDialogHost dialogHost)
        {
            if (messageDialog == null) messageDialog = container.Resolve<IMessageDialog>();
            if (dialogHost == null) dialogHost = container.Resolve<IDialogHost>();

            var scope = container.Resolve<SuperScope>();

            var accountMappingRemove = scope.AccountScope.FilterSets.Where(p => p.IsUnfiltered == false &&
                                                                                p.Settings.All(s => s.Value.State == State.NotConfigured)
                                                                            ).ToList();
            // The candidates are copied to a list first so the scope's FilterSets is not changed
            // while it is being enumerated.
            accountMappingRemove.ForEach(p => scope.AccountScope.DeleteFilterSet(p));

            var machineMappingRemove = scope.MachineScope.FilterSets.Where(p => p.IsUnfiltered == false &&
                                                                                p.Settings.All(s => s.Value.State == State.NotConfigured)
                                                                            ).ToList();
            machineMappingRemove.ForEach(p => scope.MachineScope.DeleteFilterSet(p));


            // The three saves run inside the progress window in a fixed order: account scope, then
            // machine scope, then the overall scope.
            messageDialog.ShowProgressWindow(dialogHost, () =>
                                                             {
                                                                 scope.AccountScope.Save();

                                                                 scope.MachineScope.Save();

                                                                 scope.Save();
                                                             }
            );
        }
        #endregion
    }
}
