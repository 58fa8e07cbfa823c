/*
 * Resolves user names or SIDs to directory account models. The public script only stores the names
 * and the groups flag and passes them to AccountSearcher.LookupAccounts. UserAccountSearcher
 * supplies that search's pieces: splitting DOMAIN\name input, building one LDAP term per name, the
 * category term that lets groups in, and matching search results back to requests. Matching yields
 * one result per requested account, in request order, with a null model when none is found or it
 * cannot be built.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Globalization;
using System.Security.Principal;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    /// <summary>
    /// Resolves a list of user names ("DOMAIN\name" or "name") or SIDs to directory accounts, and
    /// groups as well when asked to, through the shared AccountSearcher.
    /// </summary>
    public sealed class UserAccountsLookupScript : CommonObject
    {
        private readonly IEnumerable<string> _names;
        /// <summary>
        /// False unless the three-argument constructor asks for groups; this class only passes it
        /// on.
        /// </summary>
        private readonly bool _includeGroups;

        public UserAccountsLookupScript(IUnityContainer container, IEnumerable<string> names)
            : this(container, names, false)
        {
        }

        public UserAccountsLookupScript(IUnityContainer container, IEnumerable<string> names, bool includeGroups)
            : base(container, false)
        {
            if (names == null)
                throw new ArgumentNullException("names");

            _names = names;
            _includeGroups = includeGroups;
        }

        public IDictionary<string, AccountLookupResult> Run()
        {
            return AccountSearcher.LookupAccounts(Container, _names, _includeGroups);
        }
    }

    /// <summary>
    /// Fills in the steps the shared account search leaves open, and carries the groups flag into
    /// the category term.
    /// </summary>
    internal sealed class UserAccountSearcher : AccountSearcher
    {
        private readonly bool _includeGroups;

        public UserAccountSearcher(IUnityContainer container, IEnumerable<string> accounts, bool includeGroups)
            : base(container, accounts)
        {
            _includeGroups = includeGroups;
        }

        /// <summary>
        /// Indexes the search results by SID and SAM name, then matches each requested account
        /// against them, SAM name first. Keys compare case-insensitively.
        /// </summary>
        protected override IEnumerable<InternalLookupResult> MatchResultsToRequests(IEnumerable<SearchResult> results, IEnumerable<Account> accountNames)
        {
            // Both indexes ignore case, so ADMIN finds a result whose SAM name is admin; when two
            // results share a key, the later one wins.
            var sidToResult = new Dictionary<string, SearchResult>(StringComparer.OrdinalIgnoreCase);
            var samToResult = new Dictionary<string, SearchResult>(StringComparer.OrdinalIgnoreCase);
            foreach (SearchResult x in results)
            {
                if (x.Properties[ObjectSid].Count > 0)
                {
                    // objectSid is stored as bytes; SecurityIdentifier turns it into the S-1-...
                    // text form that SID requests are written in.
                    sidToResult[new SecurityIdentifier((byte[])x.Properties[ObjectSid][0], 0).Value] = x;
                }
                if (x.Properties[SamName].Count > 0)
                {
                    samToResult[x.Properties[SamName][0].ToString()] = x;
                }
            }
            foreach (Account account in accountNames)
            {
                SearchResult result;
                // The request text is tried as a SAM name first; if no SAM name matches, the same
                // text is tried as a SID string, which is how SID requests are found.
                if (!samToResult.TryGetValue(account.AccountName, out result))
                {
                    sidToResult.TryGetValue(account.AccountName, out result);
                }
                // Starts as a not-found result and stays that way if building the model below
                // throws.
                InternalLookupResult lookupResult = new InternalLookupResult(account, null);
                if (result != null)
                {
                    try
                    {
                        // A result without objectSid throws here; the catch logs it and the
                        // request stays unmatched.
                        string sid = new SecurityIdentifier((byte[])result.Properties[ObjectSid][0], 0).Value;
                        string sam = GetSamName(result);
                        // Falls back to the SAM name when the result has no Name value.
                        string name = (result.Properties[Name].Count > 0) ? result.Properties[Name][0].ToString() : sam;
                        TraceMsg("Found {0} : {1}", account.AccountName, sam);
                        lookupResult = new InternalLookupResult(account, new ADAccountModel(sid, name, sam));
                    }
                    catch (Exception ex)
                    {
                        TraceErr("Exception when generating account lookup result for '{0}' : {1}", account.AccountName, ex);
                    }
                }
                else
                {
                    TraceMsg("Failed to find {0}", account.AccountName);
                }
                yield return lookupResult;
            }
        }

        /// <summary>
        /// Text that parses as a SID becomes an objectSid match; anything else matches the SAM
        /// name, with the LDAP filter characters escaped.
        /// </summary>
        protected override string GetAccountLdapComparer(string name)
        {
            try
            {
                // The SecurityIdentifier constructor throws on text that is not a SID string,
                // which sends the name to the SAM branch; a valid SID is written out in its
                // normalized form.
                return string.Format(CultureInfo.InvariantCulture, "({0}={1})", ObjectSid, new SecurityIdentifier(name).Value);
            }
            catch (Exception)
            {
                // Backslash is replaced first so that the backslashes added by the later escapes
                // are not escaped again; for example a(b)* becomes a\28b\29\2a.
                string escaped = name.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
                return string.Format(CultureInfo.InvariantCulture, "({0}={1})", SamName, escaped);
            }
        }

        /// <summary>
        /// Splits "DOMAIN\name" at the backslash; a plain name or SID gets no domain.
        /// </summary>
        protected override Account GetAccount(string account)
        {
            // Only the first backslash splits the text, so CORP\a\b gives domain CORP and name
            // a\b.
            int backslashIndex = account.IndexOf('\\');
            if (backslashIndex != -1)
            {
                return new Account(account.Substring(0, backslashIndex), account.Substring(backslashIndex + 1));
            }
            return new Account(null, account);
        }

        /// <summary>
        /// One term without outer parentheses; the caller wraps it.
        /// </summary>
        protected override string GetCategoryFilter()
        {
            // With groups the term is an LDAP OR of two categories, and the caller's parentheses
            // turn it into (|(objectCategory=person)(objectCategory=group)).
            return _includeGroups ? "|(objectCategory=person)(objectCategory=group)" : "objectCategory=person";
        }
    }
}
