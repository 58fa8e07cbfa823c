namespace Obrotro.Console.ActiveDirectoryInteraction
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.DirectoryServices;
    using System.DirectoryServices.AccountManagement;
    using System.DirectoryServices.ActiveDirectory;
    using System.Linq;

    using Obrotro.Console.Common;
    using Obrotro.Console.Common.Services;

    using Microsoft.Practices.Unity;

    public sealed class ActiveDirectoryService : CommonObject, IActiveDirectoryService
    {
        /// <summary>
        /// Creates a new instance of the service.
        /// </summary>
        /// <param name="container">container</param>
        public ActiveDirectoryService(IUnityContainer container)
            : base(container, false)
        {
        }

        /// <summary>
        /// Gets domains (recursive) which includes the local machine's domain.
        /// </summary>
        /// <returns>The local domains.</returns>
        public IEnumerable<ADDomainModel> GetLocalDomains()
        {
            var localDomains = new List<ADDomainModel>();
            // Each domain in the forest is converted on its own; one domain that fails is traced
            // and skipped instead of aborting the list.
            foreach (System.DirectoryServices.ActiveDirectory.Domain domain in System.DirectoryServices.ActiveDirectory.Forest.GetCurrentForest().Domains)
            {
                System.DirectoryServices.ActiveDirectory.Domain d = null;
                try
                {
                    d = domain;
                    localDomains.Add(CreateDomainModel(d));
                }
                catch (Exception e)
                {
                    string displayName = (d != null) ? d.Name : "(NULL)";
                    TraceErr("An exception was thrown trying to create a domain model for \"{0}\".{1}{2}", new object[] { displayName, Environment.NewLine, e });
                }
            }

            return localDomains;
        }

        /// <summary>
        /// Gets the current domain of the computer the user is running on.
        /// </summary>
        /// <returns>The current computer's domain</returns>
        public ADDomainModel GetComputerDomain()
        {
            var domain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
            return CreateDomainModel(domain);
        }

        /// <summary>
        /// Looks up a domain by name.
        /// </summary>
        /// <param name="domainName">domain name</param>
        /// <returns>The domain.</returns>
        public ADDomainModel LookupDomain(string domainName)
        {
            var context = new DirectoryContext(DirectoryContextType.Domain, domainName);
            return CreateDomainModel(System.DirectoryServices.ActiveDirectory.Domain.GetDomain(context));
        }

        /// <summary>
        /// Searches domains and calls back for every found domain.
        /// </summary>
        /// <param name="foundDomainHandler">The found domain handler.</param>
        /// <param name="canceller">The canceller.</param>
        public void SearchDomains(Action<ADDomainModel> foundDomainHandler, Canceller canceller = null)
        {
            // The canceller is not passed on, so the search cannot be cancelled through it.
            var scriptRunner = new GetDomainsScript(Container, foundDomainHandler);
            scriptRunner.Run();
        }

        /// <summary>
        /// Gets child items for a directory entry.
        /// </summary>
        /// <param name="domain">
        /// The parent entry.
        /// </param>
        /// <returns>
        /// Child entries.
        /// </returns>
        public IEnumerable<ADDirectoryEntryModel> GetChildItems(ADDirectoryEntryModel domain)
        {
            var scriptRunner = new GetDirectoryEntriesScript(domain);
            return scriptRunner.Run();
        }

        /// <summary>
        /// Results indexed by accountName.
        /// </summary>
        /// <param name="type">Type of lookup to perform.</param>
        /// <param name="names">Account Names</param>
        /// <returns>
        /// The result indexed by container.
        /// </returns>
        public IDictionary<string, AccountLookupResult> LookupAccounts(AccountType type, IEnumerable<string> names)
        {
            switch (type)
            {
                case AccountType.Computer:
                    return new ComputerAccountLookupScript(Container, names).Run();
                case AccountType.User:
                    return new UserAccountsLookupScript(Container, names).Run();
                case AccountType.UserOrGroup:
                    return new UserAccountsLookupScript(Container, names, true).Run();
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Results indexed by accountName.
        /// </summary>
        /// <param name="type">Type of lookup to perform.</param>
        /// <param name="models">Account models being looked up by specified account type.</param>
        /// <returns>
        /// The result indexed by container.
        /// </returns>
        public IDictionary<string, AccountLookupResult> LookupAccounts(AccountType type, IEnumerable<Common.ADAccountModel> models)
        {
            // Models are looked up again by their SAM name, so the result keys are those SAM
            // names.
            return LookupAccounts(type, models.Select(account => account.SamName));
        }

        /// <summary>
        /// Results indexed by account.
        /// </summary>
        /// <param name="type">Type of lookup to perform.</param>
        /// <param name="sids">Account SIDs to lookup.</param>
        /// <returns>
        /// The result indexed by container.
        /// </returns>
        public IDictionary<string, AccountLookupResult> LookupAccountsBySid(AccountType type, IEnumerable<string> sids)
        {
            // The account type is ignored; every SID goes through the same lookup.
            return new SidLookupScript(Container, sids).Run();
        }

        /// <summary>
        /// Gets the default location for the new computers.
        /// </summary>
        /// <returns>The default location for the computers.</returns>
        public ADDirectoryEntryModel GetDefaultLocationForNewComputers()
        {
            return new GetDefaultComputerOUScript(Container).Run();
        }

        /// <summary>
        /// Gets the default location for new computers for a certain domain.
        /// </summary>
        /// <param name="domain">The domain to search in</param>
        /// <returns>The default location</returns>
        public ADDirectoryEntryModel GetDefaultLocationForNewComputers(ADDomainModel domain)
        {
            return new GetDefaultComputerOUScript(Container, domain).Run();
        }

        /// <summary>
        /// Determines if the current user can create specified accounts in the container specified.
        /// </summary>
        /// <param name="containerDN">The container DN.</param>
        /// <returns>True if the current user can place new objects in the container, false otherwise.</returns>
        public bool CanCurrentUserCreateAccountsInSpecifiedContainer(string containerDN)
        {
            return new CheckADCreatePermissionsScript(Container, containerDN).Run();
        }

        /// <summary>
        /// Determines if the current user can create specified accounts in the container specified.
        /// </summary>
        /// <param name="directoryEntry">The directory Entry.</param>
        /// <returns>True if the current user can place new objects in the container, false otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Validated by script")]
        public bool CanCurrentUserCreateAccountsInSpecifiedContainer(ADDirectoryEntryModel directoryEntry)
        {
            return new CheckADCreatePermissionsScript(Container, directoryEntry).Run();
        }

        /// <summary>
        /// Determines if the current user is joined to domain through any means.
        /// </summary>
        /// <returns>ture if user is a domain user, false otherwise</returns>
        public bool IsCurrentUserADomainUser()
        {
            return new DomainMembershipScript(Container).Run();
        }

        /// <summary>
        /// Determines if the current machine is joined to domain through any means.
        /// </summary>
        /// <returns>ture if user is a domain user, false otherwise</returns>
        public bool IsCurrentMachineADomainMachine()
        {
            return new ComputerDomainMembershipScript(Container).Run();
        }

        /// <summary>
        /// Determines if the input sid is a local account on the current machine
        /// </summary>
        /// <param name="sid">sid to check</param>
        /// <returns>true if a local sid, false otherwise</returns>
        public bool IsAccountSidLocal(string sid)
        {
            bool matched = false;
            // Searches only the local machine's account store, and only user principals; a local
            // group SID yields false.
            using (var machineCtx = new PrincipalContext(ContextType.Machine))
            {
                using (var user = UserPrincipal.FindByIdentity(machineCtx, IdentityType.Sid, sid))
                {
                    if (user != null)
                    {
                        matched = true;
                    }
                }
            }

            return matched;
        }

        /// <summary>
        /// Determines if the account sid is a builtin group (Domain admins, administrators, power users for example)
        /// </summary>
        /// <param name="sid">input sid</param>
        /// <returns>true if built in group, false otherwise</returns>
        public bool IsAccountSidBuiltInGroup(string sid)
        {
            return AccountSearcher.IsBuiltInGroup(Container, sid);
        }

        /// <summary>
        /// Determines if the credentials passed in are valid
        /// </summary>
        /// <param name="credentials">credentials to check</param>
        /// <returns>true if valid, false otherwise</returns>
        public bool ValidateCredentials(UserCredentials credentials)
        {
            ImpersonationModel impersonation = null;
            try
            {
                // Credentials count as valid if impersonation can start; the impersonation is
                // ended straight away in the finally block.
                var impersonationService = Container.Resolve<ICredentialsService>();
                impersonation = impersonationService.StartImpersonatingUser(credentials);
                return impersonation != null;
            }
            finally
            {
                if (impersonation != null)
                {
                    impersonation.Dispose();
                }
            }
        }

        /// <summary>
        /// Search the specified domain for accounts (computers or users) that has the searchValue in its attributes.
        /// </summary>
        /// <param name="searchValue">The search value.</param>
        /// <param name="type">Type of account to search for.</param>
        /// <param name="scope">The domain.</param>
        /// <param name="foundAccountHandler">The found account handler.</param>
        /// <param name="canceller">The canceller.</param>
        public void SearchAccounts(
            string searchValue,
            AccountType type,
            ADDirectoryEntryModel scope,
            Action<IEnumerable<ADAccountModel>> foundAccountHandler,
            Canceller canceller = null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates a domain model
        /// </summary>
        /// <param name="domain">domain to convert</param>
        /// <returns>Extracted information about that domain</returns>
        internal static ADDomainModel CreateDomainModel(System.DirectoryServices.ActiveDirectory.Domain domain)
        {
            // The DirectoryEntry is kept in Tag, so it stays alive with the model and is not
            // disposed here.
            var directoryEntry = domain.GetDirectoryEntry();

            var domainModel = new ADDirectoryEntryModel
            {
                Name = directoryEntry.Name,
                Path = directoryEntry.Path,
                CanContainComputer = true,
                CanIndirectlyContainComputer = true,
                Tag = directoryEntry
            };

            string forestName;
            try
            {
                // Forest lookup can fail without losing the domain, so an empty forest name is
                // used instead.
                forestName = domain.Forest.Name;
            }
            catch (Exception)
            {
                forestName = string.Empty;
            }

            return new ADDomainModel
            {
                Name = domain.Name,
                ForestName = forestName,
                DirectoryEntry = domainModel,
                Tag = domain
            };
        }
    }
}
