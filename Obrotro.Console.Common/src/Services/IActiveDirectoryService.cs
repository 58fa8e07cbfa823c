/*
 * Declares the contract for querying directory domains, containers and accounts, and for checks on
 * the current user, the current machine and supplied credentials. Lookups return their results
 * directly. Domain and account searches instead push results through caller-supplied callbacks and
 * take an optional Canceller that defaults to null.
 */
using System;
using System.Collections.Generic;

namespace Obrotro.Console.Common.Services
{
    public interface IActiveDirectoryService
    {
        IEnumerable<ADDomainModel> GetLocalDomains();

        ADDomainModel GetComputerDomain();

        /// <summary>
        /// Found domains go to the handler one at a time rather than being returned.
        /// </summary>
        void SearchDomains(Action<ADDomainModel> foundDomainHandler, Canceller canceller = null);

        ADDomainModel LookupDomain(string domainName);

        IEnumerable<ADDirectoryEntryModel> GetChildItems(ADDirectoryEntryModel domain);

        IDictionary<string, AccountLookupResult> LookupAccounts(AccountType type, IEnumerable<string> names);

        IDictionary<string, AccountLookupResult> LookupAccounts(AccountType type, IEnumerable<ADAccountModel> models);

        IDictionary<string, AccountLookupResult> LookupAccountsBySid(AccountType type, IEnumerable<string> sids);

        ADDirectoryEntryModel GetDefaultLocationForNewComputers();

        ADDirectoryEntryModel GetDefaultLocationForNewComputers(ADDomainModel domain);

        bool CanCurrentUserCreateAccountsInSpecifiedContainer(string containerDN);

        bool CanCurrentUserCreateAccountsInSpecifiedContainer(ADDirectoryEntryModel directoryEntry);

        /// <summary>
        /// The handler takes a collection, so accounts arrive in groups rather than singly.
        /// </summary>
        void SearchAccounts(string searchValue, AccountType type, ADDirectoryEntryModel scope, Action<IEnumerable<ADAccountModel>> foundAccountHandler, Canceller canceller = null);

        bool IsCurrentUserADomainUser();

        bool IsCurrentMachineADomainMachine();

        bool IsAccountSidLocal(string sid);

        bool IsAccountSidBuiltInGroup(string sid);

        bool ValidateCredentials(UserCredentials credentials);
    }
}
