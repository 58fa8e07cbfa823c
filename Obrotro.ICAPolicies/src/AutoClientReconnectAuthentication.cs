/*
 * Declares two enums with two values each, 0 and 1. SettingEnumValue gives each member an internal
 * name that differs from its C# name; for example, RequireAuthentication maps to "RequireAuth".
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICAPolicies
{
    [SettingEnum(InternalName="ACRRequireAuthEnum")]
    public enum AutoClientReconnectAuthentication
    {
        [SettingEnumValue(InternalName="DoNotRequireAuth")]
        DoNotRequireAuthentication = 0,
        [SettingEnumValue(InternalName="RequireAuth")]
        RequireAuthentication = 1
    }

    [SettingEnum(InternalName = "ACRLogEventsEnum")]
    public enum AutoClientReconnectLoggingOption
    {
        [SettingEnumValue(InternalName = "DoNotLogACREvents")]
        DoNotLogAutoReconnectEvents = 0,
        [SettingEnumValue(InternalName = "LogACREvents")]
        LogAutoReconnectEvents = 1,
    }
}
