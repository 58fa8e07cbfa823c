/*
 * Declares three enums. ColorDepth's numeric values equal its bits per pixel, from 8 to 32, so
 * casting 24 yields BitsPerPixel24.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICAPolicies
{
    [SettingEnum(InternalName="ColorDepthEnum")]
    public enum ColorDepth
    {
        [SettingEnumValue(InternalName="BitsPerPixel_8")]
        BitsPerPixel8 = 8,
        [SettingEnumValue(InternalName="BitsPerPixel_15")]
        BitsPerPixel15 = 15,
        [SettingEnumValue(InternalName="BitsPerPixel_16")]
        BitsPerPixel16 = 16,
        [SettingEnumValue(InternalName="BitsPerPixel_24")]
        BitsPerPixel24 = 24,
        [SettingEnumValue(InternalName="BitsPerPixel_32")]
        BitsPerPixel32 = 32,
    }

    [SettingEnum(InternalName = "SendIcaKeepAliveEnum")]
    public enum KeepAlive
    {
        /// <summary>
        /// KeepAlive members carry no SettingEnumValue attribute, unlike the ColorDepth members
        /// above.
        /// </summary>
        DoNotSendKeepAlives = 0,
        SendKeepAlives = 1,
    }

    /// <summary>
    /// This enum has no SettingEnum attribute; None is -1 and no member has the value 1, so casting
    /// 1 gives an unnamed value.
    /// </summary>
    public enum MultiPortPolicyPriority
    {
        None = -1,
        VeryHigh = 0,
        Medium = 2,
        Low = 3
    }
}
