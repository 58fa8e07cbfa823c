/*
 * Two three-valued setting enums, both flagged IsState, where zero means not configured.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ConfigMgr.XenAppPolicy
{
    [SettingEnum(IsState = true)]
    public enum State
    {
        NotConfigured = 0,
        Enabled = 1,
        Disabled = 2
    }

    [SettingEnum(IsState = true)]
    public enum StateDefault
    {
        NotConfigured = 0,
        Enabled = 1,
        /// <summary>
        /// Takes the value 2, which State gives to Disabled.
        /// </summary>
        UseDefault = 2
    }

}
