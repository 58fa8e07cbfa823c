/*
 * Holds the Policies tab's state: the merged policy list, the selected policy and the settings and
 * filters models that follow it. ReloadPolicies reloads SuperScope under
 * MainTabsPane.RefreshSyncRoot in a background task, then replaces the list and selection. Setting
 * CurrentPolicy pushes the choice into both child models and calls UpdateSelection, which hands
 * the pane the common commands and, with a selection, the select commands. Each command's enabled
 * check builds on CanChange, then CanWrite, then its own conditions. Policy edits and moves end in
 * ReloadPolicies, which selects the affected policy again by display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels;
using Microsoft.Practices.Unity;
using PolicyData = Obrotro.GroupPolicy.Management.StudioUI.BasicData.PolicyData;
using CreatePolicyWizard = Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.ViewModels.StartPage;
using CreateTemplateWizard = Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreateTemplate.ViewModels.StartPage;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels
{
    /// <summary>
    /// The presentation model behind the 'Policies' tab: the merged policies of both scopes, the
    /// settings and filters of the selected one, and the commands handed to the action pane.
    /// Changes to a listed policy go through an edit copy that is committed and saved.
    /// </summary>
    public class PoliciesView : ViewModelBase
    {
        /// <summary>
        /// Shared pane: supplies the visibility and bad-data flags the checks read, and receives
        /// the command lists and reload notices.
        /// </summary>
        private readonly MainTabsPane _mainTabsPane;
        /// <summary>
        /// Read once from the named container registration; a later change to that registration is
        /// not seen by this instance.
        /// </summary>
        private readonly bool _hasWritePrivileges;
        /// <summary>
        /// Built once by InitializeCommands; the same instances are handed to the pane on every
        /// UpdateSelection.
        /// </summary>
        private IEnumerable<IDictionary<string, object>> _commonCommands;
        private IEnumerable<IDictionary<string, object>> _selectCommands;

        public PoliciesView(IUnityContainer container)
            : base(container)
        {
            _mainTabsPane = container.Resolve<MainTabsPane>();
            _hasWritePrivileges = container.Resolve<bool>("HasPolicyWritePrivilege");

            // Starts as an empty list, not null, so the IndexOf and Count checks in the priority
            // commands work before the first reload.
            Policies = new List<PolicyData>();
            SettingsModel = new SettingsView(container, false, false) { ShowSelected = true };
            FiltersModel = new FiltersView(container) { ShowSelected = true };

            InitializeCommands();
        }

        public IList<PolicyData> Policies
        {
            get { return PropertyBag.Get(() => Policies); }
            private set { PropertyBag.Set(() => Policies, value); }
        }

        public PolicyData CurrentPolicy
        {
            get { return PropertyBag.Get(() => CurrentPolicy); }
            // The child models are updated before UpdateSelection, so the commands the pane
            // receives already match the new policy; setting null drops the select commands.
            set
            {
                PropertyBag.Set(() => CurrentPolicy, value);
                SettingsModel.CurrentPolicy = value;
                FiltersModel.CurrentPolicy = value;
                UpdateSelection();
            }
        }

        public SettingsView SettingsModel { get; private set; }

        public FiltersView FiltersModel { get; private set; }

        /// <summary>
        /// True from the start of ReloadPolicies until its last callback; while true, CanChange is
        /// false and every command that depends on it is disabled.
        /// </summary>
        public bool IsRefreshing
        {
            get { return PropertyBag.Get(() => IsRefreshing); }
            private set { PropertyBag.Set(() => IsRefreshing, value); }
        }

        /// <summary>
        /// Taken from PolicyData.HasPolicies rather than the list's count, and left false when the
        /// scopes are incompatible.
        /// </summary>
        public bool HasPolicies
        {
            get { return PropertyBag.Get(() => HasPolicies); }
            private set { PropertyBag.Set(() => HasPolicies, value); }
        }

        /// <summary>
        /// Reloads both scopes and merges them into the policy list in the background. Policies
        /// whose two halves disagree are not listed: the pane shows the bad-data log instead.
        /// The policy named selectName (else the first) is selected.
        /// </summary>
        public void ReloadPolicies(string selectName)
        {
            // Set before the task starts, so the commands are disabled for the whole reload.
            IsRefreshing = true;
            // Both delegates capture these; when the data is bad they keep these defaults, so the
            // pane gets an empty list, HasPolicies false and no selection.
            IList<PolicyData> policies = new List<PolicyData>();
            string badDataLog = null;
            var hasPolicies = false;

            RunBackgroundTask(() =>
            {
                lock (MainTabsPane.RefreshSyncRoot)
                {
                    Container.Resolve<SuperScope>().Reload();
                    // A null log means the two scopes agree; any other value skips loading the
                    // list.
                    badDataLog = PolicyData.ArePoliciesCompatible(Container);
                    if (badDataLog == null)
                    {
                        policies = PolicyData.GetPolicies(Container).ToList();
                        hasPolicies = PolicyData.HasPolicies(Container);
                    }
                }
            }, () =>
            {
                // The bad-data state is written before CurrentPolicy below, so the UpdateSelection
                // that setter triggers already sees IsBadData and leaves the pane alone.
                _mainTabsPane.IsBadData = badDataLog != null;
                _mainTabsPane.BadDataLog = badDataLog;
                HasPolicies = hasPolicies;
                Policies = policies;
                // For example, selectName "sales" matches a policy shown as "Sales"; a null or
                // unmatched name picks the first policy, and an empty list gives null.
                CurrentPolicy = policies.FirstOrDefault(p => string.Equals(p.DisplayName, selectName, StringComparison.OrdinalIgnoreCase))
                                ?? policies.FirstOrDefault();
            }, null, () =>
            {
                IsRefreshing = false;
                _mainTabsPane.OnPolicyReloadCompleted();
            });
        }

        public bool UpdateSelection()
        {
            // The pane is left alone while refreshing with this tab hidden, or whenever its data
            // is bad.
            if (IsRefreshing && !_mainTabsPane.IsPoliciesVisible || _mainTabsPane.IsBadData)
            {
                return true;
            }

            // With nothing selected the pane gets only the create command; with a selection it
            // gets both lists.
            var commands = new Dictionary<string, object> { { "CommonCommands", _commonCommands } };
            if (CurrentPolicy != null)
            {
                commands.Add("SelectCommands", _selectCommands);
            }

            // The pane gets the selected display name, or an empty string when nothing is
            // selected; the third argument is always empty.
            _mainTabsPane.UpdateSelection(commands, CurrentPolicy != null ? CurrentPolicy.DisplayName : string.Empty, string.Empty);
            return true;
        }

        private void InitializeCommands()
        {
            // A null template starts the wizard without one; after it succeeds the reload selects
            // the new policy by its display name.
            var createPolicyCommand = new RelayCommand(o =>
            {
                var wizard = new CreatePolicyWizard(Container, (TemplateData)null);
                if (Show(wizard))
                {
                    ReloadPolicies(wizard.CurrentPolicy.DisplayName);
                }
            }, o => CanWrite());

            var updatePolicyCommand = new RelayCommand(o =>
            {
                // The wizard gets an edit copy from BeginEdit, not the listed instance.
                var wizard = new CreatePolicyWizard(Container, CurrentPolicy.BeginEdit());
                if (Show(wizard))
                {
                    ReloadPolicies(wizard.CurrentPolicy.DisplayName);
                }
            }, o => CanWrite() && CurrentPolicy != null);

            var deletePolicyCommand = new RelayCommand(o =>
            {
                // An unfiltered policy cannot be deleted; after a delete, passing null to the
                // reload selects the first policy.
                if (ShowQuestionMessage(Properties.PoliciesView.DeletePolicyQuestion(CurrentPolicy.DisplayName)))
                {
                    CurrentPolicy.Delete();
                    ReloadPolicies(null);
                }
            }, o => CanWrite() && CurrentPolicy != null && !CurrentPolicy.IsUnfiltered);

            // No null check is needed here: IndexOf(null) returns -1, which fails "> 0". Lowering
            // needs one, because -1 would pass "< Count - 1".
            var higherPriorityCommand = new RelayCommand(o => MovePolicy(-1), o => CanWrite() && Policies.IndexOf(CurrentPolicy) > 0);
            var lowerPriorityCommand = new RelayCommand(o => MovePolicy(1),
                                                        o => CanWrite() && CurrentPolicy != null && Policies.IndexOf(CurrentPolicy) < Policies.Count - 1);

            // IsEnforced decides which of enable and disable is offered, so at most one of them is
            // enabled at a time.
            var enablePolicyCommand = new RelayCommand(o => EnablePolicy(true), o => CanWrite() && CurrentPolicy != null && !CurrentPolicy.IsEnforced);
            var disablePolicyCommand = new RelayCommand(o => EnablePolicy(false), o => CanWrite() && CurrentPolicy != null && CurrentPolicy.IsEnforced);

            var saveAsTemplateCommand = new RelayCommand(o =>
            {
                // Uses CanChange, not CanWrite, so it needs no write privilege; success reloads
                // the template list rather than the policies.
                if (Show(new CreateTemplateWizard(Container, CurrentPolicy)))
                {
                    _mainTabsPane.TemplatesModel.ReloadTemplates();
                }
            }, o => CanChange() && CurrentPolicy != null);

            // The settings and filters of a listed policy change through an edit copy of it.
            var selectSettingCommand = new RelayCommand(o => ChangePolicy(edit => SettingsModel.ChangeSetting(FindSetting(edit), false)), o => CanChangeSetting(false));
            // Select needs an unconfigured setting, while remove and update need a configured one;
            // only remove passes true.
            var removeSettingCommand = new RelayCommand(o => ChangePolicy(edit => SettingsModel.ChangeSetting(FindSetting(edit), true)), o => CanChangeSetting(true));
            var updateSettingCommand = new RelayCommand(o => ChangePolicy(edit => SettingsModel.ChangeSetting(FindSetting(edit), false)), o => CanChangeSetting(true));

            // The filter is looked up by the selected filter's schema in the edit copy's
            // AllFilters, so the change goes to the copy, not to the listed policy.
            var assignFilterCommand = new RelayCommand(o => ChangePolicy(edit => FiltersModel.ChangeFilter(edit.AllFilters[FiltersModel.CurrentFilter.Schema], false)), o => CanChangeFilter(false));
            var removeFilterCommand = new RelayCommand(o => ChangePolicy(edit => FiltersModel.ChangeFilter(edit.AllFilters[FiltersModel.CurrentFilter.Schema], true)), o => CanChangeFilter(true));
            var updateFilterCommand = new RelayCommand(o => ChangePolicy(edit => FiltersModel.ChangeFilter(edit.AllFilters[FiltersModel.CurrentFilter.Schema], false)), o => CanChangeFilter(true));

            _commonCommands = new[]
                                  {
                                      new CommandProxy(createPolicyCommand, CommandNames.PoliciesCreatePolicy).ToDictionary()
                                  };

            _selectCommands = new[]
                                  {
                                      new CommandProxy(deletePolicyCommand, CommandNames.PoliciesDeletePolicy).ToDictionary(),
                                      new CommandProxy(updatePolicyCommand, CommandNames.PoliciesUpdatePolicy).ToDictionary(),
                                      new CommandProxy(higherPriorityCommand, CommandNames.PoliciesHigherPriority).ToDictionary(),
                                      new CommandProxy(lowerPriorityCommand, CommandNames.PoliciesLowerPriority).ToDictionary(),
                                      new CommandProxy(enablePolicyCommand, CommandNames.PoliciesEnablePolicy).ToDictionary(),
                                      new CommandProxy(disablePolicyCommand, CommandNames.PoliciesDisablePolicy).ToDictionary(),
                                      new CommandProxy(saveAsTemplateCommand, CommandNames.PoliciesSaveAsTemplate).ToDictionary(),
                                      new CommandProxy(selectSettingCommand, CommandNames.SettingsSelectSetting).ToDictionary(),
                                      new CommandProxy(removeSettingCommand, CommandNames.SettingsRemoveSetting).ToDictionary(),
                                      new CommandProxy(updateSettingCommand, CommandNames.SettingsUpdateSetting).ToDictionary(),
                                      new CommandProxy(assignFilterCommand, CommandNames.FiltersAssignFilter).ToDictionary(),
                                      new CommandProxy(removeFilterCommand, CommandNames.FiltersRemoveFilter).ToDictionary(),
                                      new CommandProxy(updateFilterCommand, CommandNames.FiltersUpdateFilter).ToDictionary()
                                  };
        }

        /// <summary>
        /// Visible tab, good data and no reload in progress; all write checks build on this.
        /// </summary>
        private bool CanChange()
        {
            return _mainTabsPane.IsPoliciesVisible && !_mainTabsPane.IsBadData && !IsRefreshing;
        }

        private bool CanWrite()
        {
            return CanChange() && _hasWritePrivileges;
        }

        private bool CanChangeSetting(bool configured)
        {
            // The configured argument must equal the selected setting's IsConfigured for the
            // command to be enabled.
            return CanWrite() && CurrentPolicy != null && SettingsModel.CurrentSetting != null && SettingsModel.CurrentSetting.IsConfigured == configured;
        }

        private bool CanChangeFilter(bool configured)
        {
            // Unfiltered policies allow no filter changes at all.
            return CanWrite() && CurrentPolicy != null && !CurrentPolicy.IsUnfiltered && FiltersModel.CurrentFilter != null && FiltersModel.CurrentFilter.IsConfigured == configured;
        }

        private SettingData FindSetting(PolicyData edit)
        {
            // Matches by Definition because the edit copy holds its own SettingData objects; First
            // throws if none matches.
            return edit.Settings.First(s => s.Definition == SettingsModel.CurrentSetting.Definition);
        }

        /// <summary>
        /// Applies a change to an edit copy of the selected policy; a change that went ahead is
        /// committed (which saves both scopes) and the list reloaded.
        /// </summary>
        private void ChangePolicy(Func<PolicyData, bool> change)
        {
            var edit = CurrentPolicy.BeginEdit();
            if (change(edit))
            {
                edit.Commit();
                ReloadPolicies(edit.DisplayName);
            }
        }

        /// <summary>
        /// No reload follows, only UpdateSelection, so the list stays as loaded.
        /// </summary>
        private void EnablePolicy(bool value)
        {
            CurrentPolicy.Enable(value);
            UpdateSelection();
        }

        /// <summary>
        /// Swaps the selected policy with its neighbour and numbers the list again: the merged
        /// priorities in list order, and each scope's own sets in the same order.
        /// </summary>
        private void MovePolicy(int offset)
        {
            // Worked example: list [A, B, C] with B selected and offset -1 gives index 1, and the
            // swap yields [B, A, C].
            var scope = Container.Resolve<SuperScope>();
            var policies = Policies.ToList();
            var index = policies.IndexOf(CurrentPolicy);
            policies[index] = policies[index + offset];
            policies[index + offset] = CurrentPolicy;

            // Separate counters give each scope its own run of numbers: with [B, A, C], B and C in
            // both scopes and A machine-only, the merged values are 1, 2 and 3, the machine values
            // 1, 2 and 3, and the account values B 1 and C 2.
            var machinePriority = 0;
            var accountPriority = 0;
            for (var i = 0; i < policies.Count; i++)
            {
                var policy = policies[i];
                policy.Prioritize(i + 1);
                // A half created only for the view is in no scope and keeps no priority there.
                if (scope.MachineScope.FilterSets.Contains(policy.MachineData))
                {
                    policy.MachineData.Priority = ++machinePriority;
                }

                if (scope.AccountScope.FilterSets.Contains(policy.AccountData))
                {
                    policy.AccountData.Priority = ++accountPriority;
                }
            }

            // Everything is saved before the reload, which selects the moved policy again by name.
            PolicyData.SaveAll(Container, MessageDialog, DialogHost);
            ReloadPolicies(CurrentPolicy.DisplayName);
        }
    }
}
