/*
 * Resolves account name strings to Active Directory accounts. Each input is parsed by the
 * subclass's GetAccount into a domain and account pair. Pairs that name a domain are grouped per
 * domain and searched on one of that domain's controllers. Pairs without a domain are searched in
 * the forest's global catalog. Accounts still unresolved in the forest search, and accounts whose
 * domain could not be reached, fall back to NTAccount translation to a SID. Subclasses supply the
 * category filter, the per-name LDAP term and the matching of search results back to requests. All
 * per-lookup state lives in instance fields, which one LookupAccounts call fills and then reads.
 */
namespace Obrotro.Console.ActiveDirectoryInteraction
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.DirectoryServices.ActiveDirectory;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Security.Principal;
    using System.Text;
    using Obrotro.Console.ActiveDirectoryInteraction.Properties;
    using Obrotro.Console.Common;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Provides help to lookup computers and users from Active Directory in order to create user or machine accounts.
    /// </summary>
    internal abstract class AccountSearcher : CommonObject
    {
        /// <summary>
        /// Attribute names that subclasses can read from search results; PopulatePropertiesToLoad
        /// requests these, plus distinguishedName, on every search.
        /// </summary>
        protected const string ObjectSid = "objectSid";
        protected const string Name = "Name";
        protected const string SamName = "sAMAccountName";
        protected const string Dns = "dnsHostName";

        private const string DistinguishedName = "distinguishedName";
        private const string DefaultNamingContext = "defaultNamingContext";
        private const string NetBiosName = "nETBIOSName";
        private const string ConfigurationNamingContext = "configurationNamingContext";
        private const string LdapPrefix = "LDAP://";
        private const string DcEquals = "dc=";

        private readonly IEnumerable<string> _accounts;
        /// <summary>
        /// Buckets of accounts per domain name, with domain keys compared ignoring case; each
        /// bucket becomes one domain searcher and one or more LDAP queries.
        /// </summary>
        private readonly Dictionary<string, HashSet<Account>> _domainToUsers = new Dictionary<string, HashSet<Account>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Accounts whose parsed domain is null or empty; these are searched in the global catalog.
        /// </summary>
        private readonly HashSet<Account> _unqualifiedUsers = new HashSet<Account>();
        /// <summary>
        /// Accounts whose domain searcher could not be created; they are resolved only through
        /// NTAccount translation at the end of LookupAccounts.
        /// </summary>
        private readonly HashSet<Account> _domainNotfoundUsers = new HashSet<Account>();
        /// <summary>
        /// Maps each raw input string to its parsed form; the final results are produced from this
        /// map, one per input string ignoring case.
        /// </summary>
        private readonly IDictionary<string, Account> _inputUserToLookupForm = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Cache from the dc= tail of a distinguished name to its NetBIOS name, so each domain's
        /// name is queried once per searcher; keys use the default ordinal comparer.
        /// </summary>
        private readonly IDictionary<string, string> _dcDnToNetBios = new Dictionary<string, string>();

        /// <summary>
        /// The accounts sequence is stored as given and is enumerated only when LookupAccounts
        /// runs.
        /// </summary>
        protected AccountSearcher(IUnityContainer container, IEnumerable<string> accounts)
            : base(container, false)
        {
            _accounts = accounts;
        }

        protected abstract string GetCategoryFilter();

        protected abstract IEnumerable<InternalLookupResult> MatchResultsToRequests(IEnumerable<SearchResult> results, IEnumerable<Account> accountNames);

        protected abstract string GetAccountLdapComparer(string name);

        protected abstract Account GetAccount(string account);

        /// <summary>
        /// Lookup users through all forests and domains.
        /// </summary>
        /// <param name="container">unity container instance</param>
        /// <param name="users">users to lookup</param>
        /// <param name="includeGroups">whether or not groups are allowed in the results</param>
        /// <returns>Results</returns>
        public static IDictionary<string, AccountLookupResult> LookupAccounts(IUnityContainer container, IEnumerable<string> users, bool includeGroups)
        {
            // The dictionary is keyed by the caller's input string ignoring case; two inputs
            // differing only in case share one entry.
            var searcher = new UserAccountSearcher(container, users, includeGroups);
            // ToDictionary throws on duplicate keys, but LookupAccounts yields one result per key
            // of a case-insensitive map, so no duplicate keys reach it here.
            return searcher.LookupAccounts().ToDictionary(x => x.InputAccountName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Lookup computers through all forests and domains.
        /// </summary>
        /// <param name="container">unity container instance</param>
        /// <param name="computers">computers to lookup</param>
        /// <returns>Results</returns>
        public static IDictionary<string, AccountLookupResult> LookupComputers(IUnityContainer container, IEnumerable<string> computers)
        {
            // Same flow as LookupAccounts, with the computer subclass supplying the filter,
            // comparer and parsing.
            var searcher = new ComputerAccountSearcher(container, computers);
            return searcher.LookupAccounts().ToDictionary(x => x.InputAccountName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Determines if a SID value is a builtin group
        /// </summary>
        /// <param name="container">unity container</param>
        /// <param name="sid">input sid</param>
        /// <returns>true if builtin group, false otherwise</returns>
        public static bool IsBuiltInGroup(IUnityContainer container, string sid)
        {
            // The SID is passed as the account list, but that list is never enumerated here; the
            // instance is used only for its category filter and LDAP comparer against the forest
            // global catalog.
            var searcher = new UserAccountSearcher(container, new[] { sid }, true);
            using (var forestSearcher = searcher.GetSearcherForForest())
            {
                return searcher.IsBuiltInGroup(forestSearcher, sid);
            }
        }

        /// <summary>
        /// The order matters: parsing fills the domain buckets and the unqualified set first, then
        /// domain searches, then the forest search, and finally the NTAccount fallback, which
        /// overwrites earlier placeholder results.
        /// </summary>
        private IEnumerable<AccountLookupResult> LookupAccounts()
        {
            // Convert the filter strings into account objects with data already validated.
            foreach (var account in _accounts)
            {
                this.AddAccountToProcess(account);
            }

            // Go over all domains known until we resolve as many users as we can
            var results = new Dictionary<Account, InternalLookupResult>();

            // One iteration per distinct domain name.
            foreach (var kvp in _domainToUsers)
            {
                var usersInDomain = kvp.Value;

                DirectorySearcher domainSearcher = null;
                try
                {
                    // GetSearcherForDomain traces and rethrows; catching here moves the whole
                    // bucket to the domain-not-found set instead of failing the entire lookup.
                    domainSearcher = GetSearcherForDomain(kvp.Key);
                }
                catch (Exception ex)
                {
                    TraceMsg("Domain '{0}' could not be found", new object[] { kvp.Key });
                    TraceErr(ex.ToString());
                    foreach (var u in kvp.Value)
                    {
                        _domainNotfoundUsers.Add(u);
                    }
                }

                if (domainSearcher != null)
                {
                    using (domainSearcher)
                    {
                        // Results are keyed by the parsed Account, so several input strings that
                        // parse to equal accounts share one result.
                        foreach (var domainResult in LookupAccounts(domainSearcher, usersInDomain))
                        {
                            results[domainResult.InputAccount] = domainResult;
                        }
                    }
                }
                else
                {
                    // Placeholders with no found account; the loop over _domainNotfoundUsers later
                    // replaces each of them with an NTAccount result.
                    foreach (var user in usersInDomain)
                    {
                        results[user] = new InternalLookupResult(user, null);
                    }
                }
            }

            // Search the forest for all unqualified users
            using (var forestSearcher = this.GetSearcherForForest())
            {
                // Check all available users
                foreach (var forestResult in LookupAccounts(forestSearcher, _unqualifiedUsers))
                {
                    // Only forest misses get the NTAccount fallback here; a qualified account
                    // missing from a reachable domain keeps the result from
                    // MatchResultsToRequests.
                    if (forestResult.FoundAccount != null)
                    {
                        results[forestResult.InputAccount] = forestResult;
                    }
                    else
                    {
                        results[forestResult.InputAccount] = NtAccountLookupUser(forestResult.InputAccount);
                    }
                }
            }

            // now just try .NET translate for all the remaining users
            // wish there was a way to determine exactly which users are missing just based on their input,
            // so I didn't have to create a second structure. OH WELL!
            foreach (var user in _domainNotfoundUsers)
            {
                // Replaces the placeholder set above for every account of an unreachable domain.
                results[user] = NtAccountLookupUser(user);
            }

            // now return all our user lookups to our caller
            return _inputUserToLookupForm.Select(searchRequest => results[searchRequest.Value].GetAccountLookupResult(searchRequest.Key));
        }

        /// <summary>
        /// Translates the pair to a SID through Windows name resolution; any exception is traced
        /// and swallowed, giving a result with a null found account. On success the model carries
        /// only the SID string, with the other two arguments null.
        /// </summary>
        private InternalLookupResult NtAccountLookupUser(Account user)
        {
            ADAccountModel foundAccount = null;
            try
            {
                var ntAccount = new NTAccount(user.DomainName, user.AccountName);
                foundAccount = new ADAccountModel(ntAccount.Translate(typeof(SecurityIdentifier)).Value, null, null);
            }
            catch (Exception ex)
            {
                TraceErr(ex.ToString());
            }

            return new InternalLookupResult(user, foundAccount);
        }

        /// <summary>
        /// Resolves the domain by name, finds one of its controllers and returns a searcher bound
        /// to it; the domain and controller objects are disposed, the returned searcher is left for
        /// the caller to dispose.
        /// </summary>
        private DirectorySearcher GetSearcherForDomain(string domainName)
        {
            try
            {
                using (var domain = System.DirectoryServices.ActiveDirectory.Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, domainName)))
                {
                    using (var controller = domain.FindDomainController())
                    {
                        TraceMsg("Got searcher for domain: {0}", new object[] { domain.Name });
                        return controller.GetDirectorySearcher();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Uses the global catalog of the current domain's forest so one search covers all domains
        /// in that forest; the caller disposes the returned searcher.
        /// </summary>
        private DirectorySearcher GetSearcherForForest()
        {
            using (var domain = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain())
            {
                using (var forest = domain.Forest)
                {
                    using (var globalCatalog = forest.FindGlobalCatalog())
                    {
                        TraceMsg("Got searcher for forest: {0}", new object[] { forest.Name });
                        return globalCatalog.GetDirectorySearcher();
                    }
                }
            }
        }

        /// <summary>
        /// The collection is used twice: to build the lazy search stream and as the request list
        /// that results are matched against.
        /// </summary>
        private IEnumerable<InternalLookupResult> LookupAccounts(DirectorySearcher searcher, ICollection<Account> usernames)
        {
            return MatchResultsToRequests(this.LookupAccountsInternal(searcher, usernames), usernames);
        }

        /// <summary>
        /// Iterator method: nothing is searched until the sequence is enumerated. Names go into the
        /// OR clause in chunks of 1000, so 2500 names give three queries of 1000, 1000 and 500
        /// terms, each reassigning the shared searcher's Filter.
        /// </summary>
        private IEnumerable<SearchResult> LookupAccountsInternal(DirectorySearcher searcher, IEnumerable<Account> usernames)
        {
            PopulatePropertiesToLoad(searcher.PropertiesToLoad);
            foreach (var chunkedUsernames in usernames.Chunk(1000))
            {
                var sb = new StringBuilder();
                // Builds a filter of the form (&(category)(|term1term2...)); the closing
                // parentheses are appended only after at least one term is added.
                sb.Append("(&(" + this.GetCategoryFilter() + ")(|");
                int count = 0;

                foreach (var userName in chunkedUsernames.Select(x => x.AccountName))
                {
                    sb.Append(this.GetAccountLdapComparer(userName));
                    count++;
                }

                // With no terms the filter is left unfinished and no query is sent for that chunk.
                if (count > 0)
                {
                    sb.Append("))");
                    string filter = sb.ToString();
                    TraceMsg("Using search filter: {0}", new object[] { filter });
                    searcher.Filter = filter;

                    // evaluate the thing
                    using (var allResults = searcher.FindAll())
                    {
                        foreach (SearchResult result in allResults)
                        {
                            yield return result;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ANDs the category filter, the fixed groupType clause and a single comparer term for the
        /// SID, and reports whether the global catalog returns any match.
        /// </summary>
        private bool IsBuiltInGroup(DirectorySearcher searcher, string sid)
        {
            PopulatePropertiesToLoad(searcher.PropertiesToLoad);

            var sb = new StringBuilder();
            sb.Append("(&(" + this.GetCategoryFilter() + ")" + GetBuiltInGroupsFiler() + "(|");
            sb.Append(this.GetAccountLdapComparer(sid));
            sb.Append("))");

            string filter = sb.ToString();
            TraceMsg("Using search filter: {0}", new object[] { filter });
            searcher.Filter = filter;

            using (var allResults = searcher.FindAll())
            {
                return allResults.Count > 0;
            }
        }

        /// <summary>
        /// Cleared first because the same searcher can be reused across searches and would
        /// otherwise accumulate duplicate attribute names.
        /// </summary>
        private static void PopulatePropertiesToLoad(System.Collections.Specialized.StringCollection propertiesToLoad)
        {
            propertiesToLoad.Clear();
            propertiesToLoad.Add(ObjectSid);
            propertiesToLoad.Add(DistinguishedName);
            propertiesToLoad.Add(SamName);
            propertiesToLoad.Add(Name);
            propertiesToLoad.Add(Dns);
        }

        /// <summary>
        /// The input string maps to its parsed form ignoring case; a repeated input string
        /// overwrites its earlier entry, and equal accounts collapse in the hash sets.
        /// </summary>
        private void AddAccountToProcess(string inputString)
        {
            // get the account name/domain pair
            Account account = GetAccount(inputString);
            if (string.IsNullOrEmpty(account.DomainName))
            {
                // no domain, search the entire forest
                _inputUserToLookupForm[inputString] = account;
                _unqualifiedUsers.Add(account);
                return;
            }

            _inputUserToLookupForm[inputString] = account;

            // otherwise look up based on domain name, use its hashset to keep track of unique users
            HashSet<Account> accountsInDomain;
            // Creates the bucket on the first account of a domain; later accounts of the same
            // domain, in any case, join the same bucket.
            if (!_domainToUsers.TryGetValue(account.DomainName, out accountsInDomain))
            {
                accountsInDomain = new HashSet<Account>();
                _domainToUsers.Add(account.DomainName, accountsInDomain);
            }

            accountsInDomain.Add(account);
        }

        /// <summary>
        /// Fixed groupType clause that IsBuiltInGroup ANDs into its filter.
        /// </summary>
        private static string GetBuiltInGroupsFiler()
        {
            return "(groupType:1.2.840.113556.1.4.803:=1)";
        }

        /// <summary>
        /// Get SAM name from search result
        /// </summary>
        /// <param name="result">Search results object</param>
        /// <returns>SAM name - in form of machine/domain\user</returns>
        protected string GetSamName(SearchResult result)
        {
            // Takes the first sAMAccountName value; a missing or empty value throws
            // InvalidOperationException, so callers must handle results without it.
            string samName = result.Properties[SamName].Count > 0 ? result.Properties[SamName][0].ToString() : null;

            if (string.IsNullOrEmpty(samName))
            {
                throw new InvalidOperationException("Samname is absent");
            }

            // if the domain prefix is missing, prefix it with the netbios name
            if (samName.IndexOf('\\') == -1)
            {
                // we need to setup a domain right here, otherwise the processing later on gets kinda confused
                string netBiosName = LookupNetBiosNameFromDistinguishedName(result.Properties[DistinguishedName][0].ToString());
                samName = netBiosName + '\\' + samName;
            }

            return samName;
        }

        /// <summary>
        /// Lookup a netbios name from a DC=xxx,DC=yyz stdyle of input
        /// </summary>
        /// <param name="distinguishedName">distingushed name to be lookedup for</param>
        /// <returns>NETBIOS name</returns>
        private string LookupNetBiosNameFromDistinguishedName(string distinguishedName)
        {
            // grab the dc component
            var dcComponent = GetDcComponentFromDistinguishedName(distinguishedName);

            // The cache is keyed by the dc= tail, for example "DC=corp,DC=example,DC=com"; only on
            // a miss is the DNS name derived and the directory queried.
            string netBios;
            if (!_dcDnToNetBios.TryGetValue(dcComponent, out netBios))
            {
                // DNS address from an LDAP DC formatting
                var dnsAddress = GetDnsAddressFromDistinguishedName(distinguishedName);

                // grab the domain name
                netBios = GetNetBiosName(dnsAddress);

                // save the domain name for later, if we haven't seen it before
                _dcDnToNetBios.Add(dcComponent, netBios);
            }

            return netBios;
        }

        /// <summary>
        /// Binds to the RootDSE of the given address. When defaultNamingContext is present, it
        /// searches the Partitions container under the configuration naming context for the
        /// crossRef entry whose ncName equals that context and returns its nETBIOSName. If no
        /// crossRef is found or the search throws, it falls back to the Name property of the
        /// address's root entry.
        /// </summary>
        private string GetNetBiosName(string domainControllerAddress)
        {
            // do the rootDSE trick
            string path = LdapPrefix + domainControllerAddress + "/RootDSE";
            using (var rootDSE = new DirectoryEntry(path))
            {
                // first type of property found - the AD Lightweight services, which seems to place the property on the rootDSE itself
                if (rootDSE.Properties.Contains(DefaultNamingContext))
                {
                    PropertyValueCollection namingContextProperty = rootDSE.Properties[DefaultNamingContext];
                    string rootContext = namingContextProperty.Value.ToString();

                    // The Partitions container holds one crossRef per naming context, which is
                    // where the NetBIOS name is read from.
                    using (var entry = new DirectoryEntry("LDAP://cn=Partitions," + rootDSE.Properties[ConfigurationNamingContext].Value))
                    {
                        var searcher = new DirectorySearcher(entry);
                        searcher.Filter = "(&(objectCategory=crossRef)(ncName=" + rootContext + "))";
                        searcher.SearchScope = SearchScope.Subtree;
                        searcher.PropertiesToLoad.Add(NetBiosName);

                        try
                        {
                            SearchResult result = searcher.FindOne();

                            if (result != null)
                            {
                                // Returns the first nETBIOSName value of the matching crossRef.
                                return result.Properties[NetBiosName][0].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed partition search is only traced; control continues to the
                            // root entry fallback below.
                            TraceErr("Error looking for naming context: {0}", new object[] { ex } );
                        }
                    }
                }
            }

            // if there was no rootDSE or partition entry for AD Lightweight services, check root for netbios entry, per MSDN instructions.
            using (var rootEntry = new DirectoryEntry(LdapPrefix + domainControllerAddress))
            {
                // Fallback path: reads the Name property of the domain's root entry.
                return rootEntry.Properties[Name].Value.ToString();
            }
        }

        /// <summary>
        /// Returns everything from the first "dc=" (matched ignoring case) to the end, keeping its
        /// case; "CN=a,OU=b,DC=corp,DC=example" gives "DC=corp,DC=example". Null throws
        /// ArgumentNullException, and a name without dc= throws ArgumentException.
        /// </summary>
        private static string GetDcComponentFromDistinguishedName(string distinguishedName)
        {
            if (distinguishedName == null)
            {
                throw new ArgumentNullException(DistinguishedName);
            }

            var dnWithNoDcIndex = distinguishedName.IndexOf(DcEquals, StringComparison.OrdinalIgnoreCase);
            if (dnWithNoDcIndex == -1)
            {
                throw new ArgumentException("distinguished name '" + distinguishedName + "' incorrect format", distinguishedName);
            }

            return distinguishedName.Substring(dnWithNoDcIndex);
        }

        /// <summary>
        /// Turns the dc= tail into a dotted DNS name: "OU=x,DC=corp,DC=example,DC=com" gives
        /// "corp.example.com". Every comma-separated part after the first dc= must itself start
        /// with dc=, otherwise ArgumentException is thrown.
        /// </summary>
        private static string GetDnsAddressFromDistinguishedName(string distinguishedName)
        {
            if (distinguishedName == null)
            {
                throw new ArgumentNullException(DistinguishedName);
            }

            var indexOfFirstDc = distinguishedName.IndexOf(DcEquals, StringComparison.OrdinalIgnoreCase);
            if (indexOfFirstDc == -1)
            {
                throw new ArgumentException("distinguished name '" + distinguishedName + "' incorrect format", distinguishedName);
            }

            string domainDn = distinguishedName.Substring(indexOfFirstDc);

            var components = domainDn.Split(new[] { ',' });
            var dnsAddress = new StringBuilder();
            bool isFirst = true;
            foreach (var component in components)
            {
                if (!component.StartsWith(DcEquals, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("distinguished name '" + distinguishedName + "' incorrect format", distinguishedName);
                }

                if (!isFirst)
                {
                    dnsAddress.Append('.');
                }

                isFirst = false;
                // Drops the three characters of the "dc=" prefix, keeping the value as written.
                dnsAddress.Append(component.Substring(3));
            }

            return dnsAddress.ToString();
        }

        /// <summary>
        /// Parsed form of one input: a domain name, which may be null or empty for forest-wide
        /// search, and an account name; Equals compares both parts ignoring case.
        /// </summary>
        protected sealed class Account
        {
            public Account(string domainName, string userName)
            {
                this.DomainName = domainName;
                this.AccountName = userName;
            }

            public string DomainName { get; private set; }

            public string AccountName { get; private set; }

            public override int GetHashCode()
            {
                return (this.AccountName != null ? this.AccountName.GetHashCode() : 0) ^ (this.DomainName != null ? this.DomainName.GetHashCode() : 0);
            }

            public override bool Equals(object obj)
            {
                var rhs = obj as Account;
                if (rhs == null)
                {
                    return false;
                }

                return string.Equals(rhs.DomainName, this.DomainName, StringComparison.OrdinalIgnoreCase) && string.Equals(rhs.AccountName, this.AccountName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Pairs a parsed request with the model that was found, which is null when nothing was
        /// found. GetAccountLookupResult turns it into the caller-facing result under the original
        /// input string, using the localized lookup-failed message when nothing was found.
        /// </summary>
        protected sealed class InternalLookupResult
        {
            public InternalLookupResult(Account inputAccount, ADAccountModel account)
            {
                // A request is required; only the found account may be null.
                if (inputAccount == null)
                {
                    throw new ArgumentNullException("inputAccount");
                }

                InputAccount = inputAccount;
                FoundAccount = account;
            }

            public ADAccountModel FoundAccount { get; private set; }

            public Account InputAccount { get; private set; }

            public AccountLookupResult GetAccountLookupResult(string inputAccountName)
            {
                if (FoundAccount != null)
                {
                    return new AccountLookupResult(inputAccountName, FoundAccount);
                }

                return new AccountLookupResult(inputAccountName, ActiveDirectoryInteractionStrings.Error_UserAccountLookupFailed(inputAccountName));
            }
        }
    }
}
