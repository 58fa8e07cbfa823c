/*
 * Three-state switch that SettingEnum with IsState marks as a setting state.
 */
#pragma warning disable 1591

namespace Obrotro.XenAppPolicy.PCM
{
    using global::Obrotro.GroupPolicy.Utilities;
    
    [SettingEnum(IsState=true)]
    public enum State
    {
        NotConfigured,
        Enabled,
        Disabled
    }
}

#pragma warning restore 1591
