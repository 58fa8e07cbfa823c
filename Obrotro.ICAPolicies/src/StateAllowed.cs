/*
 * Declares a state enum in which NotConfigured is 0, the default, followed by Allowed and
 * Prohibited.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICAPolicies
{
    [SettingEnum(IsState = true)]
    public enum StateAllowed
    {
        NotConfigured = 0,
        Allowed = 1,
        Prohibited = 2,
    }
}
