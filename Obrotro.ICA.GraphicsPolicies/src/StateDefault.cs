/*
 * Like State, but its value 2 is UseDefault instead of Disabled.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum(IsState=true)]
    public enum StateDefault
    {
        NotConfigured,
        Enabled,
        UseDefault,
    }
}
