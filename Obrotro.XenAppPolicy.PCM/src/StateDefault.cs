/*
 * Like State, but with UseDefault in place of Disabled; both setting classes use it.
 */
#pragma warning disable 1591

namespace Obrotro.XenAppPolicy.PCM
{
    using global::Obrotro.GroupPolicy.Utilities;
    
    [SettingEnum(IsState=true)]
    public enum StateDefault
    {
        NotConfigured,
        Enabled,
        UseDefault
    }
}

#pragma warning restore 1591
