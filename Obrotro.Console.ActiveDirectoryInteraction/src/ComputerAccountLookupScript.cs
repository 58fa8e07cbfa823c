/*
 * Resolves computer names to directory accounts. ComputerAccountLookupScript hands its names to
 * AccountSearcher.LookupComputers, and ComputerAccountSearcher supplies the computer-specific
 * pieces of a search: how to split an input into an Account, which LDAP clause to search by, the
 * computer category filter, and how to pair search results with the requested names. Inputs may be
 * DNS names, SAM names with or without the trailing dollar sign, or SID strings.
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
    public sealed class ComputerAccountLookupScript : CommonObject
    {
        /// <summary>
        /// Held as given and not enumerated here. Null is rejected, but an empty sequence is
        /// accepted.
        /// </summary>
        private readonly IEnumerable<string> _names;

        public ComputerAccountLookupScript(IUnityContainer container, IEnumerable<string> names)
            : base(container, false)
        {
            if (names == null)
                throw new ArgumentNullException("names");

            _names = names;
        }

        public IDictionary<string, AccountLookupResult> Run()
        {
            return AccountSearcher.LookupComputers(Container, _names);
        }
    }

    internal sealed class ComputerAccountSearcher : AccountSearcher
    {
        public ComputerAccountSearcher(IUnityContainer container, IEnumerable<string> accounts)
            : base(container, accounts)
        {
        }

        /// <summary>
        /// Indexes each result by SID, SAM name and DNS name, all case-insensitive. Then, for each
        /// request, it tries DNS, the dollar-terminated SAM, the SAM as given and the SID, in that
        /// order. For example, "PC01" misses the DNS index and matches a SAM of "pc01$". Exactly
        /// one result is yielded per request, with a null model when nothing usable is found.
        /// </summary>
        protected override IEnumerable<InternalLookupResult> MatchResultsToRequests(IEnumerable<SearchResult> results, IEnumerable<Account> accountNames)
        {
            var sidToResult = new Dictionary<string, SearchResult>(StringComparer.OrdinalIgnoreCase);
            var samToResult = new Dictionary<string, SearchResult>(StringComparer.OrdinalIgnoreCase);
            var dnsToResult = new Dictionary<string, SearchResult>(StringComparer.OrdinalIgnoreCase);
            foreach (SearchResult x in results)
            {
                if (x.Properties[ObjectSid].Count > 0)
                {
                    string sid = GetSidString((byte[])x.Properties[ObjectSid][0]);
                    sidToResult.Add(sid, x);
                }
                if (x.Properties[SamName].Count > 0)
                {
                    samToResult.Add(x.Properties[SamName][0].ToString(), x);
                }
                if (x.Properties[Dns].Count > 0)
                {
                    dnsToResult.Add(x.Properties[Dns][0].ToString(), x);
                }
            }
            foreach (Account account in accountNames)
            {
                string accountName = account.AccountName;
                SearchResult result;
                if (!dnsToResult.TryGetValue(accountName, out result))
                {
                    if (!samToResult.TryGetValue(DollarTerminate(accountName), out result))
                    {
                        if (!samToResult.TryGetValue(accountName, out result))
                        {
                            sidToResult.TryGetValue(accountName, out result);
                        }
                    }
                }
                if (result != null)
                {
                    InternalLookupResult lookupResult;
                    // Any failure while reading the matched result, including a result with no
                    // objectSid, is traced and yields a null model instead of ending the
                    // enumeration.
                    try
                    {
                        string sid = (result.Properties[ObjectSid].Count > 0) ? GetSidString((byte[])result.Properties[ObjectSid][0]) : null;
                        string sam = GetSamName(result);
                        string dns = (result.Properties[Dns].Count > 0) ? result.Properties[Dns][0].ToString() : null;
                        string objectSid = GetSidString((byte[])result.Properties[ObjectSid][0]);
                        TraceMsg("Found {0} : {1}", accountName, sam);
                        // The display name falls back from DNS to SAM to SID, and DnsName falls
                        // back from DNS to SAM.
                        lookupResult = new InternalLookupResult(account, new ADAccountModel(sid, (dns ?? sam) ?? objectSid, sam)
                        {
                            DnsName = (dns ?? sam)
                        });
                    }
                    catch (Exception ex)
                    {
                        TraceErr("Exception when generating account lookup result for '{0}' : {1}", account, ex);
                        lookupResult = new InternalLookupResult(account, null);
                    }
                    yield return lookupResult;
                }
                else
                {
                    // With no directory match, a name that parses as a SID is still returned, with
                    // that SID in all three model fields. Any other name gets a null model.
                    SecurityIdentifier sid = null;
                    try
                    {
                        sid = new SecurityIdentifier(accountName);
                    }
                    catch (Exception)
                    {
                        TraceMsg("Failed to find {0}", accountName);
                    }
                    if (sid != null)
                    {
                        yield return new InternalLookupResult(account, new ADAccountModel(sid.ToString(), sid.ToString(), sid.ToString()));
                    }
                    else
                    {
                        yield return new InternalLookupResult(account, null);
                    }
                }
            }
        }

        private static string GetSidString(byte[] sid)
        {
            // Parses the binary objectSid attribute starting at offset 0 and returns its string
            // form.
            var securityIdentifier = new SecurityIdentifier(sid, 0);
            return securityIdentifier.Value;
        }

        /// <summary>
        /// Picks the search clause by the shape of the input: any dot means a DNS name, otherwise a
        /// parsable SID, otherwise a SAM name. For "PC01" it returns two SAM clauses, one for PC01
        /// and one for PC01$. For "PC01$" it returns just one, because the dollar form equals the
        /// input.
        /// </summary>
        protected override string GetAccountLdapComparer(string name)
        {
            // Check for dns name
            if (name.IndexOf('.') != -1)
            {
                return string.Format(CultureInfo.CurrentCulture, "({0}={1})", Dns, name);
            }
            // Check for object sid
            try
            {
                // The SID is re-emitted through SecurityIdentifier.Value, so the clause carries
                // the normalized SID string rather than the raw input.
                return string.Format(CultureInfo.InvariantCulture, "({0}={1})", ObjectSid, new SecurityIdentifier(name).Value);
            }
            catch (Exception)
            {
                string dollarName = DollarTerminate(name);
                if (dollarName.Equals(name, StringComparison.Ordinal))
                {
                    return string.Format(CultureInfo.InvariantCulture, "({0}={1})", SamName, dollarName);
                }
                return string.Format(CultureInfo.InvariantCulture, "({0}={1})({2}={3})", SamName, name, SamName, dollarName);
            }
        }

        /// <summary>
        /// Adds a "$" only when one is missing, so "PC01" and "PC01$" both give "PC01$".
        /// </summary>
        private static string DollarTerminate(string accountName)
        {
            if (accountName.EndsWith("$", StringComparison.Ordinal))
            {
                return accountName;
            }
            return accountName + "$";
        }

        /// <summary>
        /// Splits "DOM\PC01" into ("DOM", "PC01"). For "pc01.corp.local" it gives ("corp.local",
        /// "pc01.corp.local"), keeping the full DNS name as the account name. A bare name gets a
        /// null first part. The backslash check wins when both separators appear.
        /// </summary>
        protected override Account GetAccount(string account)
        {
            int backslashIndex = account.IndexOf('\\');
            if (backslashIndex != -1)
            {
                return new Account(account.Substring(0, backslashIndex), account.Substring(backslashIndex + 1));
            }
            int dotIndex = account.IndexOf('.');
            if (dotIndex != -1)
            {
                return new Account(account.Substring(dotIndex + 1), account);
            }
            return new Account(null, account);
        }

        /// <summary>
        /// Returned as a bare attribute assertion, without surrounding parentheses.
        /// </summary>
        protected override string GetCategoryFilter()
        {
            return "objectCategory=computer";
        }
    }
}
