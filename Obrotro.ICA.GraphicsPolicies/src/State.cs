/*
 * Three-state switch; NotConfigured is 0, the enum's default value.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum(IsState=true)]
    public enum State
    {
        NotConfigured,
        Enabled,
        Disabled,
    }
}
