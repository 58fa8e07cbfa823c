/*
 * Declares Active Directory operations: user and organizational-unit pickers shown over a WPF
 * parent window, and lookups converting between account names and SIDs.
 */
using System.Collections.Generic;
using System.Windows;

namespace Obrotro.GroupPolicy.Utilities.ActiveDirectory
{
    public interface IActiveDirectoryService
    {
        IList<UserIdentity> ShowUserPicker(Window parent, bool allowMultiple);
        string LookupAccountName(string sid);
        string LookupAccountSid(string name);
        string ShowOUPicker(Window parent);
        IList<string> LookupOrgUnit(string name);
    }
}
