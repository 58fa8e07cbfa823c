/*
 * Decides whether the current Windows user may create child objects in one Active Directory
 * container by reading the container's access rules and matching them against the user's SID and
 * group memberships. The container comes either from a distinguished name, which is bound and
 * refreshed here, or from an ADDirectoryEntryModel whose Tag holds an existing DirectoryEntry. Run
 * gets the user, then the entry, then the rules, and walks the rules in order. Allow rules set the
 * answer to true, and the first relevant deny rule ends the walk with false. Only entries bound
 * here are disposed; a passed-in entry stays with its model.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Linq;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    public sealed class CheckADCreatePermissionsScript : CommonObject
    {
        private readonly string _containerDn;
        /// <summary>
        /// When set, its Tag must be a DirectoryEntry. Run refreshes and reads that entry but never
        /// disposes it, and the presence of this field is what stops Run from binding by name.
        /// </summary>
        private readonly ADDirectoryEntryModel _directoryEntry;

        /// <summary>
        /// Well-known SID types whose ACEs RuleIsReleventToUser ignores. The static constructor
        /// fills this list once, and after that it is only read.
        /// </summary>
        private static readonly List<WellKnownSidType> BuiltinSids = new List<WellKnownSidType>();

        public CheckADCreatePermissionsScript(IUnityContainer container, string containerDN)
            : base(container, false)
        {
            if (string.IsNullOrEmpty(containerDN))
                throw new ArgumentNullException("containerDN");

            _containerDn = containerDN;
        }

        public CheckADCreatePermissionsScript(IUnityContainer container, ADDirectoryEntryModel directoryEntry)
            : base(container, false)
        {
            if (directoryEntry == null)
                throw new ArgumentNullException("directoryEntry");

            _directoryEntry = directoryEntry;
        }

        static CheckADCreatePermissionsScript()
        {
            // Adds every enum value in two contiguous runs of WellKnownSidType, so any value
            // declared between each pair of bounds is included and values outside both runs are
            // not.
            for (WellKnownSidType s = WellKnownSidType.BuiltinAdministratorsSid; s <= WellKnownSidType.BuiltinNetworkConfigurationOperatorsSid; s++)
                BuiltinSids.Add(s);

            for (WellKnownSidType x = WellKnownSidType.BuiltinIncomingForestTrustBuildersSid; x <= WellKnownSidType.WinBuiltinTerminalServerLicenseServersSid; x++)
                BuiltinSids.Add(x);
        }

        /// <summary>
        /// The result is the last decision taken in rule order. For example, an allow rule for one
        /// of the user's groups followed by a deny rule for the user's own SID gives true, then
        /// false, and stops. A user matched by no CreateChild or GenericAll rule gets false. Errors
        /// are traced and rethrown, never turned into false.
        /// </summary>
        public bool Run()
        {
            bool canCreate = false;
            DirectoryEntry entry = null;
            try
            {
                TraceMsg("Start of check for create AD account permissions");
                //Get information about the user
                SecurityIdentifier sid;
                WindowsPrincipal principal;
                GetCurrentUserDetails(out sid, out principal);
                //Get AD entry
                entry = GetRefreshedDirectoryEntry();
                //Get access rules
                AuthorizationRuleCollection rules = GetAccessRules(entry);

                //Iterate over rules
                foreach (ActiveDirectoryAccessRule rule in rules)
                {
                    //Skip rules that apply only to descendant objects, not to the container itself
                    if ((rule.PropagationFlags & PropagationFlags.InheritOnly) == PropagationFlags.InheritOnly)
                        continue;
                    //Obtain rights
                    ActiveDirectoryRights rights = rule.ActiveDirectoryRights;
                    //Check if rule is relevent - i.e. it's either a create child rule or a generic all rule
                    if (((rights & ActiveDirectoryRights.CreateChild) == ActiveDirectoryRights.CreateChild) || 
                        ((rights & ActiveDirectoryRights.GenericAll) == ActiveDirectoryRights.GenericAll))
                    {
                        //Check if the rule effects this user, either directly or via group membership
                        if (RuleIsReleventToUser(rights, rule, principal, sid))
                        {
                            TraceMsg("Rule is relevent to current user");
                            bool allow = rule.AccessControlType == AccessControlType.Allow;
                            if (allow == false)
                            {
                                //Disallow ace - user can not create object
                                canCreate = false;
                                TraceMsg("Rule denies privilege. Exiting rule check");
                                // Stopping here keeps a deny from being overridden by any allow
                                // that comes later in the collection.
                                break;
                            }
                            else
                            {
                                // An allow does not end the loop, so a later relevant deny can
                                // still reset the result to false.
                                canCreate = true;
                                TraceMsg("Rule allows privilege.");
                            }
                        }
                        else
                        {
                            TraceMsg("Rule not relevent");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMsg("An error occurred evaluating AD create object permission\n{0}", ex);
                // Rethrowing keeps the original stack, and the finally block still disposes an
                // entry that was bound here.
                throw;
            }
            finally
            {
                // finished - dispose of entry
                if(entry != null)
                    if (_directoryEntry == null)
                        entry.Dispose();
            }

            TraceMsg("End of check for create AD permissions. User privilege: {0}", canCreate);
            return canCreate;
        }

        /// <summary>
        /// Both outputs come from the same token. The SID is used for direct ACE matches and the
        /// principal for group-membership checks through IsInRole.
        /// </summary>
        private void GetCurrentUserDetails(out SecurityIdentifier sid, out WindowsPrincipal principal)
        {
            TraceMsg("Obtaining current user details");
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            if(identity == null)
                throw new InvalidOperationException("WindowsIdentity.GetCurrent() returned null");
            TraceMsg("User id: {0}", identity.Name);
            sid = identity.User;  //SID for the user
            if(sid == null)
                throw new InvalidOperationException("identity.User is null");
            TraceMsg("SID: {0}", sid.Value);
            principal = new WindowsPrincipal(identity);  // Token for the user
        }

        /// <summary>
        /// RefreshCache is called on both paths so that the security descriptor read next reflects
        /// the directory's current state, and so that a failed bind surfaces here as an exception.
        /// </summary>
        private DirectoryEntry GetRefreshedDirectoryEntry()
        {
            DirectoryEntry entry;
            if (_directoryEntry == null)
            {
                TraceMsg("Binding to AD container: {0}", _containerDn);
                // Get entry
                entry = new DirectoryEntry("LDAP://" + _containerDn);
                entry.RefreshCache();
                TraceMsg("Binding successful");
            }
            else
            {
                // Use passed in directory entry
                entry = (DirectoryEntry)_directoryEntry.Tag;
                // Refresh the object
                entry.RefreshCache();
            }
            return entry;
        }

        /// <summary>
        /// Asks for both explicit and inherited rules, with identities as SecurityIdentifier. That
        /// makes each rule's IdentityReference.Value a SID string that RuleIsReleventToUser can
        /// parse.
        /// </summary>
        private AuthorizationRuleCollection GetAccessRules(DirectoryEntry entry)
        {
            TraceMsg("Enumerating rules for container");
            //Resolve the security descriptor from the directory entry
            AuthorizationRuleCollection rules = entry.ObjectSecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
            TraceMsg("Obtained {0} rules", rules.Count);
            return rules;
        }

        /// <summary>
        /// A rule matches when its SID is the user's own SID (compared case-insensitively as
        /// strings) or a group in the user's token, and is not one of BuiltinSids. So an ACE for a
        /// built-in group is skipped even when the user belongs to it. The rights parameter is only
        /// traced.
        /// </summary>
        private bool RuleIsReleventToUser(ActiveDirectoryRights rights, ActiveDirectoryAccessRule accessRule, WindowsPrincipal currentUserPrincipal, SecurityIdentifier currentUserSid)
        {
            TraceMsg("Found GenericAll or CreateChild rule. Checking if relevent to current user");
            TraceMsg("Rights: {0}", rights.ToString());
            TraceMsg("Access type: {0}", accessRule.AccessControlType);
            //Get SID for the ACE
            SecurityIdentifier aceSid = new SecurityIdentifier(accessRule.IdentityReference.Value);
            TraceMsg("Applies to: {0}", aceSid.Value);
            //Check to see if the ACE sid refers to a local Windows account
            bool isLocalAccount = BuiltinSids.Any(aceSid.IsWellKnown);
            //Check to see if the local user is a member of the ACE group sid
            bool isInRole = currentUserPrincipal.IsInRole(aceSid);
            //Check to see if the ACE is for this user account
            bool isAceForThisUser = aceSid.Value.Equals(currentUserSid.Value, StringComparison.OrdinalIgnoreCase);
            TraceMsg("Local: {0}, InRole: {1}, User: {2}", isLocalAccount, isInRole, isAceForThisUser);
            
            return !isLocalAccount && (isInRole || isAceForThisUser);
        }
    }
}
