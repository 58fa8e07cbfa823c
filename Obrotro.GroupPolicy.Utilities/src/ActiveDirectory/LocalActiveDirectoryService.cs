using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Principal;
using System.Text;
using System.Windows;

namespace Obrotro.GroupPolicy.Utilities.ActiveDirectory
{
    /// <summary>
    /// The directory service used when the host supplies none: account lookups through Windows,
    /// organizational units through a search of the joined domain. It shows no pickers.
    /// </summary>
    public class LocalActiveDirectoryService : IActiveDirectoryService
    {
        public IList<UserIdentity> ShowUserPicker(Window parent, bool allowMultiple)
        {
            return new UserIdentity[0];
        }

        public string ShowOUPicker(Window parent)
        {
            return null;
        }

        public string LookupAccountName(string sid)
        {
            return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).Value;
        }

        public string LookupAccountSid(string name)
        {
            return new NTAccount(name).Translate(typeof(SecurityIdentifier)).Value;
        }

        /// <summary>
        /// The distinguished names of the organizational units with the given name.
        /// </summary>
        public IList<string> LookupOrgUnit(string name)
        {
            var result = new List<string>();
            using (var searcher = new DirectorySearcher("(&(objectCategory=organizationalUnit)(ou=" + EscapeFilterValue(name) + "))", new[] { "distinguishedName" }))
            using (SearchResultCollection found = searcher.FindAll())
            {
                foreach (SearchResult item in found)
                    result.Add((string)item.Properties["distinguishedName"][0]);
            }
            return result;
        }

        /// <summary>
        /// Escapes the characters that have a meaning in an LDAP filter (RFC 4515).
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            var escaped = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '\\' || c == '*' || c == '(' || c == ')' || c == '\0')
                    escaped.AppendFormat("\\{0:x2}", (int)c);
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }
    }
}
