using System.Security.Principal;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Windows account lookups between SID strings and account names; an account Windows cannot
    /// map throws IdentityNotMappedException.
    /// </summary>
    public static class NativeMethods
    {
        public static string ConvertSidString2Name(string sid)
        {
            return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).Value;
        }

        public static string ConvertName2SidString(string name)
        {
            return new NTAccount(name).Translate(typeof(SecurityIdentifier)).Value;
        }
    }
}
