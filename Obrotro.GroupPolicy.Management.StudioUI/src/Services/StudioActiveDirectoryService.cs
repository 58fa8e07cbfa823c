/*
 * Implements the Active Directory service by forwarding each call to a delegate the host placed in
 * a dictionary, with one entry for each method, keyed by the method's name. Every entry is looked
 * up and cast at call time, so a missing key throws KeyNotFoundException and a delegate of the
 * wrong type throws InvalidCastException only when that method is used. The parent window
 * arguments are not passed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;

namespace Obrotro.GroupPolicy.Management.StudioUI.Services
{
    internal class StudioActiveDirectoryService : IActiveDirectoryService
    {
        private readonly Dictionary<string, object> proxies;

        public StudioActiveDirectoryService(Dictionary<string, object> dictionary)
        {
            // The dictionary is kept by reference, so entries the host adds or replaces later are
            // picked up by later calls.
            proxies = dictionary;
        }

        public IList<UserIdentity> ShowUserPicker(Window parent, bool allowMultiple)
        {
            var showPicker = (Func<bool, IEnumerable<KeyValuePair<string, string>>>)proxies["ShowUserPicker"];
            var selectedUsers = showPicker.Invoke(allowMultiple);

            // Each pair's key becomes Name and its value DisplayName; a null result from the
            // picker becomes an empty array, so callers always get a list.
            return selectedUsers != null
                ? (IList<UserIdentity>)selectedUsers.Select(p => new UserIdentity { Name = p.Key, DisplayName = p.Value }).ToList()
                : new UserIdentity[0];
        }

        public string LookupAccountName(string sid)
        {
            var showLookup = (Func<string, string>)proxies["LookupAccountName"];
            return showLookup.Invoke(sid);
        }

        public string LookupAccountSid(string name)
        {
            var showLookup = (Func<string, string>)proxies["LookupAccountSid"];
            return showLookup.Invoke(name);
        }

        public string ShowOUPicker(Window parent)
        {
            var showPicker = (Func<string>)proxies["ShowOUPicker"];
            return showPicker.Invoke();
        }

        public IList<string> LookupOrgUnit(string name)
        {
            var showLookup = (Func<string, IEnumerable<string>>)proxies["LookupOrgUnit"];
            // The returned sequence is copied into a new list.
            return showLookup.Invoke(name).ToList();
        }
    }
}
