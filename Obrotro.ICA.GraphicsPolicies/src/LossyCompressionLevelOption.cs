/*
 * Lossy compression levels from None (0) to High (3); each member carries an InternalName
 * attribute that names it apart from its C# identifier.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum(InternalName = "EnumLossy")]
    public enum LossyCompressionLevelOption
    {
        [SettingEnumValue(InternalName = "LOSSY_COMPRESSION_NONE")]
        None,
        [SettingEnumValue(InternalName = "LOSSY_COMPRESSION_LOW")]
        Low,
        [SettingEnumValue(InternalName = "LOSSY_COMPRESSION_MEDIUM")]
        Medium,
        [SettingEnumValue(InternalName = "LOSSY_COMPRESSION_HIGH")]
        High,
    }
}
