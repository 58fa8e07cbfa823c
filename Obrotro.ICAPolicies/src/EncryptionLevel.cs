/*
 * Declares encryption levels numbered 1 to 5. Basic has no SettingEnumValue internal name, and no
 * member has the value 0, which is the enum's C# default.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICAPolicies
{
    [SettingEnum(InternalName = "MinEncryptionLevelEnum")]
    public enum EncryptionLevel
    {
        Basic = 1,
        [SettingEnumValue(InternalName = "RC5Login")]
        LogOn = 2,
        [SettingEnumValue(InternalName = "RC540")]
        Bits40 = 3,
        [SettingEnumValue(InternalName = "RC556")]
        Bits56 = 4,
        [SettingEnumValue(InternalName = "RC5128")]
        Bits128 = 5,
    }
}
